// Stand-in for the UnityTimer library: timers ticked by the engine stand-in's frames. A timer fires its
// action once its duration has passed (looped timers again each duration); onUpdate gets the elapsed time.
using System;
using System.Collections.Generic;
using UnityEngine;

namespace UnityTimer
{
    public class Timer
    {
        private static readonly List<Timer> timers = new List<Timer>();
        private static bool hooked;

        public float duration { get; }
        public bool isLooped { get; }
        public bool isCancelled { get; private set; }
        public bool isDone { get; private set; }
        private readonly Action onComplete;
        private readonly Action<float> onUpdate;
        private double start;

        private Timer(float duration, Action onComplete, Action<float> onUpdate, bool isLooped)
        {
            this.duration = duration;
            this.onComplete = onComplete;
            this.onUpdate = onUpdate;
            this.isLooped = isLooped;
            start = Time.realtimeSinceStartup;
        }

        public static Timer Register(float duration, Action onComplete, Action<float> onUpdate = null, bool isLooped = false, bool useRealTime = false, MonoBehaviour autoDestroyOwner = null)
        {
            if (!hooked) { hooked = true; EngineLoop.FrameTicked += Tick; }
            var timer = new Timer(duration, onComplete, onUpdate, isLooped);
            timers.Add(timer);
            return timer;
        }

        public static void Cancel(Timer timer) => timer?.Cancel();

        public void Cancel() { isCancelled = true; }

        private static void Tick()
        {
            foreach (var t in timers.ToArray())
            {
                if (t.isCancelled || t.isDone) { timers.Remove(t); continue; }
                float elapsed = (float)(Time.realtimeSinceStartup - t.start);
                t.onUpdate?.Invoke(elapsed);
                if (elapsed < t.duration) continue;
                if (t.isLooped) t.start = Time.realtimeSinceStartup; else t.isDone = true;
                t.onComplete?.Invoke();
            }
        }
    }
}
