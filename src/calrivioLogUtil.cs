/*
 * Writes game log text to the Unity console and to UTF-8 files under LogFolder, prunes old log
 * files, and sends reports by mail. The G, D and S method families filter by CurLevel and format
 * the text through ToLogString. They then hand it to WriteLog, WriteWarning, WriteError or
 * WriteException, which print to the console only on the main thread and pass the text to write
 * when file output is on. write names the session file on first use, then either appends at once
 * or queues the line in MessageQueue; the background thread started by CheckLogThread drains that
 * queue about once a second into AppendLog, which rolls to a new numbered file past LogSplitSize.
 * Mail goes out either through System.Net.Mail or through a native export on a separate thread.
 */
using System;
using System.IO;
using System.Text;
using System.Linq;
using System.Net.Mail;
using System.Threading;
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

using LuaInterface;

using calrivio;
using System.Net.Security;
using System.Net;
using System.Security.Cryptography.X509Certificates;
using System.Diagnostics;
using System.Reflection;
using System.Runtime.InteropServices;
using Debug = UnityEngine.Debug;

public static class calrivioLogUtil
{
    /// <summary>
    /// Size in bytes (10 MiB) past which AppendLog moves to the next numbered file; the size is
    /// checked after each append, so a file can overshoot by one batch.
    /// </summary>
    private const int LogSplitSize = 10*1024*1024;

    /// <summary>
    /// Exports of the native library loaded as libcurl; calrivio_send_mail takes the subject, the
    /// body and each attachment path as pointers to NUL-terminated UTF-8 buffers, which RunSendMail
    /// builds.
    /// </summary>
    [DllImport("libcurl", CallingConvention = CallingConvention.Cdecl)]
    [NoToLuaAttribute]
    public static extern int calrivio_init_curl();

    [DllImport("libcurl", CallingConvention = CallingConvention.Cdecl)]
    [NoToLuaAttribute]
    public static extern void calrivio_cleanup_curl();

    [DllImport("libcurl", CallingConvention = CallingConvention.Cdecl)]
    private static extern int calrivio_send_mail(
          string serverHost
        , int serverPort
        , string from
        , string password
        , string to
        , IntPtr subject
        , IntPtr messageBody
        , IntPtr[] attachmentFilepaths
        , int attachmentCount);

    /// <summary>
    /// Mail settings shared by SendMail and RunSendMail; SendMail also uses the sender address as
    /// the fallback recipient.
    /// </summary>
    private const string SmtpHost = "mail.studio.example";
    private const string MailFrom = "bugreport@studio.example";
    private const string MailPwd = "<SMTP_PASSWORD>";
    private const int SmtpPort = 25;

    /// <summary>
    /// Lines waiting for the background thread; every access holds m_MessageQueueLock.
    /// </summary>
    private static List<string> MessageQueue = new List<string>(); //消息队列
    private static System.Object m_MessageQueueLock = new System.Object();
    /// <summary>
    /// Held around each file append and around the change of sLogFile on a split, so direct writes
    /// and the background thread never interleave in the file.
    /// </summary>
    private static System.Object m_LogFileLock = new System.Object();

    /// <summary>
    /// Set by CheckLogThread and cleared when LogThreadRun exits, which lets a later CheckLogThread
    /// start a fresh thread.
    /// </summary>
    private static Thread m_LogThread = null;

    private static bool mEnabled = true;
    public static bool enable
    {
        get { return mEnabled; }
        set { mEnabled = value; }
    }
    /// <summary>
    /// The G, D and S methods pass a message only when its level is not below this value; the
    /// static constructor loads it from the ini and SetLogLevel changes it.
    /// </summary>
    [FixedField]
    private static LogLevel CurLevel = LogLevel.Log;

    private static bool mLogWriteBackground = true; //日志是否在后台线程写文件
    /// <summary>
    /// When false, write appends on the calling thread and LogThreadRun idles without writing.
    /// </summary>
    public static bool logWriteBackground
    {
        get { return mLogWriteBackground; }
        set { mLogWriteBackground = value; }
    }

    /// <summary>
    /// Bare file name relative to LogFolder; write sets it on the first message and AppendLog
    /// advances it on a split.
    /// </summary>
    private static string sLogFile = null;
    /// <summary>
    /// Step names kept by ParseLine.
    /// </summary>
    private static List<string> steps = new List<string>();

    [FixedField]
	private static string mLogFolder = Application.persistentDataPath + "/Logs/";
	public static string LogFolder { get { return mLogFolder; } set { mLogFolder = value; } }

    /// <summary>
    /// IsMainThread stays false while this is -1.
    /// </summary>
    private static int MainThreadId = -1;
    private static bool isDebugBuild = false;

    /// <summary>
    /// ToColor indexes this array by the integer value of a LogLevel; any value past its end maps
    /// to black.
    /// </summary>
    public static string[] LogColors = { "white", "gray", "blue", "black", "magenta", "yellow", "red", "#800000"};

    static calrivioLogUtil()
    {
        // The class is first used on the main thread; without this, nothing logged before
        // CheckLogThread (this constructor's own line included) reaches the console.
        MainThreadId = Thread.CurrentThread.ManagedThreadId;
        TSingleton<calrivio.GameIni>.Me.Open();
        // Reads the ini key LogLevel and falls back to LogLevel.Log when the key is absent.
        CurLevel = (LogLevel)TSingleton<calrivio.GameIni>.Me.GetInt("LogLevel", (int)LogLevel.Log);
        isDebugBuild = CoreUtility.isDebugBuild;
        UnityLog("calrivioLogUtil.LogFolder : "+mLogFolder+ " LogLevel : " + CurLevel);
        // Creates the folder here so the first AppendLog can write into it.
        CoreUtility.CheckAndCreateFolder(mLogFolder);
    }
    [NoToLuaAttribute]
    public static void CheckLogThread()
    {
        if (CoreUtility.IsAppQuiting)
            return;

        if (m_LogThread != null)
            return;

        if (!mLogWriteBackground)
            return;


        MainThreadId = Thread.CurrentThread.ManagedThreadId;
        isDebugBuild = CoreUtility.isDebugBuild;

        m_LogThread = new Thread(LogThreadRun);
        m_LogThread.Priority = System.Threading.ThreadPriority.BelowNormal;

        m_LogThread.Start();
        m_LogThread.IsBackground = true; //设置为后台运行
    }
    [NoToLuaAttribute]
    public static void WaitLogThreadQuit()
    {
        if (!CoreUtility.IsAppQuiting)
            return;

        if (m_LogThread != null)
            m_LogThread.Join();
    }
    [NoToLuaAttribute]
    public static string GetTimeFormatString(string str)
    {
        DateTime dtSB = System.DateTime.Now;
        return string.Format("{0:00}:{1:00}:{2:00}.{3:000} : {4}",
            dtSB.Hour, dtSB.Minute, dtSB.Second, dtSB.Millisecond, str);
    }

    /// <summary>
    /// With recent &lt;= 0 this returns every file in LogFolder in GetFiles order. Otherwise it
    /// returns up to recent Client html files and recent lwsy log files, newest first and
    /// interleaved. For recent = 2 with three of each, the result is newest client, newest lwsy,
    /// second client, second lwsy.
    /// </summary>
    public static string[] GetLogFiles(int recent= -1)
    {
        List<string> flist = new List<string>();
        DirectoryInfo folder = new DirectoryInfo(LogFolder);
        FileInfo[] files = folder.GetFiles();
        if (recent>0)
        {
            SortedList<DateTime, string> clog = new SortedList<DateTime, string>();
            SortedList<DateTime, string> glog = new SortedList<DateTime, string>();

            var fm_csharp = new System.Text.RegularExpressions.Regex(@"^Client\d+_\d+\.html");
            // The pattern needs digits, '_', digits, then ".log", so split continuation names
            // ending "_1.log" do not match and only the first file of each session is picked.
            var fm_glua = new System.Text.RegularExpressions.Regex(@"^lwsy\d+_\d+\.log");
            foreach (FileInfo fi in files)
            {
                // SortedList keys must be unique, so two matching files with the same
                // LastWriteTime make Add throw ArgumentException.
                if (fm_csharp.IsMatch(fi.Name))
                    clog.Add(fi.LastWriteTime, fi.FullName);
                else if (fm_glua.IsMatch(fi.Name))
                    glog.Add(fi.LastWriteTime, fi.FullName);
            }
            for (int i = 1;i<= recent;i++)
            {
                // Keys ascend by write time, so Count - i steps back from the newest; a negative
                // index means that kind has run out.
                int index = clog.Count - i;
                if (index >= 0)
                    flist.Add(clog[clog.Keys[index]]);
                index = glog.Count - i;
                if (index >= 0)
                    flist.Add(glog[glog.Keys[index]]);
            }
        }
        else
        {
            foreach (var file in files)
                flist.Add(file.FullName);
        }

        return flist.ToArray();
    }

    [NoToLuaAttribute]
    static public void CheckPrevLogFile()
	{
        DirectoryInfo folder = new DirectoryInfo(LogFolder);
        FileInfo[] files = folder.GetFiles();

        List<KeyValuePair<DateTime, string>> timeLogs = new List<KeyValuePair<DateTime, string>>();
        foreach (FileInfo fi in files)
        {
            timeLogs.Add(new KeyValuePair<DateTime, string>(fi.LastWriteTime, fi.Name));
        }
        if (timeLogs.Count == 0)
        {
            return;
        }

        // Oldest first, so index 0 is always the next file to delete.
        timeLogs.Sort( (KeyValuePair<DateTime, string> lhs, KeyValuePair<DateTime, string> rhs) => {return lhs.Key.CompareTo(rhs.Key);} );

        // sLogFile is a bare name, so it compares directly with FileInfo.Name.
        if (sLogFile != null)
        {
            var item = timeLogs[timeLogs.Count - 1];
            if (item.Value == sLogFile)
            {
                timeLogs.RemoveAt(timeLogs.Count - 1);
                if (timeLogs.Count == 0)
                    return;
            }
        }

        DateTime dtNow = System.DateTime.Now;
        var timeSpanThreshold = new TimeSpan(3, 0, 0, 0);

        int index = 0;
        foreach (KeyValuePair<DateTime, string> kvp in timeLogs)
        {
            // Stops at the first file that is recent and would leave fewer than 11 files counting
            // itself. With 15 recent files the loop stops at index 5 (15 - 5 = 10), so the 5
            // oldest are deleted; an old file is always deleted whatever the count.
            if ((dtNow - kvp.Key) < timeSpanThreshold && (timeLogs.Count - index) < 11)
                break;

            index++;
        }
        for (; index > 0; index --)
        {
            // Removing the head each time keeps index 0 pointing at the next oldest file.
            File.Delete(LogFolder + timeLogs[0].Value);
            timeLogs.RemoveAt(0);
        }
    }

    private static void ParseLine(string line)
    {
        int loc = 0;
        if ((loc = line.IndexOf(" add step:")) > 0)
        {
            steps.Add(line.Substring(loc + " add step:".Length));
            return;
        }
        if ((loc = line.IndexOf(" step :")) > 0)
        {
            int loc2 = line.IndexOf(" OK");
            if (loc2 > 0)
            {
                steps.Remove(line.Substring(loc + " step :".Length, loc2 - loc - 7));
            }
        }
    }

    private static void LogThreadRun()
    {
        string msg = "";

        while (true)
        {
            Thread.Sleep(1000);
            if (!mLogWriteBackground)
                continue;

            if (CoreUtility.IsAppQuiting)
                break;

            if (Monitor.TryEnter(m_MessageQueueLock, 10))
            {
                try
                {
                    // This continue leaves through the finally block, so the lock is still
                    // released.
                    if (MessageQueue.Count == 0)
                        continue;

                    msg = String.Join("\n", MessageQueue.ToArray());
                    MessageQueue.Clear();
                }
                finally
                {
                    Monitor.Exit(m_MessageQueueLock);
                }

                try
                {
                    AppendLog(msg + "\n");
                }
                catch (Exception)
                {
                    // Ending here falls through to clearing m_LogThread, which lets CheckLogThread
                    // start a new thread.
                    break; //退出
                }
            }
        }
        m_LogThread = null;
    }

    private static void AppendLog(string log)
    {
        // Gives up after about 11 failed attempts, 1 ms apart, and drops the text rather than
        // block. Any I/O exception inside is swallowed.
        int waitCount = 0;
        while (!Monitor.TryEnter(m_LogFileLock))
        {
            Thread.Sleep(1);
            if (++waitCount > 10)
                return;
        }
        try
        {
            File.AppendAllText(LogFolder + sLogFile, log, Encoding.UTF8);

            if (File.Exists(LogFolder + sLogFile))
            {
                var fileInfo = new FileInfo(LogFolder + sLogFile);
                if (fileInfo.Length > LogSplitSize)
                {
                    // The search for '_' starts at index 16, past the date separator.
                    // "lwsyYYYYMMDD_HHMMSS.log" has no later '_', so it becomes
                    // "lwsyYYYYMMDD_HHMMSS_1.log". The next split finds that '_' and turns 1 into
                    // 2: "..._HHMMSS_2.log".
                    int tokenStart = sLogFile.IndexOf('_', 16);
                    int tokenEnd = sLogFile.IndexOf('.');
                    if (tokenStart > 0 && tokenEnd > 0)
                        sLogFile = sLogFile.Substring(0, tokenStart + 1) + (int.Parse(sLogFile.Substring(tokenStart + 1, tokenEnd - tokenStart - 1)) + 1) + ".log";
                    else if (tokenEnd > 0)
                        sLogFile = sLogFile.Substring(0, tokenEnd) + "_1.log";
                }
            }
        }
        catch (Exception)
        {
        }
        finally
        {
            Monitor.Exit(m_LogFileLock);
        }
    }

    private static bool IsMainThread
    {
        get { return (MainThreadId != -1) && ( Thread.CurrentThread.ManagedThreadId == MainThreadId ); }
    }

    private static bool write(string message)
    {
        if (!mEnabled)
            return false;

        DateTime dtSB = System.DateTime.Now;
        if (sLogFile == null)
        {
            sLogFile = string.Format("lwsy{0:00}{1:00}{2:00}_{3:00}{4:00}{5:00}.log",dtSB.Year,dtSB.Month,dtSB.Day, dtSB.Hour, dtSB.Minute, dtSB.Second);
        }

        if (!mLogWriteBackground)
        {
            AppendLog(message);
            return true;
        }
        // If another thread holds the queue for more than 1 ms, the message is dropped and false
        // is returned.
        if (!Monitor.TryEnter(m_MessageQueueLock, 1))
            return false;
        try
        {
            MessageQueue.Add(message);
        }
        catch (Exception ex)
        {
            if (IsMainThread)
                Debug.LogException(ex);
            return false;
        }
        finally
        {
            Monitor.Exit(m_MessageQueueLock);
        }

        return true;
    }


    private static void UnityLogCallback(string condition, string stackTrace, LogType type)
    {
        write("Unity/" + type + "   : " + condition);
    }

    public static void AttachUnityDebugLog()
    {
        Application.logMessageReceived += UnityLogCallback;
    }

    public static bool Log(string message)
    {
        return write(message);
    }

    public static bool LogException(string message, Exception ex)
    {
        StringBuilder sb = new StringBuilder();
        sb.AppendLine(message);
        sb.AppendLine(ex.Message);
        sb.AppendLine(ex.StackTrace);
        return write(sb.ToString());
    }

    [NoToLuaAttribute]
    public static void UnityLog(string message)
    {
        if (!IsMainThread)
            return;

        var oriLogStackType = Application.GetStackTraceLogType(LogType.Log);
		Application.SetStackTraceLogType(LogType.Log, StackTraceLogType.None);
        UnityEngine.Debug.Log(message);

        Application.SetStackTraceLogType(LogType.Log, oriLogStackType);
    }

    [NoToLuaAttribute]
    public static void UnityDLog(string message)
    {
        if (isDebugBuild)
            UnityLog(message);
    }

    [NoToLuaAttribute]
    public static void UnityLogFormat(string message, params object[] args)
    {
        if (!IsMainThread)
            return;

        var oriLogStackType = Application.GetStackTraceLogType(LogType.Log);
		Application.SetStackTraceLogType(LogType.Log, StackTraceLogType.None);
        UnityEngine.Debug.LogFormat(message, args);

        Application.SetStackTraceLogType(LogType.Log, oriLogStackType);
    }

    [NoToLuaAttribute]
    public static void UnityDLogFormat(string message, params object[] args)
    {
        if (isDebugBuild)
            UnityLogFormat(message, args);
    }

    [NoToLuaAttribute]
    public static void GDebug(string fmt, params object[] args)
    {
        if (CurLevel > LogLevel.Debug)
            return;
        WriteLog(ToLogString(LogLevel.Debug, fmt, args), true, false);
    }
    [NoToLuaAttribute]
    public static void GInfo(string fmt, params object[] args)
    {
        if (CurLevel > LogLevel.Info)
            return;
        WriteLog(ToLogString(LogLevel.Info, fmt, args), true, false);
    }
    [NoToLuaAttribute]
    public static void GLog(string fmt, params object[] args)
    {
        if (CurLevel > LogLevel.Log)
            return;
        WriteLog(ToLogString(LogLevel.Log, fmt, args), true, false);
    }
    public static void GEmphasis(string fmt, params object[] args)
    {
        if (CurLevel > LogLevel.Emphasis)
            return;
        WriteLog(ToLogString(LogLevel.Emphasis, fmt, args), true, false);
    }
    [NoToLuaAttribute]
    public static void GWarning(string fmt, params object[] args)
    {
        if (CurLevel > LogLevel.Warning)
            return;
        WriteWarning(ToLogString(LogLevel.Warning, fmt, args), true, false);
    }
    [NoToLuaAttribute]
    public static void GError(string fmt, params object[] args)
    {
        if (CurLevel > LogLevel.Error)
            return;
        WriteError(ToLogString(LogLevel.Error, fmt, args), true, false);
    }
    [NoToLuaAttribute]
    public static void GException(Exception ex, string fmt, params object[] args)
    {
        if (CurLevel > LogLevel.Exception)
            return;
        WriteException(ToLogString(LogLevel.Exception, fmt, args), ex, true, false);
    }

    /// <summary>
    /// The plain-string overloads append msg unchanged, so braces need no escaping.
    /// </summary>
    public static void GInfo(string msg)
	{
        if (CurLevel > LogLevel.Info)
            return;
        WriteLog(ToLogString(LogLevel.Info, msg), true, false);
	}
	public static void GDebug(string msg)
	{
        if (CurLevel > LogLevel.Debug)
            return;
        WriteLog(ToLogString(LogLevel.Debug, msg), true, false);
	}
	public static void GLog (string msg)
	{
        if (CurLevel > LogLevel.Log)
            return;
        WriteLog(ToLogString(LogLevel.Log, msg), true, false);
	}
    public static void GEmphasis(string msg)
    {
        if (CurLevel <= LogLevel.Emphasis)
            WriteLog(ToLogString(LogLevel.Emphasis, msg), true, false);
    }
    public static void GWarning (string msg)
	{
        if (CurLevel <= LogLevel.Warning)
            WriteWarning(ToLogString(LogLevel.Warning, msg), true, false);
	}
	public static void GError (string msg)
	{
        if (CurLevel <= LogLevel.Error)
            WriteError(ToLogString(LogLevel.Error, msg), true, false);
	}

    public static void GException(Exception ex, string msg)
    {
        if (CurLevel <= LogLevel.Exception)
            WriteException(ToLogString(LogLevel.Exception, msg), ex, true, false);
    }

    public static void DDebug(string msg)
	{
        if (CurLevel <= LogLevel.Debug && isDebugBuild)
            WriteLog(ToLogString(LogLevel.Debug, msg), false, false);
	}
	public static void DInfo (string msg)
	{
        if (CurLevel <= LogLevel.Info && isDebugBuild)
            WriteLog(ToLogString(LogLevel.Info, msg), false, false);
	}
	public static void DLog(string msg)
	{
        if (CurLevel <= LogLevel.Log && isDebugBuild)
            WriteLog(ToLogString(LogLevel.Log, msg), false, false);
	}
    public static void DEmphasis(string msg)
    {
        if (CurLevel <= LogLevel.Emphasis && isDebugBuild)
            WriteLog(ToLogString(LogLevel.Emphasis, msg), false, false);
    }
    public static void DWarning (string msg)
	{
        if (CurLevel <= LogLevel.Warning && isDebugBuild)
            WriteWarning(ToLogString(LogLevel.Warning, msg), false, false);
	}
	public static void DError (string msg)
	{
        if (CurLevel <= LogLevel.Error && isDebugBuild)
            WriteError(ToLogString(LogLevel.Error, msg), false, false);
	}

    public static void DException (Exception ex, string msg)
    {
        if (CurLevel <= LogLevel.Exception && isDebugBuild)
            WriteException(ToLogString(LogLevel.Exception, msg), ex, false, false);
    }
    [NoToLuaAttribute]
    public static void DDebug(string msg, params object[] args)
    {
        if (CurLevel <= LogLevel.Debug && isDebugBuild)
            WriteLog(ToLogString(LogLevel.Debug, msg, args), false, false);
    }
    [NoToLuaAttribute]
    public static void DInfo(string msg, params object[] args)
    {
        if (CurLevel <= LogLevel.Info && isDebugBuild)
            WriteLog(ToLogString(LogLevel.Info, msg, args), false, false);
    }
    [NoToLuaAttribute]
    public static void DLog(string msg, params object[] args)
    {
        if (CurLevel <= LogLevel.Log && isDebugBuild)
            WriteLog(ToLogString(LogLevel.Log, msg, args), false, false);
    }
    [NoToLuaAttribute]
    public static void DEmphasis(string msg, params object[] args)
    {
        if (CurLevel <= LogLevel.Emphasis && isDebugBuild)
            WriteLog(ToLogString(LogLevel.Emphasis, msg, args), false, false);
    }
    [NoToLuaAttribute]
    public static void DWarning(string msg, params object[] args)
    {
        if (CurLevel <= LogLevel.Warning && isDebugBuild)
            WriteWarning(ToLogString(LogLevel.Warning, msg, args), false, false);
    }
    [NoToLuaAttribute]
    public static void DError(string msg, params object[] args)
    {
        if (CurLevel <= LogLevel.Error && isDebugBuild)
            WriteError(ToLogString(LogLevel.Error, msg, args), false, false);
    }
    [NoToLuaAttribute]
    public static void DException(Exception ex, string msg, params object[] args)
    {
        if (CurLevel <= LogLevel.Exception && isDebugBuild)
            WriteException(ToLogString(LogLevel.Exception, msg, args), ex, false, false);
    }

    public static void SDebug(string msg)
	{
        if (CurLevel <= LogLevel.Debug)
            WriteLog(ToLogString(LogLevel.Debug, msg), true, true);
	}
	public static void SInfo (string msg)
	{
        if (CurLevel <= LogLevel.Info)
            WriteLog(ToLogString(LogLevel.Info, msg), true, true);
	}
	public static void SLog(string msg)
	{
        if (CurLevel <= LogLevel.Log)
            WriteLog(ToLogString(LogLevel.Log, msg), true, true);
	}
    public static void SEmphasis(string msg)
    {
        if (CurLevel <= LogLevel.Emphasis)
            WriteLog(ToLogString(LogLevel.Emphasis, msg), true, true);
    }
    public static void SWarning (string msg)
	{
        if (CurLevel <= LogLevel.Warning)
            WriteWarning(ToLogString(LogLevel.Warning, msg), true, true);
	}
	public static void SError (string msg)
	{
        if (CurLevel <= LogLevel.Error)
            WriteError(ToLogString(LogLevel.Error, msg), true, true);
	}

    public static void SException (Exception ex, string msg)
    {
        if (CurLevel <= LogLevel.Exception)
            WriteException(ToLogString(LogLevel.Exception, msg), ex, true, true);
    }

    [NoToLuaAttribute]
    public static void SDebug(string msg, params object[] args)
    {
        if (CurLevel <= LogLevel.Debug)
            WriteLog(ToLogString(LogLevel.Debug, msg, args), true, true);
    }
    [NoToLuaAttribute]
    public static void SInfo(string msg, params object[] args)
    {
        if (CurLevel <= LogLevel.Info)
            WriteLog(ToLogString(LogLevel.Info, msg, args), true, true);
    }
    [NoToLuaAttribute]
    public static void SLog(string msg, params object[] args)
    {
        if (CurLevel <= LogLevel.Log)
            WriteLog(ToLogString(LogLevel.Log, msg, args), true, true);
    }
    [NoToLuaAttribute]
    public static void SEmphasis(string msg, params object[] args)
    {
        if (CurLevel <= LogLevel.Emphasis)
            WriteLog(ToLogString(LogLevel.Emphasis, msg, args), true, true);
    }
    [NoToLuaAttribute]
    public static void SWarning(string msg, params object[] args)
    {
        if (CurLevel <= LogLevel.Warning)
            WriteWarning(ToLogString(LogLevel.Warning, msg, args), true, true);
    }
    [NoToLuaAttribute]
    public static void SError(string msg, params object[] args)
    {
        if (CurLevel <= LogLevel.Error)
            WriteError(ToLogString(LogLevel.Error, msg, args), true, true);
    }
    [NoToLuaAttribute]
    public static void SException(Exception ex, string msg, params object[] args)
    {
        if (CurLevel <= LogLevel.Exception)
            WriteException(ToLogString(LogLevel.Exception, msg, args), ex, true, true);
    }

    private static void WriteLog(string msg, bool toFile, bool withStack)
	{
		if (IsMainThread)
        {
			if (withStack)
			{
				// BuildStack(3, 0) skips three frames beyond its own.
				Debug.Log(msg + "\n" + BuildStack(3, 0));
			}
			else
			{
				Debug.Log(msg);
			}
		}
        if (toFile)
        {
            write(msg);
        }
    }
    private static void WriteWarning (string msg, bool toFile, bool withStack)
	{
		if (IsMainThread)
        {
			if (withStack)
			{
				Debug.LogWarning(msg + "\n" + BuildStack(3, 0));
			}
			else
			{
				Debug.LogWarning(msg);
			}
		}
        if (toFile)
        {
            write(msg);
        }
    }

    public static string BuildStack(int skipC, int skipLua)
    {
        StackTrace traceMe = new StackTrace(skipC+1, true);

        LuaState ls = null;

        int start_level = skipLua;

        // Maximum capacity is 65536 characters; growing past it makes Append throw
        // ArgumentOutOfRangeException.
        StringBuilder sb = new StringBuilder(256, 256 * 256);
        for (int i = 0; i < traceMe.FrameCount; i++)
        {
            //以当前的执行堆栈行从下往上打印堆栈
            //打印每个堆栈时先打印这个出错行所属的C#(因Stack Clip问题转为支持得有限)
            //再打印lua中调用此C#之前的执行堆栈(可能是自己调用，可能是其他lua代码间接执行导致调用C#代码而又出错)
            StackFrame frame = traceMe.GetFrame(i);
            MethodBase method = frame.GetMethod();
            var isPCall = method.Name == "lua_pcall" && method.DeclaringType == typeof(LuaDLL) && (method.Attributes & MethodAttributes.Static) != 0;
            if (isPCall)
            {
                if (ls == null)
                    ls = LuaHelper.GetLuaState();
                if (ls == null)
                    continue;

                Lua_Debug ar = new Lua_Debug();
                IntPtr L = ls.nativePointer;
                // Advances past levels until the first one that runs a Lua function with a known
                // source.
                while (LuaDLL.lua_getstack(L, start_level, ref ar) != 0)
                {
                    LuaDLL.lua_getinfo(L, "Sln", ref ar);
                    if (!string.IsNullOrEmpty(ar.source))
                    {
                        if (ar.what == "Lua")
                        {
                            break;
                        }
                    }
                    start_level++;
                }

                // Appends consecutive Lua levels and stops at the first one that is not a Lua
                // function.
                while (LuaDLL.lua_getstack(L, start_level, ref ar) != 0)
                {
                    LuaDLL.lua_getinfo(L, "Sln", ref ar);
                    if (!string.IsNullOrEmpty(ar.source))
                    {
                        if (ar.what == "Lua")
                        {
                            sb.Append(ar.short_src);
                            // A chunk name such as "main" gets ".lua" added, giving
                            // "main.lua(12)".
                            if (!ar.short_src.EndsWith(".lua"))
                            {
                                sb.Append(".lua");
                            }
                            sb.Append('(');
                            sb.Append(ar.currentline);
                            sb.Append(")\n");
                            start_level++;
                            continue;
                        }
                    }
                    break;
                }
            }
            else
            {
                // GetFileName is null when no symbol information is available, and the line number
                // is then 0.
                sb.Append(frame.GetFileName());
                sb.Append('(');
                sb.Append(frame.GetFileLineNumber());
                sb.Append(") ");
                sb.Append(method);
                sb.Append('\n');
            }
        }

        return sb.ToString();
    }


    private static void WriteError (string msg, bool toFile, bool withStack)
	{
		if (IsMainThread)
        {
			if (withStack)
			{
				Debug.LogError(msg + "\n" + BuildStack(3, 0));
			}
			else
			{
				Debug.LogError(msg);
			}
		}
        if (toFile)
        {
            write(msg);
        }
    }
    private static void WriteException (string msg, Exception ex, bool toFile, bool withStack)
    {
        if (IsMainThread)
        {
            Debug.LogError(msg);
            Debug.LogException(ex);
        }
        if (toFile)
        {
            LogException(msg, ex);
        }
    }

    private static string ToLogString(LogLevel lv, string fmt, params object[] args)
    {
        StringBuilder sb = new StringBuilder(255, 64 * 1024 - 1);
		sb.Append(System.DateTime.Now.ToString("HH:mm:ss fff")); sb.Append(' ');
		sb.Append(ToChar(lv)); sb.Append(' ');
		sb.AppendFormat(fmt, args);
		return sb.ToString();
    }

    private static string ToLogString(LogLevel lv, string msg)
	{
		StringBuilder sb = new StringBuilder(255, 64 * 1024);
		sb.Append(System.DateTime.Now.ToString("HH:mm:ss fff")); sb.Append(' ');
		sb.Append(ToChar(lv)); sb.Append(' ');
		sb.Append(msg);
		return sb.ToString();
	}

	private static char ToChar(LogLevel lv)
	{
		switch( lv )
		{
			case LogLevel.Debug:return 'D';
			case LogLevel.Info:	return 'I';
			case LogLevel.Log:	return 'L';
            case LogLevel.Emphasis: return 'M';
            case LogLevel.Warning: return 'W';
			case LogLevel.Error:return 'E';
            case LogLevel.Exception: return 'X';
        }
		return '?';
	}

    private static string ToColor(LogLevel lv)
    {
        int level = (int)lv;
        if (level >= LogColors.Length)
            return "black";
        return LogColors[level];
    }


    public static void SetLogLevel(int level)
	{
        CurLevel = (LogLevel)level;
	}

    //发送log到指定邮箱
    //@param
    //      to: 接收邮件的地址
    //      subject: 邮件标题
    //      msgBody: 邮箱正文
    public static void SendMail(string to, string subject, string msgBody, string[] attachments)
    {
        MailMessage mail = new MailMessage();

        mail.From = new MailAddress(MailFrom, "Example Studio");

        // An empty recipient sends the report to the sender address.
        if (string.IsNullOrEmpty(to))
            to = MailFrom;
        mail.To.Add(to);
        
        if (string.IsNullOrEmpty(subject))
            subject = string.Format("LWSYReport[{0}]", Application.version);

        mail.Subject = subject;
        mail.SubjectEncoding = Encoding.UTF8;

        mail.Body = msgBody;
        mail.BodyEncoding = Encoding.UTF8;

        if (attachments != null && attachments.Length>0)
        {
            // Attachment opens each path right away; a missing file throws here, outside the try
            // below, so the exception reaches the caller.
            for(int i = 0;i<attachments.Length;i++)
                mail.Attachments.Add(new Attachment(attachments[i]));
        }
        //邮箱验证

        try
        {
            var SmtpServer = new SmtpClient();
            SmtpServer.DeliveryMethod = SmtpDeliveryMethod.Network;
            SmtpServer.Host = SmtpHost; //发件参数配置
            SmtpServer.Port = SmtpPort;

            SmtpServer.UseDefaultCredentials = false;
            SmtpServer.Credentials = new NetworkCredential(MailFrom, MailPwd);

            SmtpServer.EnableSsl = true;
            SendCompletedEventHandler handler = (System.Object sender, System.ComponentModel.AsyncCompletedEventArgs e) =>
            {
                // The message and its attachment streams are released only when the send
                // completes.
                mail.Dispose();
            };
            SmtpServer.SendCompleted += handler;
            // SendAsync returns at once; failures after this point show up only in the completion
            // event's arguments and are not caught below.
            SmtpServer.SendAsync(mail,null);
        }
        catch (Exception ex)
        {
            Debug.LogException(ex);
        }
    }

    public static bool SendMail_Native(string to, string subject, string msgBody, string[] attachments)
    {
        Thread sendMailThread = new Thread(RunSendMail);
        sendMailThread.Priority = System.Threading.ThreadPriority.Normal;
        sendMailThread.IsBackground = true;
        sendMailThread.Start(new SendMailContext(to, subject, msgBody, attachments));
        return true;
    }

    /// <summary>
    /// The native call takes raw UTF-8 C strings, so each string is encoded with its terminating
    /// '\0' and copied into unmanaged memory. The buffers are freed after calrivio_send_mail returns,
    /// since the call is synchronous on this thread.
    /// </summary>
    private static void RunSendMail(object param)
    {
        var param2 = param as SendMailContext;
        byte[] sBuf;
        sBuf = Encoding.UTF8.GetBytes(param2.subject + '\0');
        IntPtr subject = Marshal.AllocHGlobal(sBuf.Length);
        Marshal.Copy(sBuf, 0, subject, sBuf.Length);

        sBuf = Encoding.UTF8.GetBytes(param2.msgBody + '\0');
        IntPtr msgBody = Marshal.AllocHGlobal(sBuf.Length);
        Marshal.Copy(sBuf, 0, msgBody, sBuf.Length);

        // attachments must be non-null here; an empty array passes a count of 0.
        IntPtr[] attachments = new IntPtr[param2.attachments.Length];
        for (int i = 0; i < attachments.Length; i++)
        {
            sBuf = Encoding.UTF8.GetBytes(param2.attachments[i] + '\0');
            attachments[i] = Marshal.AllocHGlobal(sBuf.Length);
            Marshal.Copy(sBuf, 0, attachments[i], sBuf.Length);
        }
        int result = calrivio_send_mail(SmtpHost, SmtpPort, MailFrom, MailPwd, param2.send_to, subject, msgBody
           , attachments, attachments.Length);

        // Every unmanaged buffer is freed right after the native call returns.
        Marshal.FreeHGlobal(subject);
        Marshal.FreeHGlobal(msgBody);

        foreach (var attach in attachments)
        {
            Marshal.FreeHGlobal(attach);
        }

        // A return of 0 counts as success; any other value is logged as an error code.
        if (result == 0)
            GLog("发送邮件成功");
        else
            GError("发送邮件失败，错误码是 {0}", result);
    }
}
