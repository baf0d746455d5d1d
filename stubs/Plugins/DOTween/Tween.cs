// Stand-in for DOTween's DG.Tweening.Tween and Tweener: a tween runs over the stand-in's frames
// (scaled time), easing out (OutQuad, DOTween's default), calls its OnUpdate callback after each
// step and OnComplete at the end, then is gone.
namespace DG.Tweening
{
    public abstract class Tween
    {
        internal TweenCallback onUpdate, onComplete, onKill;
        internal float duration, elapsed;
        public bool active { get; internal set; } = true;

        public float Duration(bool includeLoops = true) { return duration; }
        public float Elapsed(bool includeLoops = true) { return elapsed; }
        public bool IsComplete() { return !active && elapsed >= duration; }

        public void Kill(bool complete = false)
        {
            if (!active) return;
            if (complete) { elapsed = duration; Apply(1f); if (onComplete != null) onComplete(); }
            active = false;
            if (onKill != null) onKill();
        }

        internal void Step(float dt)
        {
            if (!active) return;
            elapsed += dt;
            float t = duration > 0f ? UnityEngine.Mathf.Clamp01(elapsed / duration) : 1f;
            Apply(t * (2f - t));
            if (onUpdate != null) onUpdate();
            if (t >= 1f)
            {
                active = false;
                if (onComplete != null) onComplete();
                if (onKill != null) onKill();
            }
        }

        internal abstract void Apply(float easedTime);
    }

    public abstract class Tweener : Tween { }
}
