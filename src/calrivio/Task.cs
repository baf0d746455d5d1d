/*
 * Task contract: the worker calls Start, then Update until IsCompleted, then Done. Completed runs
 * later from HttpDownloadThread.Update.
 */
using UnityEngine;

namespace calrivio
{
	public abstract class Task
	{
		public abstract void Completed();
		public abstract void Update();
		public abstract void Done();
		public abstract void Start();
		public abstract bool IsCompleted();
		public abstract int GetDownSize();
	}
}
