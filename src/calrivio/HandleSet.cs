using System.Collections.Generic;

namespace calrivio
{
    /// <summary>
    /// Hands out uint handles for objects, from firstHandle up to firstHandle + capacity - 1.
    /// A closed handle is reused only after every other free handle, so a stale handle that Lua
    /// still holds does not find a new object at once.
    /// </summary>
    public class HandleSet<T> where T : class
    {
        private readonly uint m_First;
        private readonly Dictionary<uint, T> m_Objects = new Dictionary<uint, T>();
        private readonly Queue<uint> m_Free = new Queue<uint>();

        public HandleSet(int firstHandle, int capacity)
        {
            m_First = (uint)firstHandle;
            for (int i = 0; i < capacity; ++i)
            {
                m_Free.Enqueue(m_First + (uint)i);
            }
        }

        public int Count
        {
            get { return m_Objects.Count; }
        }

        /// <summary>
        /// Returns 0 when every handle is in use.
        /// </summary>
        public uint CreateHandle(T obj)
        {
            if (obj == null || m_Free.Count == 0)
            {
                return 0;
            }
            uint handle = m_Free.Dequeue();
            m_Objects[handle] = obj;
            return handle;
        }

        public T Get(uint handle)
        {
            T obj;
            m_Objects.TryGetValue(handle, out obj);
            return obj;
        }

        public void CloseHandle(uint handle)
        {
            if (m_Objects.Remove(handle))
            {
                m_Free.Enqueue(handle);
            }
        }
    }
}
