// Stand-in for Cinema Director's CinemaDirector.CutsceneTrigger (a third-party plug-in, with the
// project's additions: story triggering, entity agents, the GameObjectEvent callbacks). It starts
// its Cutscene as its StartMethod says (OnStart: Delay seconds after it starts; the trigger-volume
// methods need colliders, which the engine stand-in has none of), raises onCutsceneStart and onCutscenFinished with its GameObject, and
// skips the cutscene on request when it is skippable.
using System;
using UnityEngine;

namespace CinemaDirector
{
    public enum StartMethod { OnStart = 0, OnTrigger = 1, OnTriggerStayWithButtonDown = 2, None = 3 }

    public class CutsceneTrigger : MonoBehaviour
    {
        public StartMethod StartMethod = StartMethod.OnStart;
        public Cutscene Cutscene;
        public GameObject TriggerObject;
        public string SkipButtonName = "Jump";
        public string TriggerButtonName = "Fire1";
        public float Delay = 0f;
        /// <summary>Starts the cutscene even when one is already running elsewhere.</summary>
        public bool IsForceStart = false;
        /// <summary>The cutscene belongs to the story: the game treats it as a story step.</summary>
        public bool IsTriggerStory = false;
        public GameObjectEvent onCutsceneStart = new GameObjectEvent();
        public GameObjectEvent onCutscenFinished = new GameObjectEvent();

        float m_StartAt = -1f;
        bool m_Subscribed;

        void Start()
        {
            if (StartMethod == StartMethod.OnStart) m_StartAt = Time.time + Delay;
        }

        void Update()
        {
            if (m_StartAt >= 0f && Time.time >= m_StartAt)
            {
                m_StartAt = -1f;
                TriggerCutscene();
            }
        }

        /// <summary>Plays the cutscene now.</summary>
        public void TriggerCutscene()
        {
            if (Cutscene == null) return;
            if (!m_Subscribed)
            {
                Cutscene.CutsceneFinished += OnFinished;
                m_Subscribed = true;
            }
            Cutscene.Play();
            onCutsceneStart?.Invoke(gameObject);
        }

        void OnFinished(object sender, EventArgs e)
        {
            onCutscenFinished?.Invoke(gameObject);
        }

        public bool isSkippable()
        {
            return Cutscene != null && Cutscene.IsSkippable && Cutscene.State != Cutscene.CutsceneState.Inactive;
        }

        public void SkipCutscene()
        {
            if (isSkippable()) Cutscene.Skip();
        }

        /// <summary>Binds the cutscene's agent of that name to an entity of the game.</summary>
        public void SetEntityAgentTargetID(string agentName, long targetId)
        {
            if (Cutscene != null) Cutscene.AgentTargets[agentName] = targetId;
        }
    }
}
