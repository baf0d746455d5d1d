/*
 * Runs queued download and unzip tasks on one background thread and reports their results on the
 * thread that calls Update. The Add methods push tasks into mWaitings. On the worker, RunNext
 * moves them into mDownloadings and calls Start, and RunUpdate calls Update on each until it
 * completes, then moves it to mDownloaded. The main-thread Update calls Completed on those tasks
 * and computes the speed. mWaitings and mDownloaded are shared between the threads and guarded by
 * 5 ms TryEnter locks, so a busy lock makes an add fail or defers a step to the next pass. The
 * worker stops once Finish(true) is set and both queues are empty.
 */
using System;
using System.Collections.Generic;
using System.Threading;
using LuaInterface;
using UnityEngine;

namespace calrivio
{
	public class HttpDownloadThread
	{
		/// <summary>
		/// With one slot, tasks run one at a time in queue order.
		/// </summary>
		private static int mParallelCount = 1;

		private List<Task> mWaitings     = new List<Task>();
		private List<Task> mDownloadings = new List<Task>();
		private List<Task> mDownloaded   = new List<Task>();

		private int mDownloadedSize  = 0;
		private int mCompletedSize   = 0;
		private Action cbFinished    = null;

		/// <summary>
		/// Holds up to 10 samples of (time, total bytes) for the speed average.
		/// </summary>
		private List<KeyValuePair<float, int>> mDownSizes = new List<KeyValuePair<float, int>>();
		private float mDownSpeed = 0;

		private Thread mThread;
		private bool mFinished;
		private bool mExit;
		private bool mStarted;
		private bool mPause;

		[NoToLuaAttribute]
		public static HttpDownloadThread Me
		{
			get
			{
				if (_Instance == null)
				{
					_Instance = new HttpDownloadThread();
				}
				return _Instance;
			}
		}
		public static int TotalDownloadedSize
		{
			get{return Me.mDownloadedSize;}
		}
		public static float DownloadSpeed
		{
			get{return Me.mDownSpeed;}
		}

		public static bool Exit
		{
			get{return Me.mExit;}
			set{Me.mExit = value;}
		}
		public static bool IsRunning
		{
			get{return _Instance != null && !_Instance.mThreadEnd;}
		}
		public static bool IsStarted
		{
			get{return _Instance != null && _Instance.mStarted;}
		}
		public static bool IsFinsihed
		{
			get{return _Instance == null || _Instance.mFinished;}
		}

		public static void Pause()
		{
			if (_Instance == null)
				return;

			_Instance.mPause = true;
		}

		public static void Resume()
		{
			if(_Instance == null)
				return;

			_Instance.mPause = false;
		}

		public static void Start()
		{
			Me.Restart();
		}

		private List<string> mZipFiles  = new List<string>();

		private object mEndLock = new object();
		private bool mThreadEnd = true;

		[NoToLuaAttribute]
		public void Restart()
		{
			calrivioLogUtil.GLog("Start Http Download thread.");

			// Restart refuses while the worker is alive or callbacks are still pending, so
			// counters are never reset under running tasks.
			if (!mThreadEnd || mDownloaded.Count > 0)
			{
				calrivioLogUtil.GError("Task is not completed.");
				return;
			}
			mFinished       = false;
			mExit           = false;
			mDownloadedSize = 0;
			mCompletedSize  = 0;
			mDownloadings.Clear();
			mDownloaded.Clear();
			BeginRun();
		}

		private void BeginRun()
		{
			mThread          = new Thread(Run);
			mThread.Priority = System.Threading.ThreadPriority.AboveNormal;
			mThread.IsBackground = true;
			mStarted = true;
			mThreadEnd = false;
			mThread.Start();
		}

		public static void Finish(bool finished, LuaFunction cb)
		{
			if (_Instance == null)
				return;

			// With finished set to false, the worker keeps waiting for new tasks even when the
			// queues are empty, and any stored callback is dropped.
			Me.mFinished = finished;
			if (finished && cb != null)
			{
				Me.cbFinished = () => {
					if (cb != null)
					{
						cb.Call();
					}
				};
			}
			else
			{
				Me.cbFinished = null;
			}
		}

		public static bool DownloadFile(string url, string path, LuaFunction cb)
		{
			return Me.AddDownload(url, path, (u, err) => {
					if(cb != null){
						cb.Call<string, string>(u, err);
					}
			});
		}

		public static bool DownloadFileRetry(string url, string path, LuaFunction cb)
		{
			// Position 0 puts the retry ahead of every waiting task.
			if(!Me.AddDownload(url, path, (u, err) => {
					if(cb != null){
						cb.Call<string, string>(u, err);
					}
			}, 0))
				return false;

			if(!Monitor.TryEnter(Me.mEndLock, 5))
				return false;

			try{
				// A live worker picks the task up by itself, so only an ended worker is restarted
				// here, without the counter reset that Restart does. If no thread was ever
				// started, the task just waits.
				if(_Instance == null || !_Instance.mThreadEnd || _Instance.mThread == null)
				{
					return true;
				}

				Me.BeginRun();
				return true;
			} catch (Exception) {
				return false;
			} finally {
				Monitor.Exit(Me.mEndLock);
			}
		}

		public static bool UnzipFile(string zip, string entry, string path, LuaFunction cb)
		{
			return Me.AddUnzip(zip, entry, path, (name, err) => {
					if(cb != null){
						cb.Call<string, string>(name, err);
					}
			});
		}

		public static void EndUnzipFile(string zip)
		{
			Me.UnzipEnd(zip);
		}

		private void DoFinish()
		{
			// This fires once per session, because clearing mStarted stops Update from calling it
			// again.
			if(!mThreadEnd)
				return;
			mStarted = false;
			if(cbFinished == null)
				return;
			try {
				cbFinished();
			}
			catch (Exception) {
			}
			calrivioLogUtil.GLog("HttpDownload Thread Ended.");
		}

		[NoToLuaAttribute]
		public void Update()
		{
			if (mStarted && mThreadEnd && mDownloaded.Count == 0)
			{
				DoFinish();
			}

			if (mPause)
				return;

			if(!Monitor.TryEnter(mDownloaded, 5))
				return;
			try{
				while (mDownloaded.Count > 0)
				{
					Task taskFinished = mDownloaded[0];
					// Completed runs while mDownloaded is locked, so the worker cannot add to the
					// list during a callback.
					taskFinished.Completed();
					mDownloaded.RemoveAt(0);

					// A pause set inside a callback leaves the remaining results for a later
					// Update.
					if (mPause)
						break;
				}
			}catch(Exception e){
				calrivioLogUtil.GException(e, e.Message);
			} finally {
				Monitor.Exit(mDownloaded);
			}

			// 计算下载速度.
			if (mDownloadedSize < 1024 * 4)
				return;

			float now = Time.realtimeSinceStartup;
			int downSize = mDownloadedSize;
			if (mDownSizes.Count == 0)
			{
				mDownSizes.Add(new KeyValuePair<float, int>(now, downSize));
				return;
			}

			// A new sample is taken only after more than 0.5 s, so ten samples span more than 4.5
			// s.
			if (now - mDownSizes[mDownSizes.Count - 1].Key > 0.5f)
			{
				mDownSizes.Add(new KeyValuePair<float, int>(now, downSize));
				if (mDownSizes.Count > 10)
				{
					mDownSizes.RemoveAt(0);
				}
			}

			// This averages over the window. For example, an oldest sample of (10.0 s, 4096) and a
			// current one of (12.0 s, 104096) give 50000 bytes per second.
			mDownSpeed = (downSize - mDownSizes[0].Value) / (now - mDownSizes[0].Key);
		}

		[NoToLuaAttribute]
		public bool AddDownload(string url, string path, Action<string, string> callback, int pos = -1)
		{
			calrivioLogUtil.GInfo("Add download : {0} => {1}", url, path);
			DownloadInfo task = new DownloadInfo();
			task.url = url;
			task.path = path;
			task.callback = callback;
			if (!Monitor.TryEnter(mWaitings, 5))
				return false;
			try {
				// A negative or out-of-range position appends the task; any other position inserts
				// it there.
				if (pos < 0 || pos >= mWaitings.Count)
					mWaitings.Add(task);
				else
					mWaitings.Insert(pos, task);
			}
			catch (Exception) {
				return false;
			} finally {
				Monitor.Exit(mWaitings);
			}
			return true;
		}

		[NoToLuaAttribute]
		public bool AddUnzip(string zip, string entry, string path, Action<string,string> cb)
		{
			calrivioLogUtil.GInfo("Add unzip : {0}({1}) => {2}", zip, entry, path);
			UnzipInfo task = new UnzipInfo();
			task.zip      = zip;
			task.entry    = entry;
			task.dest     = path;
			task.callback = cb;
			if (!Monitor.TryEnter(mWaitings, 5))
				return false;
			try{
				mWaitings.Add(task);
			}catch(Exception ){
				calrivioLogUtil.GError("Add unzip file failed.");
				return false;
			}finally{
				Monitor.Exit(mWaitings);
			}
			return true;
		}

		[NoToLuaAttribute]
		public bool UnzipEnd(string zip)
		{
			UnzipEndInfo task = new UnzipEndInfo();
			task.zip = zip;
			if (!Monitor.TryEnter(mWaitings, 5))
				return false;
			try{
				// The task is queued after earlier tasks, so with one slot EndUnpackage runs after
				// the unzips already waiting.
				mWaitings.Add(task);
			}catch(Exception ){
				calrivioLogUtil.GError("Add unzip end failed.");
				return false;
			}finally{
				Monitor.Exit(mWaitings);
			}
			return true;
		}
		private void Run()
		{
			try{
				while (!mExit)
				{
					if (RunUpdate())
					{
						bool canEnd = RunNext();
						// RunNext returns false only when the queues are finished and idle. The
						// check is repeated under mEndLock, so DownloadFileRetry sees either a
						// live worker or mThreadEnd set, and a task added in between is not
						// stranded.
						if (!canEnd && Monitor.TryEnter(mEndLock, 5))
						{
							if (mFinished && mWaitings.Count == 0 && mDownloadings.Count == 0)
							{
								// Thread Ended .
								mThreadEnd = true;
								Monitor.Exit(mEndLock);
								break;
							}
							Monitor.Exit(mEndLock);
						}
					}
				}
			}catch(Exception e){
				calrivioLogUtil.GException(e, e.Message);
			}
		}

		private bool RunUpdate()
		{
			int allDownSize = 0;
			// The loop walks backwards so RemoveAt(i) does not shift entries that have not been
			// visited yet.
			for (int i = mDownloadings.Count - 1; i >= 0; --i)
			{
				Task task = mDownloadings[i];
				task.Update();

				if (!task.IsCompleted())
				{
					allDownSize += task.GetDownSize();
				}
				else if(Monitor.TryEnter(mDownloaded, 5))
				{
					try {
						mDownloaded.Add(task);
						mDownloadings.RemoveAt(i);
						// The size is read before Done, after which a DownloadInfo would report 0.
						mCompletedSize += task.GetDownSize();
						task.Done();
					}
					catch (Exception) {
						continue;
					} finally {
						Monitor.Exit(mDownloaded);
					}
				}
			}
			mDownloadedSize = mCompletedSize + allDownSize;
			return true;
		}

		private bool RunNext()
		{
			// 是否已经完成.
			if(mWaitings.Count == 0 && mDownloadings.Count == 0 && mFinished)
				return false;

			// 是否已经满了或需要暂停.
			if(mPause || mDownloadings.Count >= HttpDownloadThread.mParallelCount || mWaitings.Count == 0)
				return true;

			for (int i = mDownloadings.Count; i < HttpDownloadThread.mParallelCount; ++i)
			{
				if (mWaitings.Count == 0)
					break;
				if(!Monitor.TryEnter(mWaitings, 5))
					return true;
				Task task;
				try
				{
					task = mWaitings[0];
					// The task is moved while the lock is held but started after it is released,
					// so a blocking Start, such as waiting for an HTTP response, does not hold up
					// adds.
					mDownloadings.Add(task);
					mWaitings.RemoveAt(0);
				}
				catch (Exception ) {
					return true;
				}
				finally {
					Monitor.Exit(mWaitings);
				}
				task.Start();
			}
			return true;
		}

		private static HttpDownloadThread _Instance = null;
	}
}
