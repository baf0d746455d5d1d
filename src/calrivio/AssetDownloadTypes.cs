/*
 * Declares the data the downloader passes around: the completion callback, a URL with its attempt
 * count, a queued file request, an entry from the server file list, and the live state of one HTTP
 * transfer.
 */
using UnityEngine;

namespace calrivio
{
    // 回调void (path,是否成功)
    public delegate void DownloadCallback(string path, bool success);

    // 下载的资源不能被重名
    public struct DownloadUri
    {
        public string url;
        /// <summary>
        /// Attempts made on this URL. RestartDownload skips the URL once this reaches the file's
        /// TryCount.
        /// </summary>
        public int count;

        public DownloadUri(string uri)
        {
            url = uri;
            count = 0;
        }
    }

    // 下载文件
    // 1.Url可以是多个,也可以是完整路径
    // 2.Url如果找到ftp头,就后台下载; 反正走UnityWebRequest
    // 3.PathName要求完整路径,并且对应下载时是完整的写入和备份
    // 4.平台路径由使用方自行处理
    public class DownloadFile
    {
        // 下载地址列表,包括多个下载地址，和平台信息
        public DownloadUri[] Urls = null;
        // 下载地址对应的本地路径名
        public string PathName = null;
        // 文件的Hash校验值
        public string hash = null;
        // 文件的CrashCode校验值
        public string zhash = null;
        // 下载文件回调
        public DownloadCallback cbFinished = null;
        // 下载优先级
        public int Priority = 0;
        // 下载文件尝试次数(0时不尝试下载)
        public int TryCount = 0;
        // 本次下载的文件是否为压缩包格式
        public bool Ziped = false;
        // 下载是否成功
        public bool Result = false;
        // 是否下载过
        public bool Downloaded = false;
    }

    // 远端文件
    public class RemoteFile
    {
        public string path;
        public int pid;
        public int version;
        public int size;
        public int priority;
        public string hash;
        public string pos;
        public string target;
        public string zip;
        public string zsize;
        public string zhash;
    }

    // 下载的上下文
    public class DownloadContext
    {
        public eDownloadStatus status;
        public DownloadFile file;
        public System.Net.HttpWebRequest request;
        public System.Net.HttpWebResponse response;
        public System.IO.Stream reader;
        public System.IO.Stream writer;
        public System.DateTime prevTime;
        /// <summary>
        /// Bytes written so far. It is compared against the response's ContentLength to detect
        /// completion.
        /// </summary>
        public uint downloded;
        /// <summary>
        /// Throttle in bytes per second. A value of zero or less means no throttle.
        /// </summary>
        public float speed;
    }
}
