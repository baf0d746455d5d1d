/*
 * Runs one background thread that downloads game files into PersistentDataPath and hands finished
 * files back to the main thread. Start reads the packaged file list and launches the thread. The
 * thread waits for UrlFiles, downloads and parses the JSON list of remote files, and then waits
 * until Update has built the waiting list with InitWaitings. Callers queue files through Download
 * into mDownloadList, ordered by priority. The thread serves at most a normal context (Priority
 * below 200, unthrottled) and an idle context (200 or more, throttled). Finished files go to
 * mDownloaded, which Update drains to run callbacks, so Update must be called regularly.
 */
using UnityEngine;
using System.IO;
using System.Threading;
using System.ComponentModel;
using System.Collections.Generic;
using System.Net;
using LitJson;
using System;
using System.Text;

namespace calrivio
{
    public class AssetDownloadThread
    {
        /// <summary>
        /// DownloadRun returns this value; otherwise it returns 0 to mean wait, or the count of
        /// bytes it has just read.
        /// </summary>
        public const int DOWNLOAD_COMPLETED = -1;

        private static AssetDownloadThread _Instance;
        public AssetDownloadThread() { }
        /// <summary>
        /// Creates the instance on first access, with no lock around the check.
        /// </summary>
        public static AssetDownloadThread Me
        {
            get
            {
                if (_Instance == null)
                {
                    _Instance = new AssetDownloadThread();
                }
                return _Instance;
            }
        }

        public string PersistentDataPath
        {
            get { return mPersistentDataPath; }
            set { mPersistentDataPath = value; }
        }

        /// <summary>
        /// Run spins until this is non-empty. InitDownload takes everything up to and including its
        /// last '/' as the base URL for each file.
        /// </summary>
        public string UrlFiles 
        {
            get { return mUrlFiles; }
            set {
                mUrlFiles = value;
                calrivioLogUtil.SLog("Change AssetDownloadThread.UrlFiles {0}", mUrlFiles);
            }
            
        }

        /// <summary>
        /// The thread checks this flag every 5 ms, both before fetching the file list and in its
        /// main loop.
        /// </summary>
        public bool Pause
        {
            get { return mPaused;}
            set { mPaused =value; }
        }

        /// <summary>
        /// Pending requests that no context has taken yet, kept in Priority order by
        /// AddDownloadFile. A smaller value means the file is served sooner. The list object is
        /// also the lock that guards mUrlMap.
        /// </summary>
        private List<DownloadFile> mDownloadList = new List<DownloadFile>();
        /// <summary>
        /// Hand-off from the thread (OnFinished) to the main thread (Update). It is locked on
        /// itself.
        /// </summary>
        private List<DownloadFile> mDownloaded = new List<DownloadFile>();
        /// <summary>
        /// Maps a path to its request from the time Download queues it until Update drains it.
        /// Download uses it to merge repeated requests into one entry.
        /// </summary>
        private Dictionary<string, DownloadFile> mUrlMap = new Dictionary<string, DownloadFile>();
        /// <summary>
        /// Entries parsed from the server file list by DecodeFiles, keyed by relative path.
        /// </summary>
        private Dictionary<string, RemoteFile> mServerFiles = new Dictionary<string, RemoteFile>();
        /// <summary>
        /// Names read from the packaged "filelist" resource. Once it has loaded, AssetExists
        /// answers from this set alone.
        /// </summary>
        private Dictionary<string, bool> mAssetFiles = new Dictionary<string, bool>();
        /// <summary>
        /// Caches the results of AssetExistsImpl. It is used only when no packaged list was found.
        /// </summary>
        private Dictionary<string, bool> mFileCache = new Dictionary<string, bool>();
        private object mNotifyLock = new object();
        private DateTime mTickTime = DateTime.Now;

        private Thread mThread;
        string mUrlFiles;
        string mDownUrl;
        string mDownUrlBak;
        string mPersistentDataPath;
        bool mEnable = true;
        /// <summary>
        /// Starts as true, so Stop does nothing before Start has run. Start clears it and Stop sets
        /// it again to end the thread loop.
        /// </summary>
        bool mExit = true;
        /// <summary>
        /// Remote files missing locally, sorted by priority, that PopWaitings feeds into the queue
        /// five at a time when the queue is empty.
        /// </summary>
        List<RemoteFile> mWaitings;
        DownloadContext mNormalCtx;
        DownloadContext mIdleCtx;
        DownloadContext mErrorContext;
        /// <summary>
        /// A 16 KB read buffer, allocated on first read and reused by every transfer.
        /// </summary>
        byte[] mBuff;
        bool mPaused = false;
        bool mRemoteFilesInited = false;
        bool mWaitingsInited = false;
        bool mAssetsListLoaded = false;

        /// <summary>
        /// Error handshake guarded by mNotifyLock. NotifyDownloadError sets NS_START,
        /// ShowDownloadConfirm sets NS_SHOWED, and a dialog button sets NS_CONFIRM. DownloadRun
        /// then returns to NS_NONE on retry or sets NS_EXIT, which makes Update quit the
        /// application.
        /// </summary>
        eNotifyStatus mErrorStatus = eNotifyStatus.NS_NONE;
        eNotifyResult mErrorResult = eNotifyResult.NR_NONE;
        eDownloadRunStatus mThreadStatus = eDownloadRunStatus.DRS_NONE;

        #region DownloadThread
        /// <summary>
        /// Does nothing if a thread already exists. The packaged list is read here, before the
        /// thread starts, so AssetExists can already use it when InitWaitings runs.
        /// </summary>
        public void Start()
        {
            if ( null != mThread || !mEnable){
                return;
            }

            mWaitingsInited = false;
            mRemoteFilesInited = false;

            mThread = new Thread(Run);
            mThread.Priority = System.Threading.ThreadPriority.Normal;
            mThread.IsBackground = true;
            mExit = false;
            mThreadStatus = eDownloadRunStatus.DRS_INIT;

            // Init Setting
            TextAsset assetFiles = Resources.Load<TextAsset>("filelist");
            if (assetFiles != null && assetFiles.bytes != null)
            {
                string filelist = Encoding.UTF8.GetString(assetFiles.bytes, 0, assetFiles.bytes.Length);
                // Splitting on both '\r' and '\n' turns CRLF endings into empty entries, which the
                // check below skips. A name that appears twice would make Dictionary.Add throw.
                string[] pakgeList = filelist.Split('\n', '\r');
                for (int i = 0; i < pakgeList.Length; i++)
                {
                    if (!string.IsNullOrEmpty(pakgeList[i]))
                    {
                        mAssetFiles.Add(pakgeList[i], true);
                    }
                }
                mAssetsListLoaded = true;
            }

            mThread.Start();
        }

        /// <summary>
        /// Thread body. Any exception sets DRS_ERROR, after which CheckThreadStatus makes Download
        /// refuse new requests.
        /// </summary>
        private void Run()
        {
            try
            {
                while (string.IsNullOrEmpty(mUrlFiles))
                {
                    Thread.Sleep(5);
                }

                while (mPaused)
                {
                    Thread.Sleep(5);
                }

                calrivioLogUtil.GLog("Begin download : {0}", mUrlFiles);
                WebClientTimeOut    client = new WebClientTimeOut();
                DateTime time = DateTime.Now;
                // The seconds since 1970 go into the query string, so each request URL differs and
                // caches do not serve an older list.
                TimeSpan timeSpan = time - new DateTime(1970, 1, 1, 0, 0, 0);
                string strTime = timeSpan.TotalSeconds.ToString();
                DecodeFiles(client.DownloadString(mUrlFiles + "?v=" + strTime));
                if (mServerFiles == null || mServerFiles.Count == 0)
                {
                    calrivioLogUtil.GError("Initialize server files failed.");
                    return;
                }
                calrivioLogUtil.GLog("Download file : {0} file(s).", mServerFiles.Count);
                mRemoteFilesInited = true;
                mThreadStatus = eDownloadRunStatus.DRS_RUN;

                // DownloadUpdate returns true while a normal-priority transfer is still active.
                // Only when it returns false can DownloadNext start a new transfer or promote the
                // idle one.
                while (!mExit)
                {
                    if (mPaused)
                    {
                        Thread.Sleep(5);
                        continue;
                    }

                    if (!mWaitingsInited)
                    {
                        Thread.Sleep(5);
                        continue;
                    }

                    if (!DownloadUpdate())
                    {
                        DownloadNext();
                    }
                }

                mThreadStatus = eDownloadRunStatus.DRS_EXIT;
                OnStop();
                calrivioLogUtil.GLog("AssetDownloadThread Finished!");
                return;
            }
            catch (Exception e)
            {
                calrivioLogUtil.GError("AssetDownloadThread Exception!");
                mThreadStatus = eDownloadRunStatus.DRS_ERROR;
                UnityEngine.Debug.LogException(e);
            }
            finally
            {
                calrivioLogUtil.GLog("AssetDownloadThread Exit.");
        }

            // Reached only after the catch has run, because both returns inside the try leave the
            // method. It logs in-flight transfers and pending paths, and gives up on the list if
            // its lock is not free within 5 ms.
            if (mNormalCtx != null && mNormalCtx.file != null)
            {
                calrivioLogUtil.GLog("Downloading (normal): {0},{1}", mNormalCtx.file.PathName, mNormalCtx.downloded);
            }

            if (mIdleCtx != null && mIdleCtx.file != null)
            {
                calrivioLogUtil.GLog("Downloading (idle) : {0}, {1}", mIdleCtx.file.PathName, mIdleCtx.downloded);
            }

            StringBuilder sb = new StringBuilder(1024);
            sb.AppendLine("Download list:");
            if (!Monitor.TryEnter(mDownloadList, 5))
                return;
            try
            {
                for (int i = 0; i < mDownloadList.Count; i++)
                {
                    if (mDownloadList[i] != null)
                    {
                        sb.AppendLine(mDownloadList[i].PathName);
                    }
                }
            }
            finally
            {
                Monitor.Exit(mDownloadList);
            }
            calrivioLogUtil.GLog(sb.ToString());
        }

        /// <summary>
        /// Expects a root object with an optional "version" (string or int) and a "files" array.
        /// Each entry needs "file", "tar" (only its first element is kept), "size" and "hash".
        /// "zip", "zsize", "zhash", "pid", "pos" and "priority" are optional, and priority defaults
        /// to 0. A repeated path makes Add throw, which Run's catch turns into DRS_ERROR.
        /// </summary>
        private void DecodeFiles(string text)
        {
            calrivioLogUtil.GLog("Begin decode assets.json file.");
            JsonData root = JsonMapper.ToObject(text);
            if (root == null)
                return;

            mServerFiles.Clear();
            
            // decode Asset Files
            int version = 0;
            if (root.Keys.Contains("version"))
            {
                JsonData jdVer = root["version"];
                if (jdVer.IsString)
                {
                    int.TryParse((string)jdVer, out version);
                }
                else if (jdVer.IsInt)
                {
                    version = (int)jdVer;
                }
            }

            JsonData files = root["files"];

            for (int i = 0; i < files.Count; i++)
            {
                JsonData file = files[i];
                RemoteFile remote = new RemoteFile();
                remote.path = (string)file["file"];
                // Paths that would resolve outside the persistent data directory are dropped, so
                // no download can write there.
                if (!IsInsidePersistentPath(remote.path))
                {
                    calrivioLogUtil.GWarning("Invalid file path in file list: {0}", remote.path);
                    continue;
                }
                remote.target = (string)file["tar"][0];
                remote.size = (int)file["size"];
                remote.hash = (string)file["hash"];
                if (file.Keys.Contains("zip"))
                {
                    remote.zip = (string)file["zip"];
                    remote.zsize = (string)file["zsize"];
                    remote.zhash = (string)file["zhash"];
                }

                remote.version = version;
                if (file.Keys.Contains("pid"))
                {
                    remote.pid = (int)file["pid"];
                }
                if (file.Keys.Contains("pos"))
                {
                    remote.pos = (string)file["pos"];
                }
                if (file.Keys.Contains("priority"))
                {
                    remote.priority = (int)file["priority"];
                }
                else
                {
                    remote.priority = 0;
                }

                mServerFiles.Add(remote.path, remote);
            }
        }

        /// <summary>
        /// Advances one transfer by one step, preferring the normal context over the idle one. The
        /// return value tells Run whether a normal context is still active.
        /// </summary>
        private bool DownloadUpdate()
        {
            if (mNormalCtx == null && mIdleCtx == null)
                return false;
            DownloadContext ctx = mNormalCtx != null ? mNormalCtx : mIdleCtx;
            int rc = DownloadRun(ctx);

            // Completed
            if (rc == DOWNLOAD_COMPLETED)
            {
                // This case is reached when an idle-priority error still holds its file, because
                // OnFinished could not add it to mDownloaded. The thread then pauses 10 s, clears
                // every URL's attempt count and keeps the context.
                if ( ctx.status == eDownloadStatus.DS_ERROR
                    && ctx.file != null
                    && ctx.file.Priority >= 200)
                {
                    Thread.Sleep(10000);
                    for (int i = 0; i < ctx.file.Urls.Length; ++i)
                        ctx.file.Urls[i].count = 0;
                    return mNormalCtx != null;
                }

                // While the user has not answered the retry prompt, the context is kept and
                // reported as busy, so no other file starts.
                if (ctx.status == eDownloadStatus.DS_CONFIRM)
                {
                    return true;
                }
                else
                {
                    calrivioLogUtil.GLog("Asset download completed[{0}].", ctx == mNormalCtx ? "Normal" : "Idle");

                    if (ctx == mNormalCtx)
                        mNormalCtx = null;
                    else
                        mIdleCtx = null;
                }

                return false;
            }
            // wait
            else if (rc == 0 || ctx.speed <= 0.0f)
            {
                // Normal contexts have speed -1, so they land here after every read and run
                // without sleeping.
                return mNormalCtx != null;
            }

            // rc=byte_read: calc time_sleep  = byte_read / downloadSpeed(byte per secend);
            int time_sleep = (int)((rc * 1000) / ctx.speed);
            if (time_sleep > 0)
            {   // read 1 byte : sleep 1000ms/mDownloadSpeed
                Thread.Sleep(time_sleep);
            }

            return mNormalCtx != null;
        }

        /// <summary>;
        /// Return : 0 - Wait, -1 = Completed ,Other - Read Bytes;
        /// </summary>
        private int DownloadRun(DownloadContext ctx)
        {
            // Send Request
            if (ctx.status == eDownloadStatus.DS_INIT)
            {
                // prevTime is set when the context is created and again whenever StartDownload
                // fails, so attempts are at least 2 s apart.
                if ((DateTime.Now - ctx.prevTime).TotalSeconds < 2.0)
                {
                    return 0;
                }
                
                // RestartDownload picks the first URL with attempts left. When none remain, the
                // transfer ends as an error.
                if (RestartDownload(ctx))
                {
                    return 0;
                }
                else
                {
                    ctx.status = eDownloadStatus.DS_ERROR;
                    DownloadEnd(ctx, new Exception("Download failed."), false, ctx);
                    return DOWNLOAD_COMPLETED;
                }
            }
            // Confirm Error
            else if (ctx.status == eDownloadStatus.DS_CONFIRM)
            {
                // Waits until a dialog button has set NS_CONFIRM.
                if (mErrorStatus != eNotifyStatus.NS_CONFIRM)
                    return 0;

                calrivioLogUtil.GLog("Confirm result: {0},{1}", mErrorStatus, mErrorResult);
                mErrorContext = null;
                if (mErrorResult == eNotifyResult.NR_RETRY)
                {
                    calrivioLogUtil.GLog("Restart download.");
                    mErrorStatus = eNotifyStatus.NS_NONE;
                    mErrorResult = eNotifyResult.NR_NONE;
                    ctx.status = eDownloadStatus.DS_INIT;

                    // Clearing the counts gives every URL its full TryCount again after the user
                    // chooses retry.
                    for( int i = 0; i < ctx.file.Urls.Length; ++ i)
                        ctx.file.Urls[i].count = 0;
                    RestartDownload(ctx);
                    return 0;
                }
                else
                {
                    mErrorStatus = eNotifyStatus.NS_EXIT;
                    mErrorResult = eNotifyResult.NR_NONE;
                    return DOWNLOAD_COMPLETED;
                }
            }
            // Check context Status
            else if (ctx.file == null || ctx.request == null || ctx.response == null || ctx.reader == null || ctx.writer == null)
            {
                ctx.status = eDownloadStatus.DS_ERROR;
                DownloadEnd(ctx, new Exception("Download failed."), false, ctx);
                return DOWNLOAD_COMPLETED;
            }

            // Read Data
            if (mBuff == null)
                mBuff = new byte[16 * 1024];
            try
            {
                int rc = ctx.reader.Read(mBuff, 0, mBuff.Length);
                if (rc > 0)
                {
                    ctx.writer.Write(mBuff, 0, rc);
                    ctx.downloded += (uint)rc;
                }
                // Complete
                if (ctx.downloded >= ctx.response.ContentLength)
                {
                    DownloadEnd(ctx, null, false, ctx);
                    ctx.status = eDownloadStatus.DS_COMPLETED;
                    return DOWNLOAD_COMPLETED;
                }
                if (rc <= 0)
                {
                    throw new IOException("Connection closed before download completed.");
                }
                return rc;
            }
            catch (Exception e)
            {
                // Setting DS_ERROR before DownloadEnd sends OnDownloadCompleted straight to
                // OnFinished without another attempt.
                ctx.status = eDownloadStatus.DS_ERROR;
                DownloadEnd(ctx, e, false, ctx);
            }
            return DOWNLOAD_COMPLETED;
        }

        /// <summary>
        /// Closes the writer before the completion handler runs, so the MD5 check reads the fully
        /// flushed temp file. The handler then runs synchronously on this thread, with the context
        /// as sender.
        /// </summary>
        private void DownloadEnd(DownloadContext ctx, Exception ex, bool cancelled, object usedata)
        {
            if (ctx.writer != null)
                ctx.writer.Close();
            if (ctx.reader != null)
                ctx.reader.Close();
            if (ctx.response != null)
                ctx.response.Close();
            ctx.writer = null;
            ctx.reader = null;
            ctx.response = null;
            ctx.request = null;

            OnDownloadCompleted(ctx, new AsyncCompletedEventArgs(ex, cancelled, usedata));
        }

        /// <summary>
        /// If the lock is not free within 5 ms, nothing is changed and the context keeps its
        /// previous status.
        /// </summary>
        private void NotifyDownloadError(DownloadContext ctx)
        {
            if (!Monitor.TryEnter(mNotifyLock, 5))
                return;

            try
            {
                mErrorContext = ctx;
                ctx.status = eDownloadStatus.DS_CONFIRM;
                mErrorStatus = eNotifyStatus.NS_START;
            }
            finally
            {
                Monitor.Exit(mNotifyLock);
            }
        }

        /// <summary>
        /// A failed normal-priority file does not finish. It becomes DS_CONFIRM and keeps ctx.file,
        /// so a retry can restart the same file. Every other outcome goes to mDownloaded, trying
        /// the lock up to six times, 5 ms apart.
        /// </summary>
        private void OnFinished(DownloadContext ctx, bool successed)
        {
            if (ctx.status == eDownloadStatus.DS_ERROR
            && ctx.file.Priority < 200)
            {
                NotifyDownloadError(ctx);
                return;
            }
            
            int lock_count = 0;
            while (!Monitor.TryEnter(mDownloaded, 5))
            {
                calrivioLogUtil.GWarning("{0} : Lock downloaded list failed.", ctx.file.PathName);
                ++lock_count;
                if (lock_count > 5)
                {
                    calrivioLogUtil.GError("{0} : downloaded file list write failed.", ctx.file.PathName);
                    return ;
                }
                Thread.Sleep(5);
            }
            try
            {
                ctx.file.Result = successed;
                ctx.file.Downloaded = true;
                mDownloaded.Add(ctx.file);
                // Clearing the file marks the context as handed off. DownloadUpdate's error branch
                // relies on this to tell a finished context from one that still needs attention.
                ctx.file = null;
            }
            finally
            {
                Monitor.Exit(mDownloaded);
            }
        }

        /// <summary>
        /// URLs are tried in array order, so the primary URL uses up its TryCount before the backup
        /// is tried. StartDownload counts failed attempts as well as successful ones, so two URLs
        /// with TryCount 2 allow four attempts at most.
        /// </summary>
        private bool RestartDownload(DownloadContext ctx)
        {
            for (int i = 0; i < ctx.file.Urls.Length; ++i)
            {
                if (ctx.file.Urls[i].count < ctx.file.TryCount)
                {
                    calrivioLogUtil.GWarning("Restart download {0} from {1}", ctx.file.PathName, ctx.file.Urls[i].url);
                    ctx.status = eDownloadStatus.DS_INIT;
                    StartDownload(ctx, i);
                    return true;
                }
            }
            return false;
        }

        private void OnDownloadCompleted(object sender, AsyncCompletedEventArgs arg)
        {
            DownloadContext ctx = sender as DownloadContext;
            calrivioLogUtil.GLog("Download completed : {0} ", ctx.file.PathName);

            if (ctx.status == eDownloadStatus.DS_ERROR)
            {
                OnFinished(ctx, false);
                return;
            }

            // The temp name must match the one StartDownload chose: ".zip" for compressed files
            // and ".down" otherwise.
            string tmpFileName = Path.Combine(mPersistentDataPath, ctx.file.PathName);
            string saveFileName = tmpFileName;

            try
            {
                string saveMD5 = ctx.file.hash;
                if (ctx.file.Ziped)
                {
                    tmpFileName += ".zip";
                    saveMD5 = ctx.file.zhash;
                }
                else
                {
                    tmpFileName += ".down";
                }

                if (arg.Cancelled)
                {
                    if (File.Exists(tmpFileName))
                    {
                        File.Delete(tmpFileName);
                        tmpFileName = "";
                    }
                    OnFinished(ctx, false);
                    return;
                }

                if (arg.Error != null)
                {
                    if (File.Exists(tmpFileName))
                    {
                        File.Delete(tmpFileName);
                        tmpFileName = "";
                    }
                    // When another attempt is possible, the context stays active and the file is
                    // not finished.
                    if (RestartDownload(ctx))
                    {
                        return;
                    }
                    calrivioLogUtil.GWarning("Download failed {0}", ctx.file.PathName);
                    OnFinished(ctx, false);
                    return;
                }

                // The comparison ignores case. A compressed download is checked against zhash here
                // and against hash after extraction.
                string fileMD5 = CoreUtility.FileMD5(tmpFileName);
                if (string.IsNullOrEmpty(fileMD5) || string.Compare(fileMD5, saveMD5, true) != 0)
                {
                    calrivioLogUtil.GWarning("File verify failed(download) {0}", ctx.file.PathName);
                    OnFinished(ctx, false);
                    return;
                }

                if (ctx.file.Ziped)
                {
                    calrivioZipFile zipfile = new calrivioZipFile(tmpFileName, FileMode.Open);
                    // Only the first entry of the archive is extracted, and it is written under
                    // the final file name.
                    byte[] data = zipfile.Extract(zipfile.GetEntryByIndex(0));
                    if (data == null)
                    {
                        OnFinished(ctx, false);
                        return;
                    }
                    File.Delete(tmpFileName);
                    // From here on tmpFileName points at the final file. If the check after
                    // extraction fails, the finally block deletes that final file too.
                    tmpFileName = saveFileName;
                    File.WriteAllBytes(saveFileName, data);
                    fileMD5 = CoreUtility.FileMD5(tmpFileName);
                    if (string.IsNullOrEmpty(fileMD5) || string.Compare(fileMD5, ctx.file.hash, true) != 0)
                    {
                        calrivioLogUtil.GWarning("File verify failed(unzip) {0}", ctx.file.PathName);
                        OnFinished(ctx, false);
                        return;
                    }
                }
                else
                {
                    // If the final file already exists, it is kept and the new copy is discarded.
                    if (!File.Exists(saveFileName))
                    {
                        File.Move(tmpFileName, saveFileName);
                    }
                    else
                    {
                        calrivioLogUtil.GWarning("Download file multi times:{0}", ctx.file.PathName);
                        File.Delete(tmpFileName);
                    }
                }
                OnFinished(ctx, true);
                // Emptying the name stops the finally block from deleting a file that was handled
                // successfully.
                tmpFileName = "";
            }
            catch (Exception e)
            {
                calrivioLogUtil.GException(e, "OnDownloadCompleted failed");
                if (ctx.file != null)
                {
                    OnFinished(ctx, false);
                }
            }
            finally
            {
                // Removes any temp or unverified file left behind by an early return or an
                // exception.
                if (!string.IsNullOrEmpty( tmpFileName) && File.Exists(tmpFileName))
                {
                    File.Delete(tmpFileName);
                }
            }
        }

        /// <summary>
        /// 初始化
        /// </summary>
        private void InitWaitings()
        {
            // Runs once, on the main thread through Update, after the remote list has loaded. It
            // leaves out files that are packaged, already queued or already on disk, then sorts
            // the rest by ascending priority.
            calrivioLogUtil.GLog("Begin initialize download waiting files.");

            mWaitings = new List<RemoteFile>();
            foreach (var pair in mServerFiles)
            {
                if (AssetExists(pair.Key))
                {
                    calrivioLogUtil.GDebug("Assset {0} Exist.", pair.Key);
                    continue;
                }
                if (null != FindDownload(pair.Key))
                {
                    calrivioLogUtil.GDebug("Assset {0} Downloading.", pair.Key);
                    continue;
                }
                string filePath = Path.Combine(mPersistentDataPath, pair.Key);
                if (File.Exists(filePath))
                {
                    calrivioLogUtil.GDebug("File {0} Exist.", filePath);
                    continue;
                }
                mWaitings.Add(pair.Value);
            }
            mWaitings.Sort(delegate (RemoteFile l, RemoteFile r) 
            {
                return l.priority.CompareTo(r.priority); 
            });

            mWaitingsInited = true;
            calrivioLogUtil.GLog("Waiting files initialized.");
        }

        /// <summary>
        /// 放入请求队列
        /// </summary>
        private int PopWaitings(int max_count)
        {
            // Called from DownloadNext while the thread holds the mDownloadList lock. Download
            // takes that lock again on the same thread, which Monitor allows.
            if (mWaitings == null || !mWaitingsInited)
                return 0;

            if (mWaitings == null || mWaitings.Count == 0)
            {
                return 0;
            }
            int count = 0;
            while (mWaitings.Count > 0 && count < max_count)
            {
                RemoteFile file = mWaitings[0];
                mWaitings.RemoveAt(0);

                // Check File exist.
                if (null != FindDownload(file.path))
                    continue;
                string filePath = Path.Combine(mPersistentDataPath, file.path);
                if (File.Exists(filePath))
                    continue;

                // Background files are queued at priority 1000 with two attempts each. That makes
                // them idle-class (200 or more), and it also makes Update register them as sandbox
                // paths when they finish.
                Download(file.path, 1000, null, 2);
                ++count;
            }

            return count;
        }

        /// <summary>
        /// 资源文件状态查询
        /// </summary>
        public string GetAssetText()
        {
            return "";
        }
        public void SetAssetWalk( int state )
        {
        }

        /// <summary>
        /// 启动文件下载
        /// </summary>
        private bool StartDownload(DownloadContext ctx, int index)
        {
            // Blocks on GetResponse until the server answers. FileMode.Create truncates any
            // partial temp file from an earlier attempt. If the response or its stream is missing,
            // the null check in DownloadRun fails the transfer.
            string tempFileName = ""; 
            try
            {
                if (!IsInsidePersistentPath(ctx.file.PathName))
                {
                    throw new IOException("Invalid download file path: " + ctx.file.PathName);
                }
                tempFileName = Path.Combine(mPersistentDataPath, ctx.file.PathName);
                if (ctx.file.Ziped)
                {
                    tempFileName += ".zip";
                }
                else
                {
                    tempFileName += ".down";
                }
                string dir = Path.GetDirectoryName(tempFileName);
                if (!Directory.Exists(dir))
                {
                    Directory.CreateDirectory(dir);
                }

                ctx.request = WebRequest.Create(ctx.file.Urls[index].url) as HttpWebRequest;
                if (ctx.request != null)
                {
                    ctx.response = ctx.request.GetResponse() as HttpWebResponse;
                    if (ctx.response != null)
                        ctx.reader = ctx.response.GetResponseStream();
                }
                calrivioLogUtil.GLog("Download To:{0}", tempFileName);
                ctx.writer = new FileStream(tempFileName, FileMode.Create);
                // Urls holds structs, so indexing the array changes the stored element's count in
                // place.
                ++(ctx.file.Urls[index].count);
                ctx.status = eDownloadStatus.DS_DOWNING;
            }
            catch (Exception e)
            {
                ++(ctx.file.Urls[index].count);
                calrivioLogUtil.GException( e, "{0} : Download file failed ({1} times).", ctx.file.Urls[index].url, ctx.file.Urls[index].count);
                // Resetting prevTime makes DownloadRun wait 2 s before the next attempt, since the
                // status stays DS_INIT.
                ctx.prevTime = DateTime.Now;
                return false;
            }
            return true;
        }

        /// <summary>
        /// 启动下次下载
        /// </summary>
        private void DownloadNext()
        {
            // Nothing starts while a normal transfer is active.
            if (mNormalCtx != null)
                return;

            // An idle transfer whose priority has dropped below 200 through ResetPriority is
            // promoted to normal. Setting speed to -1 removes its throttle.
            if (mIdleCtx != null && mIdleCtx.file.Priority < 200)
            {
                calrivioLogUtil.GInfo("Upgrade download priority : {0}", mIdleCtx.file.PathName);
                mNormalCtx = mIdleCtx;
                mIdleCtx = null;
                mNormalCtx.speed = -1;
                return;
            }

            if (!Monitor.TryEnter(mDownloadList, 5))
                return;
            DownloadContext ctx = null;
            try
            {
                if (mDownloadList.Count == 0)
                {
                    // PopWaitings refills the list through Download, so mDownloadList[0] below is
                    // valid after a non-zero return.
                    if (PopWaitings(5) == 0)
                        return;
                }

                DownloadFile file = mDownloadList[0];
                // The head has the lowest Priority value. If it is idle-class while the idle slot
                // is busy, every other queued file is too, so the thread waits.
                if (mIdleCtx != null && file.Priority >= 200)
                    return;

                ctx = new DownloadContext();
                ctx.status = eDownloadStatus.DS_NEW;
                ctx.prevTime = DateTime.Now;
                ctx.file = file;
                if (file.Priority < 200)
                {
                    mNormalCtx = ctx;
                    ctx.speed = -1;
                    ctx.downloded = 0;
                }
                else
                {
                    mIdleCtx = ctx;
                    // The idle throttle is read from GameIni key "dlspeed" in bytes per second,
                    // defaulting to 100 * 1024.
                    ctx.speed = TSingleton<GameIni>.Me.GetInt("dlspeed", 100 * 1024);
                    ctx.downloded = 0;
                }
                mDownloadList.RemoveAt(0);
            }
            catch (Exception e)
            {
                calrivioLogUtil.GException(e, "Start download next file failed.");
            }
            finally
            {
                Monitor.Exit(mDownloadList);
            }

            if (ctx == null) 
            {
                Thread.Sleep(5);
                return;
            }

            // Download Start.
            ctx.status = eDownloadStatus.DS_PREPARE;
            InitDownload(ctx.file);
            if (ctx.file.Urls == null || ctx.file.Urls.Length == 0)
            {
                calrivioLogUtil.GError("{0} : Invalid download urls.", ctx.file.PathName);
                return;
            }
            ctx.status = eDownloadStatus.DS_INIT;
            calrivioLogUtil.GLog("Start download {0}({1})", ctx.file.PathName, ctx == mIdleCtx ? "Idle" : "Normal");
            // A failure here keeps the DS_INIT status, so DownloadRun retries after the 2 s delay.
            if (!StartDownload(ctx, 0))
            {
                calrivioLogUtil.GLog("{0} Download failed.", ctx.file.PathName);
            }
        }

        /// <summary>
        /// Builds the file's URL list and checksums from the remote entry. If the path is not in
        /// the remote list, Urls stays null and DownloadNext logs an error.
        /// </summary>
        private void InitDownload(DownloadFile file)
        {
            RemoteFile remote;
            if (!mServerFiles.TryGetValue(file.PathName, out remote))
            {
                calrivioLogUtil.GError("Download file failed. remote file not found({0}).", file.PathName);
                return;
            }

            if (string.IsNullOrEmpty(mDownUrl))
                mDownUrl = mUrlFiles.Substring(0, mUrlFiles.LastIndexOf('/') + 1);
            // The backup base is computed once, by swapping EntryService's game_entry prefix for
            // game_entry_bak. If the current base uses the backup prefix, the two are exchanged so
            // the primary entry is still tried first.
            if (string.IsNullOrEmpty( mDownUrlBak ) && EntryService.IsInitialized)
            {
                if (mDownUrl.IndexOf(EntryService.Me.game_entry) >= 0)
                {
                    mDownUrlBak = EntryService.Me.game_entry_bak + mDownUrl.Substring(EntryService.Me.game_entry.Length);
                }
                else if (mDownUrl.IndexOf(EntryService.Me.game_entry_bak) >= 0 )
                {
                    mDownUrlBak = mDownUrl;
                    mDownUrl = EntryService.Me.game_entry + mDownUrlBak.Substring(EntryService.Me.game_entry_bak.Length);
                }
            }

            if (string.IsNullOrEmpty(mDownUrlBak) || mDownUrl == mDownUrlBak)
            {
                file.Urls = new DownloadUri[] { new DownloadUri(mDownUrl + file.PathName) };
            }
            else
            {
                file.Urls = new DownloadUri[] { new DownloadUri (mDownUrl + file.PathName), new DownloadUri (mDownUrlBak + file.PathName) };
            }
            file.hash = remote.hash;
            file.zhash = remote.zhash;
            // A file is fetched compressed exactly when the remote list gave it a zhash.
            file.Ziped = !string.IsNullOrEmpty(file.zhash);
        }

        /// <summary>
        /// Runs on the thread after the loop ends. Each active transfer is ended as cancelled,
        /// which deletes its temp file and reports it as failed.
        /// </summary>
        private void OnStop()
        {
            if (mNormalCtx != null)
            {
                DownloadEnd(mNormalCtx, null, true, null);
                mNormalCtx = null;
            }
            if (mIdleCtx != null)
            {
                DownloadEnd(mIdleCtx, null, true, null);
                mIdleCtx = null;
            }
        }

        /// <summary>
        /// Sets the flag only. The thread finishes its current step before it stops.
        /// </summary>
        public void Stop()
        {
            if (mExit)
                return;
            mExit = true;
        }
        #endregion

        /// <summary>
        /// Update calls this only when mErrorStatus is NS_START and appReviewState is 2. Moving to
        /// NS_SHOWED stops the dialog from opening again. The two buttons set the result through
        /// OnDownloadRetry and OnDownloadCancel.
        /// </summary>
        private void ShowDownloadConfirm()
        {
            calrivioLogUtil.GLog("ShowDownloadConfirm");
            if (!Monitor.TryEnter(mNotifyLock, 5))
                return;

            try
            {
                mErrorContext.status = eDownloadStatus.DS_CONFIRM;
                mErrorStatus = eNotifyStatus.NS_SHOWED;

                LuaHelper.ShowConfirmWindow("下载资源文件失败，是否需要重试?", "重试", OnDownloadRetry, "退出游戏", OnDownloadCancel);
            }
            finally
            {
                Monitor.Exit(mNotifyLock);
            }
        }

        private void OnDownloadRetry()
        {
            if (!Monitor.TryEnter(mNotifyLock, 5))
                return;

            try
            {
                mErrorResult = eNotifyResult.NR_RETRY;
                mErrorStatus = eNotifyStatus.NS_CONFIRM;
            }
            finally
            {
                Monitor.Exit(mNotifyLock);
            }
        }

        private void OnDownloadCancel()
        {
            if (!Monitor.TryEnter(mNotifyLock, 5))
                return;

            try
            {
                mErrorResult = eNotifyResult.NR_CANCEL;
                mErrorStatus = eNotifyStatus.NS_CONFIRM;
            }
            finally
            {
                Monitor.Exit(mNotifyLock);
            }
        }

        #region Update
        /// <summary>
        /// Must be called on the main thread. It builds the waiting list once, shows or acts on the
        /// error dialog, and drains mDownloaded.
        /// </summary>
        public void Update()
        {
            // 重新开始
            if( mRemoteFilesInited && ! mWaitingsInited )
            {
                calrivioLogUtil.GLog("Initialize miniclient download file list.");
                InitWaitings();
            }

            if (mErrorStatus == eNotifyStatus.NS_START && AppReviewCheck.appReviewState == 2)
            {
                ShowDownloadConfirm();
            }

            if (mErrorStatus == eNotifyStatus.NS_EXIT)
            {
                mErrorStatus = eNotifyStatus.NS_NONE;
                Application.Quit();
                return;
            }

            while (true)
            {
                // TryEnter with a zero timeout means the main thread never waits here. A busy list
                // is drained on a later call instead.
                if (!Monitor.TryEnter(mDownloaded, 0))
                    return;

                DownloadFile file = null;
                try
                {
                    if (mDownloaded.Count == 0)
                        return;
                    file = mDownloaded[0];
                    mDownloaded.RemoveAt(0);
                    lock (mDownloadList)
                    {
                        // Removing the map entry lets a later Download call request the same path
                        // again.
                        mUrlMap.Remove(file.PathName);
                    }
                }
                catch (Exception e)
                {
                    calrivioLogUtil.GException(e, "Update asset download failed.");
                    return;
                }
                finally
                {
                    Monitor.Exit(mDownloaded);
                }
                if (file != null && file.cbFinished != null)
                {
                    // Callbacks run on the main thread, outside both locks.
                    file.cbFinished(file.PathName, file.Result);
                }
                if (file.Priority >= 1000)
                {
                    TSingleton<AssetBundleManager>.Me.AddSandBoxPath(file.PathName);
                }
            }
        }
        #endregion

        #region Public
        /// <summary>
        /// Requests are accepted before the thread starts and while it runs, but refused once it
        /// has exited or failed.
        /// </summary>
        private bool CheckThreadStatus(string path)
        {
            switch (mThreadStatus)
            {
                case eDownloadRunStatus.DRS_NONE:
                case eDownloadRunStatus.DRS_INIT:
                case eDownloadRunStatus.DRS_RUN:
                    return true;
                case eDownloadRunStatus.DRS_EXIT:
                    calrivioLogUtil.GWarning("{0} : download failed, Thread exited.", path);
                    return false;
                case eDownloadRunStatus.DRS_ERROR:
                    calrivioLogUtil.GWarning("{0} : download failed, Thread is exception.", path);
                    return false;
                default:
                    return false;
            }
        }

        /// <summary>
        /// Returns false if the thread has ended, the path is empty, or the list lock is not
        /// obtained after six tries. A repeated request for the same path is merged into the
        /// existing entry.
        /// </summary>
        public bool Download(string path, int priority, DownloadCallback cb, int tryCount = 2)
        {
            if (!CheckThreadStatus(path))
                return false;
                
            calrivioLogUtil.GInfo("Begin download res:{0}.", path);
            if (string.IsNullOrEmpty(path))
                return false;

            int lock_count = 0;
            while (!Monitor.TryEnter(mDownloadList, 5))
            {
                ++lock_count;
                if (lock_count > 5)
                {
                    calrivioLogUtil.GError("Add download file failed({0}).", path);
                    return false;
                }
            }
            try
            {
                DownloadFile file = FindDownload(path);
                if (file != null)
                {
                    // A file that has finished but not yet been drained by Update gets its
                    // callback at once, on the caller's thread.
                    if (file.Downloaded && cb != null)
                    {
                        cb(file.PathName, file.Result);
                        return true;
                    }

                    // A smaller priority value means the file is more urgent, so the file is
                    // re-sorted only when the new value is lower.
                    if (priority < file.Priority)
                    {
                        ResetPriority(file, priority);
                    }

                    file.cbFinished += cb;
                }
                else
                {
                    calrivioLogUtil.GInfo("Add file : {0}({1})", path, priority);
                    file = new DownloadFile();
                    file.Urls = null;
                    // Paths are stored with forward slashes, both in the map and in the URLs built
                    // later.
                    file.PathName = path.Replace('\\', '/');
                    file.Priority = priority;
                    file.Ziped = false;
                    file.hash = "";
                    file.zhash = "";
                    file.cbFinished = cb;
                    file.TryCount = tryCount;
                    AddDownloadFile(file);
                    mUrlMap.Add(file.PathName, file);
                }
            }
            finally
            {
                Monitor.Exit(mDownloadList);
            }
            return true;
        }

        /// <summary>
        /// Resolves the combined path and requires it to start with the base directory plus a
        /// trailing separator. Paths that climb out with ".." or are absolute fail the check. The
        /// separator also stops a sibling directory whose name merely starts with the same
        /// characters from matching. An unresolvable path returns false.
        /// </summary>
        private bool IsInsidePersistentPath(string relPath)
        {
            if (string.IsNullOrEmpty(relPath))
                return false;
            try
            {
                string baseDir = Path.GetFullPath(string.IsNullOrEmpty(mPersistentDataPath) ? "." : mPersistentDataPath);
                baseDir = baseDir.TrimEnd(Path.DirectorySeparatorChar, Path.AltDirectorySeparatorChar) + Path.DirectorySeparatorChar;
                string full = Path.GetFullPath(Path.Combine(baseDir, relPath));
                return full.StartsWith(baseDir, StringComparison.Ordinal);
            }
            catch (Exception)
            {
                return false;
            }
        }

        private DownloadFile FindDownload(string path)
        {
            DownloadFile file;
            if (!mUrlMap.TryGetValue(path, out file))
                return null;

            return file;
        }

        /// <summary>
        /// Called from Download while it already holds the lock. A queued file is moved to its new
        /// position. A normal transfer keeps its priority. An idle transfer takes the new value, so
        /// DownloadNext can promote it. A file found nowhere else loses its map entry and is queued
        /// again.
        /// </summary>
        private void ResetPriority(DownloadFile file, int priority)
        {
            if (!Monitor.TryEnter(mDownloadList, 5))
            {
                calrivioLogUtil.GWarning("Change Asset Download File Priority failed.");
                return;
            }
            try
            {
                if (file.Downloaded)
                    return;
                int index = mDownloadList.IndexOf(file);
                if (index >= 0)
                {
                    calrivioLogUtil.GLog("Priority changed : {0}({1} -> {2})", file.PathName, file.Priority, priority);
                    mDownloadList.RemoveAt(index);
                    file.Priority = priority;
                    AddDownloadFile(file);
                }
                else if (mNormalCtx != null && mNormalCtx.file == file)
                {
                    return ;
                }
                else if (mIdleCtx != null && mIdleCtx.file == file)
                {
                    calrivioLogUtil.GWarning("{0} Change downloading file priority.", file.PathName);
                    file.Priority = priority;
                }
                else
                {
                    calrivioLogUtil.GWarning("{0} Change download file priority failed(Not Found File), Try download again.", file.PathName);
                    mUrlMap.Remove(file.PathName);
                    file.Priority = priority;
                    AddDownloadFile(file);
                }
            }
            catch (Exception e)
            {
                calrivioLogUtil.GException(e, "Change download file priority failed.");
            }
            finally
            {
                Monitor.Exit(mDownloadList);
            }
        }

        /// <summary>
        /// Inserts at the index CoreUtility.upper_bound returns for an ascending Priority comparer.
        /// DownloadNext always takes index 0. Callers must hold the mDownloadList lock.
        /// </summary>
        private void AddDownloadFile(DownloadFile file)
        {
            mDownloadList.Insert(
                CoreUtility.upper_bound(
                    mDownloadList,
                    file,
                    delegate (DownloadFile l, DownloadFile r)
                    {
                        return l.Priority.CompareTo(r.Priority);
                    }),
                file
            );
        }

        /// <summary>
        /// A file missing from the packaged list counts as absent, even if it exists on disk.
        /// </summary>
        public bool AssetExists(string file)
        {
            bool exist;
            if (mAssetsListLoaded)
            {
                return mAssetFiles.TryGetValue(file, out exist);
            }
            
            if (mFileCache.TryGetValue(file, out exist)) 
            {
                return exist;
            }

            exist = AssetExistsImpl(file);

            mFileCache.Add(file, exist);
            
            return exist;
        }

        /// <summary>
        /// Asks the current Android activity's AssetManager to open the path. Opening it means the
        /// file is packaged. Any exception, including a missing file or running on another
        /// platform, gives false.
        /// </summary>
        public bool AssetExistsImpl(string path)
        {
            try
            {
                AndroidJavaClass jc = new AndroidJavaClass("com.unity3d.player.UnityPlayer");
                using (AndroidJavaObject context = jc.GetStatic<AndroidJavaObject>("currentActivity"))
                {
                    if (context == null)
                        return false;
                    AndroidJavaObject am = context.Call<AndroidJavaObject>("getAssets");
                    AndroidJavaObject fis = am.Call<AndroidJavaObject>("open", path);
                    if (fis == null)
                        return false;
                    fis.Call("close");
                    fis.Dispose();
                }

                return true;
            }
            catch (Exception)
            {
            }
            return false;
        }
        #endregion

    }
}
