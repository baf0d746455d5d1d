// Stand-in for Cinema Director's CinemaDirector.Cutscene (a third-party plug-in): a timeline of
// Duration seconds that plays on the frame loop, can be skipped when IsSkippable, and raises
// CutsceneFinished at its end. Its tracks and actors are not rebuilt; actor bindings (name ->
// entity id) are kept for the game to read.
using System;
using System.Collections.Generic;
using UnityEngine;

namespace CinemaDirector
{
    public class Cutscene : MonoBehaviour
    {
        public enum CutsceneState { Inactive, Playing, Paused }

        public float Duration = 10f;
        public bool IsSkippable = true;

        public CutsceneState State { get; private set; }
        public float RunningTime { get; private set; }
        public bool IsOptimized { get; private set; }
        public readonly Dictionary<string, long> AgentTargets = new Dictionary<string, long>();

        public event EventHandler CutsceneFinished;

        /// <summary>Prepares the cutscene so that playing it later does not stall.</summary>
        public void Optimize() { IsOptimized = true; }

        public void Play()
        {
            if (State == CutsceneState.Playing) return;
            if (State == CutsceneState.Inactive) RunningTime = 0f;
            State = CutsceneState.Playing;
        }

        /// <summary>Jumps to the end (when skippable) and finishes.</summary>
        public void Skip()
        {
            if (!IsSkippable || State == CutsceneState.Inactive) return;
            RunningTime = Duration;
            Finish();
        }

        void Update()
        {
            if (State != CutsceneState.Playing) return;
            RunningTime += Time.deltaTime;
            if (RunningTime < Duration) return;
            RunningTime = Duration;
            Finish();
        }

        void Finish()
        {
            State = CutsceneState.Inactive;
            CutsceneFinished?.Invoke(this, EventArgs.Empty);
        }
    }
}
