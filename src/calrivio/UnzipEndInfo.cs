/*
 * Queue marker that ends the unpack session for one zip. All its work happens in Start, which
 * marks the task complete even when the call throws. It reports no bytes and has no callback.
 */
using System;
using UnityEngine;

namespace calrivio
{
	public class UnzipEndInfo : Task
	{
		public  string zip;
		private bool   completed;
		public override bool IsCompleted()
		{
			return completed;
		}

		public override int GetDownSize()
		{
			return 0;
		}

		public override void Start()
		{
			try {
				CoreUtility.EndUnpackage(zip);
			}
			catch (Exception) {
				calrivioLogUtil.GError("End unpackage failed.");
			}

			completed = true;
		}
		public override void Completed()
		{}
		public override void Done()
		{}
		public override void Update()
		{}
	}
}
