/*
 * Exercises calrivioLogUtil: the one-letter mark written for each level, filtering by the current
 * level, and rolling over to a numbered file past the split size. It also covers how GetLogFiles
 * picks and orders files, and how SendMail_Native hands a mail to a local SMTP receiver.
 * calrivioLogUtil's folder, level and background flag are static. Each test therefore points
 * LogFolder at a fresh folder and puts the level and flag back to Log and background writing when
 * it is done.
 */
using System;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Threading;
using Xunit;

[Collection("Engine")]
public class LoggingTests
{
    static string LogDir(string root)
    {
        // The trailing slash is kept because the folder is stored as a prefix.
        string dir = Path.Combine(root, "Logs") + "/";
        Directory.CreateDirectory(dir);
        calrivioLogUtil.LogFolder = dir;
        return dir;
    }

    static string WaitForText(string dir, string text)
    {
        // Background writes land later; this polls up to 50 times, 100 ms apart, about five
        // seconds in all.
        for (int i = 0; i < 50; i++)
        {
            foreach (string f in Directory.GetFiles(dir))
            {
                string all = File.ReadAllText(f);
                if (all.Contains(text)) return all;
            }
            Thread.Sleep(100);
        }
        // An empty result makes the following Contains asserts fail instead of hanging.
        return "";
    }

    [Fact]
    public void EachLevelReachesTheLogFileThroughTheLogThreadWithItsMark()
    {
        string dir = LogDir(EngineCollection.Fresh());
        calrivioLogUtil.logWriteBackground = true;
        calrivioLogUtil.SetLogLevel((int)LogLevel.Debug);
        // Background writing and the Debug level are set before CheckLogThread, so every level
        // below is written through the thread.
        calrivioLogUtil.CheckLogThread();

        calrivioLogUtil.GDebug("lvl-debug");
        calrivioLogUtil.GInfo("lvl-info");
        calrivioLogUtil.GLog("lvl-log");
        calrivioLogUtil.GEmphasis("lvl-emphasis");
        calrivioLogUtil.GWarning("lvl-warning");
        calrivioLogUtil.GError("lvl-error");
        calrivioLogUtil.GException(new InvalidOperationException("boom"), "lvl-exception");

        string text = WaitForText(dir, "lvl-exception");
        Assert.Contains(" D lvl-debug", text);
        Assert.Contains(" I lvl-info", text);
        Assert.Contains(" L lvl-log", text);
        Assert.Contains(" M lvl-emphasis", text);
        Assert.Contains(" W lvl-warning", text);
        Assert.Contains(" E lvl-error", text);
        Assert.Contains(" X lvl-exception", text);
        // Log is restored so later tests see the usual level.
        calrivioLogUtil.SetLogLevel((int)LogLevel.Log);
    }

    [Fact]
    public void LevelBelowTheCurrentOneIsNotWritten()
    {
        string dir = LogDir(EngineCollection.Fresh());
        // Writing in the foreground makes the file complete as soon as GLog returns, so no waiting
        // is needed.
        calrivioLogUtil.logWriteBackground = false;
        calrivioLogUtil.SetLogLevel((int)LogLevel.Warning);
        calrivioLogUtil.GLog("quiet-line");
        calrivioLogUtil.GWarning("loud-line");
        // Level and flag are restored before the asserts so a failure leaves no changed state
        // behind.
        calrivioLogUtil.SetLogLevel((int)LogLevel.Log);
        calrivioLogUtil.logWriteBackground = true;

        string text = string.Concat(Directory.GetFiles(dir).Select(File.ReadAllText));
        Assert.Contains("loud-line", text);
        Assert.DoesNotContain("quiet-line", text);
    }

    [Fact]
    public void FilePastTheSplitSizeMovesWritingToTheNextNumberedFile()
    {
        string dir = LogDir(EngineCollection.Fresh());
        calrivioLogUtil.logWriteBackground = false;
        calrivioLogUtil.Log("first");
        string first = Directory.GetFiles(dir).Single();
        // Padding the file with 10 MiB pushes it past the split size without logging that much.
        File.AppendAllText(first, new string('x', 10 * 1024 * 1024));
        // This line still goes to the first file, and the next one goes to the new file, so the
        // size check falls between them.
        calrivioLogUtil.Log("still-first");
        calrivioLogUtil.Log("after-split");
        calrivioLogUtil.logWriteBackground = true;

        string name = Path.GetFileNameWithoutExtension(first);
        // Names longer than 19 characters already end in _N, which is bumped to _N+1; a shorter
        // name gets _1 appended.
        string next = Path.Combine(dir, (name.Length > 19 ? name.Substring(0, name.LastIndexOf('_')) : name) + "_" + (name.Length > 19 ? int.Parse(name.Substring(name.LastIndexOf('_') + 1)) + 1 : 1) + ".log");
        Assert.Contains("still-first", File.ReadAllText(first));
        Assert.True(File.Exists(next), next);
        Assert.Contains("after-split", File.ReadAllText(next));
    }

    [Fact]
    public void GetLogFilesGivesTheNewestFirst()
    {
        string dir = LogDir(EngineCollection.Fresh());
        var now = DateTime.Now;
        string[] names = { "lwsy20260101_100000.log", "lwsy20260102_100000.log", "lwsy20260103_100000.log", "Client20260101_1.html", "Client20260102_1.html", "other.txt" };
        for (int i = 0; i < names.Length; i++)
        {
            string p = Path.Combine(dir, names[i]);
            File.WriteAllText(p, names[i]);
            // The times come out as -10, -9 and -8 minutes for the three .log files, -9.5 and -8.5
            // for the two .html files, and -7.5 for other.txt.
            File.SetLastWriteTime(p, now.AddMinutes(i % 3 - 10 + (i >= 3 ? 0.5 : 0)));
        }

        string[] files = calrivioLogUtil.GetLogFiles(2).Select(Path.GetFileName).ToArray();

        // With a count of 2 the two newest .log and two newest .html files are expected, and
        // other.txt is left out though it is the newest. At each rank the .html file comes before
        // the .log file.
        Assert.Equal(new[] { "Client20260102_1.html", "lwsy20260103_100000.log", "Client20260101_1.html", "lwsy20260102_100000.log" }, files);
    }

    [Fact]
    public void SendMailNativeHandsTheMailToTheSmtpReceiver()
    {
        string root = EngineCollection.Fresh();
        string box = Path.Combine(root, "mailbox");
        // aiosmtpd's Mailbox handler stores each mail it receives as a file in a maildir under
        // box, listening on port 25 of the loopback address.
        var receiver = Process.Start(new ProcessStartInfo("/usr/bin/python3", "-m aiosmtpd -n -l 127.0.0.1:25 -c aiosmtpd.handlers.Mailbox " + box) { UseShellExecute = false });
        try
        {
            string attachment = Path.Combine(root, "report.txt");
            File.WriteAllText(attachment, "attached-log-text");
            // This pause gives the receiver time to start listening before the mail is sent.
            Thread.Sleep(1500);

            Assert.True(calrivioLogUtil.SendMail_Native("dev@studio.example", "bug report", "mail-body-text", new[] { attachment }));

            string mail = null;
            // The mail is polled in the maildir's new folder for up to about ten seconds.
            for (int i = 0; i < 100 && mail == null; i++)
            {
                Thread.Sleep(100);
                string newDir = Path.Combine(box, "new");
                if (Directory.Exists(newDir)) mail = Directory.GetFiles(newDir).Select(File.ReadAllText).FirstOrDefault();
            }
            Assert.NotNull(mail);
            Assert.Contains("Subject: bug report", mail);
            Assert.Contains("mail-body-text", mail);
            // MIME carries the attachment as base64, so the encoded text is searched for.
            Assert.Contains(Convert.ToBase64String(System.Text.Encoding.UTF8.GetBytes("attached-log-text")), mail);
        }
        finally
        {
            // The receiver is killed even when an assert fails, so port 25 is free for the next
            // run.
            receiver.Kill();
            receiver.WaitForExit();
        }
    }
}
