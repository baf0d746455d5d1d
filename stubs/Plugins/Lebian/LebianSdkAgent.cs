// Stand-in for the Lebian update SDK's lbsdk.LebianSdkAgent (an Android in-app update service):
// no update service runs here, so it always answers that the installed version is current.
using System;

namespace lbsdk
{
    public static class LebianSdkAgent
    {
        /// <summary>queryUpdate's answer for "no update": above 1 and not above 2.</summary>
        const int NoUpdate = 2;

        public static bool afterUpdate() { return false; }
        public static void queryUpdate(Action<int> callback, string reason) { callback(NoUpdate); }
        public static bool beginDownload() { return false; }
        public static bool twiceloadIsFinish() { return true; }
    }
}
