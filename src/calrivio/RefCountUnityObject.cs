using System;
using System.Collections.Generic;
using UnityEngine;

namespace calrivio
{
    /// <summary>
    /// A loaded asset shared by reference count: its async-load callbacks, its load state, the
    /// mini client's download of its file, and the time its load may take.
    /// </summary>
    public abstract class RefCountUnityObject
    {
        /// <summary>
        /// Seconds an unreferenced object is kept before CheckAndDelete lets it go.
        /// </summary>
        public const float DELETE_DELAY = 30.0f;
        /// <summary>
        /// Seconds an async load may take before it is given up.
        /// </summary>
        public const float LOADING_TIMEOUT = 10.0f;

        protected List<KeyValuePair<Action, object>> m_AsyncLoadCallBackList = new List<KeyValuePair<Action, object>>();

        private string mRelUrl;
        private int mPriority;
        private int mRefCount;
        private float mReleaseTime;
        private float mLoadingCostAccumTime;
        private bool mLoaded;
        private bool mDownloading;

        public RefCountUnityObject(string url)
        {
            mRelUrl = url;
        }

        public string Url { get { return mRelUrl; } }
        public bool loaded { get { return mLoaded; } }
        public bool loading { get; set; }
        public bool isDownloading { get { return mDownloading; } }
        public int refCount { get { return mRefCount; } }

        /// <summary>
        /// Lower loads (and downloads) first.
        /// </summary>
        public int priority
        {
            get { return mPriority; }
            set
            {
                if (mPriority == value)
                    return;
                mPriority = value;
                OnPriorityChanged();
            }
        }

        public abstract float loadProgress { get; }
        public abstract string relativePath { get; }
        public abstract void LoadAsync(Action callback, object userData, bool immReturn = false);

        /// <summary>
        /// One step of the load, from AssetWorkerQuene; true when it is finished.
        /// </summary>
        public abstract bool Run();

        public void AddRef()
        {
            ++mRefCount;
        }

        public void Release(float now)
        {
            if (mRefCount > 0 && --mRefCount == 0)
                mReleaseTime = now;
        }

        /// <summary>
        /// True when nobody holds or waits for the object and it has been released DELETE_DELAY
        /// seconds ago (at once with immed).
        /// </summary>
        public virtual bool CheckAndDelete(float now, bool immed = false)
        {
            if (mRefCount > 0 || loading || mDownloading || m_AsyncLoadCallBackList.Count > 0)
                return false;
            return immed || now - mReleaseTime >= DELETE_DELAY;
        }

        public virtual bool CheckAndDeleteImmediate()
        {
            return CheckAndDelete(0.0f, true);
        }

        /// <summary>
        /// Drops the callbacks of this user; false when it had none.
        /// </summary>
        public virtual bool CancelLoad(object userData)
        {
            return m_AsyncLoadCallBackList.RemoveAll(cb => cb.Value == userData) > 0;
        }

        protected virtual void OnPriorityChanged()
        {
        }

        protected void Reset()
        {
            mLoaded = false;
            loading = false;
            mDownloading = false;
            mLoadingCostAccumTime = 0.0f;
            m_AsyncLoadCallBackList.Clear();
        }

        protected void AddAsyncLoadCallBack(Action callback, object userData)
        {
            m_AsyncLoadCallBackList.Add(new KeyValuePair<Action, object>(callback, userData));
        }

        protected void InvokeAsyncLoadCallBack()
        {
            List<KeyValuePair<Action, object>> list = new List<KeyValuePair<Action, object>>(m_AsyncLoadCallBackList);
            m_AsyncLoadCallBackList.Clear();
            for (int i = 0; i < list.Count; ++i)
            {
                if (list[i].Key == null)
                    continue;
                try
                {
                    list[i].Key();
                }
                catch (Exception e)
                {
                    Debug.LogException(e);
                }
            }
        }

        protected void SetLoaded()
        {
            mLoaded = true;
            loading = false;
        }

        /// <summary>
        /// Whether the path is in the installed assets (so a mini client may lack it) rather than
        /// in the persistent data folder.
        /// </summary>
        protected bool IsAssetsFile(string path)
        {
            return path.StartsWith(Application.streamingAssetsPath, StringComparison.Ordinal);
        }

        /// <summary>
        /// Downloads the object's file through the mini client, then queues the load.
        /// </summary>
        protected void DownloadAsset(DownloadCallback callback)
        {
            mDownloading = true;
            bool queued = AssetDownloadThread.Me.Download(AppReviewCheck.RenameAsset(Url), priority, (string path, bool success) =>
            {
                mDownloading = false;
                if (callback != null)
                    callback(path, success);
                AssetWorkerQuene.Me.Enqueue(this);
            }, 2);
            // A download thread that has ended takes no more files: the load goes on and fails.
            if (!queued)
            {
                mDownloading = false;
                AssetWorkerQuene.Me.Enqueue(this);
            }
        }

        protected void SelfDequeue()
        {
            AssetWorkerQuene.Me.Dequeue(this);
            loading = false;
        }

        protected void StartLoadingCostAccumTime()
        {
            mLoadingCostAccumTime = 0.0f;
        }

        protected void TickLoadingCostAccumTime()
        {
            mLoadingCostAccumTime += Time.unscaledDeltaTime;
        }

        protected bool CheckLoadingCostAccumOutTime()
        {
            return mLoadingCostAccumTime > LOADING_TIMEOUT;
        }

        protected void PrintLoadingCostTimeOutErrorMsg(string msg)
        {
            calrivioLogUtil.GError("Load {0} timed out after {1} s.", msg, mLoadingCostAccumTime);
        }
    }
}
