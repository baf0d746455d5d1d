/*
 * Streams one HTTP download into a file in chunks. Start opens the request, the response stream
 * and the output file; Update copies one buffer per call; Done closes the handles. Any exception
 * ends the task and stores its message in error, which Completed passes to the callback along with
 * the URL.
 */
using System;
using System.IO;
using System.Net;
using UnityEngine;

namespace calrivio
{
	public class DownloadInfo : Task
	{
		public string url;
		public string path;

		public HttpWebRequest    request;
		public HttpWebResponse   response;
		public Stream            reader;
		public Stream            writer;
		public Action<string, string> callback;

		public string error;

		public long downSize;
		public byte[] buff;
		public bool   completed;

		public override void Completed()
		{
			if (callback == null)
				return;
			try {
				callback(url, error);
			}
			catch (Exception e) {
				calrivioLogUtil.GException(e, e.Message);
			}
		}

		public override void Start()
		{
			calrivioLogUtil.GLog("Start download : {0}", url);
			try {
				completed = false;
				downSize  = 0;
				// An 8192-byte buffer, so each Update call moves at most that many bytes.
				buff      = new byte[2 * 1024 * 4];

				request = WebRequest.Create(url) as HttpWebRequest;
				if (request != null)
				{
					response = request.GetResponse() as HttpWebResponse;
					if (response != null)
					{
						reader = response.GetResponseStream();
					}
				}

				calrivioLogUtil.GLog("Download To:{0}", path);
				string dir = Path.GetDirectoryName(path);
				if (!Directory.Exists(dir))
				{
					Directory.CreateDirectory(dir);
				}
				writer = new FileStream(path, FileMode.Create);
			}
			catch (Exception e) {
				error     = e.Message;
				completed = true;
			}
		}
		public override void Update()
		{
			try {
				int size = reader.Read(buff, 0, buff.Length);
				if (size > 0)
				{
					writer.Write(buff, 0, size);
					downSize += (uint)size;
				}
				else
				{
					// A zero-byte read means the stream has ended. If the server sent a length
					// (ContentLength is -1 when it is unknown) and fewer bytes arrived, the task
					// still completes but reports an error.
					if (response.ContentLength >= 0 && downSize < response.ContentLength)
						error = "Connection closed before download finished";
					completed = true;
				}

				// This ends a download of known length without waiting for a zero-byte read. For
				// 10000 bytes, reads of 8192 and then 1808 finish it on the second call.
				if (response.ContentLength >= 0 && downSize >= response.ContentLength)
					completed = true;
			}
			catch (Exception e) {
				error     = e.Message;
				completed = true;
			}
		}
		public override void Done()
		{
			if (writer != null)
			{
				writer.Close();
				writer = null;
			}
			if (reader != null)
			{
				reader.Close();
				reader = null;
			}
			if (response != null)
			{
				response.Close();
				response = null;
			}
			request = null;
		}

		/// <summary>
		/// A handle that a failed Start left null, or that Done cleared, also counts as complete,
		/// so the worker removes the task.
		/// </summary>
		public override bool IsCompleted()
		{
			return request == null || 
				response == null || 
				writer == null || 
				reader == null ||
				completed;
		}

		/// <summary>
		/// This returns 0 once Done has cleared the handles, so the size must be read before Done
		/// is called.
		/// </summary>
		public override int GetDownSize()
		{
			if(request == null || response == null || writer == null || reader == null)
				return 0;
			return (int)downSize;
		}
	}
}
