/*
 * Keeps one shared registry of story tracks keyed by ID, plus the track and node being edited;
 * deleting the current track also clears both selections, so they never point at a removed track.
 */
using System.Collections.Generic;

namespace BRIDETOR
{
    /// <summary>
    /// 剧情曲线管理: the story tracks by id, the track and node being edited, and the type new
    /// segments get.
    /// </summary>
    public class PlayStoryCurveManager
    {
        private static PlayStoryCurveManager instance;
        private readonly Dictionary<int, PlayStoryCurveTrack> tracks = new Dictionary<int, PlayStoryCurveTrack>();

        public static PlayStoryCurveManager inst
        {
            // Created on first access and reused afterwards, so every caller shares the same
            // tracks and selection.
            get { return instance ?? (instance = new PlayStoryCurveManager()); }
        }

        public PlayStoryCurveTrack CurrentTrack { get; set; }
        public CurveNode CurrentNode { get; set; }
        public PlayStoryCurveTrackType DefNewCurveType { get; set; }

        public PlayStoryCurveTrack GetTrackByID(int id)
        {
            PlayStoryCurveTrack track;
            return tracks.TryGetValue(id, out track) ? track : null;
        }

        public void AddTrack(PlayStoryCurveTrack track)
        {
            // A track whose ID is already registered replaces the earlier one instead of throwing.
            tracks[track.ID] = track;
        }

        public void DeleteTrackByID(int id)
        {
            PlayStoryCurveTrack track = GetTrackByID(id);
            tracks.Remove(id);
            if (track != null && track == CurrentTrack)
            {
                CurrentTrack = null;
                CurrentNode = null;
            }
        }
    }
}
