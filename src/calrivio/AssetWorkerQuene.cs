using System.Collections.Generic;

namespace calrivio
{
    /// <summary>
    /// The loads waiting to run, lowest priority first: Update (each frame, from BackgroundWorker)
    /// runs a step of each and drops those that are finished.
    /// </summary>
    public class AssetWorkerQuene : TSingleton<AssetWorkerQuene>
    {
        private List<RefCountUnityObject> mQueue = new List<RefCountUnityObject>();

        public void Enqueue(RefCountUnityObject obj)
        {
            if (mQueue.Contains(obj))
                return;
            mQueue.Insert(CoreUtility.upper_bound(mQueue, obj, ComparePriority), obj);
        }

        public void Dequeue(RefCountUnityObject obj)
        {
            mQueue.Remove(obj);
        }

        public void PriorityChanged(RefCountUnityObject obj)
        {
            if (mQueue.Remove(obj))
                Enqueue(obj);
        }

        public void Update()
        {
            RefCountUnityObject[] running = mQueue.ToArray();
            for (int i = 0; i < running.Length; ++i)
            {
                if (running[i].Run())
                    mQueue.Remove(running[i]);
            }
        }

        private static int ComparePriority(RefCountUnityObject l, RefCountUnityObject r)
        {
            return l.priority.CompareTo(r.priority);
        }
    }
}
