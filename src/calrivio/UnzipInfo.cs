/*
 * Runs one unpack request in Start through CoreUtility.BeginUnpackage and marks itself complete at
 * once. It records "failed" for a false result or the exception message if one is thrown.
 * Completed then passes the entry name and that error, which is null on success, to the callback.
 */
using System;
using UnityEngine;

namespace calrivio
{
	public class UnzipInfo : Task
	{
		public string zip;
		public string entry;
		public string dest;
		private string errorMsg;
		private bool  isCompleted;
		public Action<string, string> callback;
		public override void Completed()
		{
			if (callback == null)
				return;
			try {
				callback(entry, errorMsg);
			}
			catch (Exception e) {
				calrivioLogUtil.GException(e, e.Message);
			}
		}

		public override void Start()
		{
			try {
				if (!CoreUtility.BeginUnpackage(zip, entry, dest))
					errorMsg = "failed";
				isCompleted = true;
			}
			catch (Exception e) {
				calrivioLogUtil.GException(e, e.Message);
				errorMsg    = e.Message;
				isCompleted = true;
			}
		}

		public override bool IsCompleted()
		{
			return isCompleted;
		}

		public override int GetDownSize()
		{
			return 0;
		}
		public override void Update()
		{}
		public override void Done()
		{}
	}
}
