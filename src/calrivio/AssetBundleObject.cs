using System;
using System.Collections.Generic;
using System.IO;
using UnityEngine;

namespace calrivio
{
    // ##SECTION## AssetBundle

    public sealed class AssetBundleObject : RefCountUnityObject
    {
        /// <summary>
        /// Null until a load finishes, also after a failed or timed-out load, which still counts as
        /// loaded.
        /// </summary>
        public UnityEngine.AssetBundle assetBundle { get { return m_AssetBundle; } }
        public override float loadProgress
        {
            get
            {
                // Reports 1 once loaded, even when the load failed or timed out and no bundle
                // exists.
                if (loaded)
                    return 1.0f;

                if (null != m_DownloadingBundle)
                    return m_DownloadingBundle.progress;
                else
                    return 0.0f;

            }
        }

        public override string relativePath { get { return Url; } }

        public AssetBundleObject(string url, bool isSync) : base(url)
        {
            m_IsSync = isSync;
        }

        /// <summary>
        /// Unloads only after the base class agrees the object can go; if it refuses, the bundle
        /// stays untouched.
        /// </summary>
        public override bool CheckAndDelete(float now, bool immed = false)
        {
            if (false == base.CheckAndDelete(now, immed))
                return false;

            if (null != m_AssetBundle)
            {
                // true: by AssetBundle object, UnloadAllObjsInAssetBundle() need NOT called in advance.
                //       ######官方API建议：If an AssetBundle is unloaded as soon. 
                //                          as it isn't needed anymore, all objects in the AssetBundle will be destroyed. 
                //                          If the AssetBundle is released while its assets are still in use, the assets 
                //                          will get missing shaders.Use unloadAllLoadedObjects to destroy all loaded
                //                          objects in AssetBundle, and a potential subsequent Resources.UnloadUnusedAssets
                //                          can free the memory from AssetBundle assets.#######
                //        
                //                          官方方式会销毁当前已经在内存中的AB资源，如果AB释放时，AB内的AssetReference还在被其它对象
                //                          引用，就会导致内存被分配但是不被清理
                //        false:UnityEngine.ResourceManager.UnloadUnusedAssetsInternal()
                m_AssetBundle.Unload(true);
            }

            // Cleared even when Unload was skipped so a later load starts from an empty state.
            m_AssetBundle = null;

            // Reset runs after the unload so the state it clears still matches the released
            // bundle.
            Reset();

            return true;
        }

        public override bool CheckAndDeleteImmediate()
        {
            if (false == base.CheckAndDeleteImmediate())
                return false;

            if (null != m_AssetBundle)
            { 
                // true: by AssetBundle object, UnloadAllObjsInAssetBundle() need NOT called in advance.
                //       ######官方API建议：If an AssetBundle is unloaded as soon. 
                //                          as it isn't needed anymore, all objects in the AssetBundle will be destroyed. 
                //                          If the AssetBundle is released while its assets are still in use, the assets 
                //                          will get missing shaders.Use unloadAllLoadedObjects to destroy all loaded
                //                          objects in AssetBundle, and a potential subsequent Resources.UnloadUnusedAssets
                //                          can free the memory from AssetBundle assets.#######
                //        
                //                          官方方式会销毁当前已经在内存中的AB资源，如果AB释放时，AB内的AssetReference还在被其它对象
                //                          引用，就会导致内存被分配但是不被清理
                //        false:UnityEngine.ResourceManager.UnloadUnusedAssetsInternal()
                m_AssetBundle.Unload(true);
            }

            m_AssetBundle = null;

            Reset();

            return true;
        }

        /// <summary>
        /// Every caller's callback is queued before the early returns, so a second request while
        /// loading or downloading waits for the same result instead of starting another load.
        /// </summary>
        private void realLoadAsync(Action callback, object userData, bool immReturn = false)
        {
            DownloadCallback downfinished = null;

            // (A) "AssetBundle" must be in the next state:
            //     -> (not in any `await/async queue`) AND 
            //     -> (not in any `downloading queue`) AND 
            //     -> (not in any `quene map` that records async loads cost a lot time and timeout ) AND 
            //     -> ( !loaded )
            if (loaded)
            {
                // Already loaded: the callback fires at once and is never queued.
                if (null != callback)
                    callback();
                return;
            }

            AddAsyncLoadCallBack(callback, userData);
            if (isDownloading)
                return;
            if (true == loading)
                return;

            // Set before the download or queue step so re-entrant calls see the load in progress
            // and return.
            loading = true;
   
            // 0. hook by `readonlyPath & writeablePath & custom callback
            mUrl = TSingleton<AssetBundleManager>.Me.Bundle_Path(Url);
            // Goes straight to the worker queue unless this is a mini client missing the bundle
            // file locally; only then is the bundle downloaded first.
            if (!CoreUtility.IsMiniClient() ||
                !IsAssetsFile(mUrl) ||
                AssetDownloadThread.Me.AssetExists(Url) ||
                (AppReviewCheck.hasRenameAsset && File.Exists(mUrl)))
            {
                // 1. put into the quene for loading 
                AssetWorkerQuene.Me.Enqueue(this);
                return;
            }

            if (null == downfinished)
                downfinished = (string path, bool success) =>
                {
                    // Recomputes the local path after download because the file may now be found
                    // at a different root.
                    mUrl = TSingleton<AssetBundleManager>.Me.Bundle_Path(Url);
                };

            DownloadAsset(downfinished);
        }

        public override void LoadAsync(Action callback, object userData, bool immReturn = false)
        {
            realLoadAsync(callback, userData, immReturn);
        }

        override protected void OnPriorityChanged()
        {
            // Priority only matters for a load still waiting; finished or idle objects ignore it.
            if (loaded || !loading)
                return;

            // re-download
            if (CoreUtility.IsMiniClient() && isDownloading)
            {
                // A mini client still downloading resubmits the download with the new priority
                // rather than touching the load queue.
                AssetDownloadThread.Me.Download(AppReviewCheck.RenameAsset(Url), priority, null, 2);
                return;
            }

            AssetWorkerQuene.Me.PriorityChanged(this);
        }

        public override bool Run()
        {
            if (m_IsSync)
            {
                // load synchronously
                m_AssetBundle = UnityEngine.AssetBundle.LoadFromFile(mUrl);
                m_DownloadingBundle = null;
            }
            else
            {
                if (null == m_DownloadingBundle)
                {
                    // Reuses a request left from an earlier timed-out load of the same path
                    // instead of opening the file again.
                    if (m_OuttimeLoading.TryGetValue(mUrl, out m_DownloadingBundle)
                        && null != m_DownloadingBundle)
                    {
                        m_OuttimeLoading.Remove(mUrl);
                    }
                    else
                    {
                        m_DownloadingBundle = UnityEngine.AssetBundle.LoadFromFileAsync(mUrl);
                        if (null == m_DownloadingBundle)
                        {
                            // A failed request still marks the object loaded with a null bundle so
                            // callers are released rather than waiting forever.
                            if (loading && !loaded)
                            {
                                UnityEngine.Debug.LogError("Load " + Url + " failed.");

                                m_AssetBundle = null;
                                SetLoaded();

                                InvokeAsyncLoadCallBack();
                            }
                            return true;
                        }
                    }

                    StartLoadingCostAccumTime();
                }

                // Runs on every tick, including the first, so the timeout counts all time spent
                // waiting on the request.
                TickLoadingCostAccumTime();

                if (m_DownloadingBundle.isDone == false)
                {
                    // checkout timeout
                    if (CheckLoadingCostAccumOutTime())
                    {
                        // The unfinished request is parked by path so a later load can pick it up;
                        // the current callers get a null bundle now.
                        m_OuttimeLoading[mUrl] = m_DownloadingBundle;
                        m_DownloadingBundle = null;
                        m_AssetBundle = null;
                        SetLoaded();
                        InvokeAsyncLoadCallBack();
                        PrintLoadingCostTimeOutErrorMsg(Url + " -> " + mUrl);

                        return true;
                    }

                    // False keeps this object in the worker queue so Run is called again on a
                    // later tick.
                    return false;
                }
                else
                {
                    m_AssetBundle = m_DownloadingBundle.assetBundle;
                    m_DownloadingBundle = null;
                }
            }

            // Reached by the sync path and by a completed async request; either can still leave
            // the bundle null if the file failed to load.
            calrivioLogUtil.GDebug("Load {0} SUCCESSED.", Url);

            SetLoaded();
            InvokeAsyncLoadCallBack();
            return true;
        }

        public override bool CancelLoad(object userData)
        {
            if (false == base.CancelLoad(userData))
                return false;

            // (A) user still need to load it? 
            if (0 < m_AsyncLoadCallBackList.Count)
                return true;

            // (B) async is loaded or loading(streamed async)
            if (loaded || null != m_DownloadingBundle)
                return true;

            // synchronized loading or asynchronized loading

            // (C) pull from quene
            SelfDequeue();

            return true;
        }

        private UnityEngine.AssetBundleCreateRequest m_DownloadingBundle;
        private UnityEngine.AssetBundle m_AssetBundle;
        private string mUrl;
        private readonly bool m_IsSync = false;

        /// <summary>
        /// Shared by all instances and keyed by the resolved local path, not the relative Url.
        /// </summary>
        static private Dictionary<string, AssetBundleCreateRequest> m_OuttimeLoading =
                new Dictionary<string, AssetBundleCreateRequest>(20);
    }
}
