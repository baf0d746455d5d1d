/*
 * Declares the voice SDK's callback delegate types, with the error callback at top level and the
 * offline-message and real-time-room callbacks nested in their own classes.
 */
namespace calrivio
{
    /// <summary>
    /// The voice SDK wrapper's callback types: errors, recorded voice messages (OffLineVoice) and
    /// real-time voice rooms (RealTimeVoice).
    /// </summary>
    public class gcloud_voice_sdk
    {
        public delegate void OnError(int code, string message);

        public class OffLineVoice
        {
            /// <summary>
            /// Each offline callback starts with an ok flag, followed by the paths, file IDs or
            /// text its result carries.
            /// </summary>
            public delegate void OnApplyMessageKeyComplete(bool ok, string message);
            public delegate void OnUploadReccordFileComplete(bool ok, string filePath, string fileID);
            public delegate void OnDownloadRecordFileComplete(bool ok, string filePath, string fileID);
            public delegate void OnPlayRecordFileComplete(bool ok, string filePath);
            public delegate void OnSpeechToText(bool ok, string fileID, string result);
        }

        public class RealTimeVoice
        {
            /// <summary>
            /// The join and quit callbacks share one signature: ok flag, room name and member ID.
            /// </summary>
            public delegate void OnJoinRoomComplete(bool ok, string roomName, int memberID);
            public delegate void OnQuitRoomComplete(bool ok, string roomName, int memberID);
            public delegate void OnMemberVoice(int[] members, int count);
        }
    }
}
