// Stand-in for the EnhancedScroller plug-in's EnhancedUI.SmallList<T>: a growable list with
// First/Last.
using System.Collections.Generic;

namespace EnhancedUI
{
    /// <summary>
    /// Wraps a List&lt;T&gt;; First and Last give default(T) on an empty list.
    /// </summary>
    public class SmallList<T>
    {
        readonly List<T> m_Items = new List<T>();
        public int Count { get { return m_Items.Count; } }
        public T this[int i] { get { return m_Items[i]; } set { m_Items[i] = value; } }
        public void Add(T item) { m_Items.Add(item); }
        public void Clear() { m_Items.Clear(); }
        public bool Contains(T item) { return m_Items.Contains(item); }
        public void Remove(T item) { m_Items.Remove(item); }
        public void RemoveAt(int index) { m_Items.RemoveAt(index); }
        public T First() { return m_Items.Count == 0 ? default(T) : m_Items[0]; }
        public T Last() { return m_Items.Count == 0 ? default(T) : m_Items[m_Items.Count - 1]; }
    }
}
