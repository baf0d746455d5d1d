/*
 * Tracks list buffers of value types per element type. Alloc always creates a fresh List<T> and
 * records it under a lock, Free removes that exact instance and nulls the caller's reference, and
 * Clear drops every record.
 */
using System;
using System.Collections.Generic;
using System.Threading;

namespace calrivio.RealtimeBatching
{
	public static class MemoryPool<T> where T : struct
	{
		/// <summary>
		/// 本次状态被要求持有的列表
		/// </summary>
		private static List<List<T>> s_ReferencedLists = new List<List<T>>();

		/// <summary>
		/// 本次状态的空闲列表
		/// </summary>
		private static SortedList<int, List<List<T>>> s_FreeLists = new SortedList<int, List<List<T>>>();

		/// <summary>
		/// 申请缓存，申请到的对象会被记录在内存池的正在引用列表里面
		/// </summary>
		/// <param name="capacity">初始容量，不大于0时使用默认容量</param>
		/// <returns>被分配好的对象</returns>
		static public List<T> Alloc(int capacity = 0)
		{
			List<T> list = null;

			if (capacity > 0)
			{
				list = new List<T>(capacity);
			}
			else
			{
				list = new List<T>();
			}

			Monitor.Enter(s_ReferencedLists);
			s_ReferencedLists.Add(list);
			Monitor.Exit(s_ReferencedLists);

			return list;
		}

		/// <summary>
		/// 释放缓存列表
		/// </summary>
		/// <param name="list"></param>
		static public void Free(ref List<T> list)
		{
			if (list != null)
			{
				Monitor.Enter(s_ReferencedLists);
				// List<T> does not override Equals, so IndexOf matches by reference; freeing a
				// list whose record was already removed, including an alias of one, finds nothing
				// and only nulls the caller's reference.
				int index = s_ReferencedLists.IndexOf(list);
				if (index >= 0)
				{
					s_ReferencedLists.RemoveAt(index);
					if(s_ReferencedLists.Count == 0)
					{
						calrivioLogUtil.DLog(typeof(T).ToString() + "内存池里面的对象已经全部释放");
					}
				}
				Monitor.Exit(s_ReferencedLists);

				list = null;
			}
		}

		/// <summary>
		/// 清空内存池
		/// </summary>
		static public void Clear()
		{
			//让内存池管理器认为这些对象已经被释放
			//但是实际上我们只删掉了对object的引用，并没有真正释放内存
			Monitor.Enter(s_ReferencedLists);
			s_ReferencedLists.Clear();
			Monitor.Exit(s_ReferencedLists);

			Monitor.Enter(s_FreeLists);
			s_FreeLists.Clear();
			Monitor.Exit(s_FreeLists);
		}
	}
}
