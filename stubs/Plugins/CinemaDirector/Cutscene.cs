// Stands in for Cinema Director's Cutscene: a timeline that runs its items' events at their firetimes over the player loop.
using System;
using System.Collections.Generic;
using UnityEngine;

namespace CinemaDirector
{
    public class Cutscene : MonoBehaviour
    {
        public enum CutsceneState { Inactive, Playing, PreviewPlaying, Scrubbing, Paused }

        public event EventHandler CutsceneStarted;
        public event EventHandler CutsceneFinished;
        public event EventHandler CutscenePaused;

        [SerializeField] float duration = 30f;
        [SerializeField] float playbackSpeed = 1f;
        [SerializeField] bool isLooping;

        float runningTime;
        CutsceneState state = CutsceneState.Inactive;
        readonly HashSet<CinemaActorEvent> fired = new HashSet<CinemaActorEvent>();
        readonly List<Helpers.RevertInfo> revertCache = new List<Helpers.RevertInfo>();

        public float Duration { get { return duration; } set { duration = Mathf.Max(0f, value); } }
        public float RunningTime { get { return runningTime; } set { runningTime = Mathf.Clamp(value, 0f, duration); } }
        public float PlaybackSpeed { get { return playbackSpeed; } set { playbackSpeed = value; } }
        public bool IsLooping { get { return isLooping; } set { isLooping = value; } }
        public CutsceneState State { get { return state; } }

        public void Play()
        {
            if (state == CutsceneState.Inactive)
            {
                revertCache.Clear();
                foreach (var r in GetComponentsInChildren<IRevertable>(true))
                    if (r.RuntimeRevertMode == RevertMode.Revert) revertCache.AddRange(r.CacheState());
                fired.Clear();
                runningTime = 0f;
                if (CutsceneStarted != null) CutsceneStarted(this, EventArgs.Empty);
            }
            state = CutsceneState.Playing;
        }

        public void Pause()
        {
            if (state != CutsceneState.Playing) return;
            state = CutsceneState.Paused;
            if (CutscenePaused != null) CutscenePaused(this, EventArgs.Empty);
        }

        public void Skip() { if (state == CutsceneState.Playing || state == CutsceneState.Paused) { Advance(duration - runningTime); Stop(); } }

        public void Stop()
        {
            if (state == CutsceneState.Inactive) return;
            state = CutsceneState.Inactive;
            runningTime = 0f;
            foreach (var r in revertCache) r.Revert();
            revertCache.Clear();
            fired.Clear();
            if (CutsceneFinished != null) CutsceneFinished(this, EventArgs.Empty);
        }

        void Update()
        {
            if (state != CutsceneState.Playing) return;
            Advance(Time.deltaTime * playbackSpeed);
            if (runningTime < duration) return;
            if (isLooping) { runningTime = 0f; fired.Clear(); return; }
            Stop();
        }

        void Advance(float delta)
        {
            runningTime = Mathf.Min(duration, runningTime + delta);
            // Only CinemaActorEvent children fire here, each once per play or loop. Cinema
            // Director's Cutscene updates each track group, and those groups also run their other
            // item kinds.
            foreach (var item in GetComponentsInChildren<CinemaActorEvent>())
            {
                if (fired.Contains(item) || item.Firetime > runningTime) continue;
                fired.Add(item);
                foreach (Transform actor in item.GetActors()) if (actor != null) item.Trigger(actor.gameObject);
            }
        }
    }
}
