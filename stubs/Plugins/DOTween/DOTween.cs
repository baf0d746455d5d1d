// Stand-in for DOTween's DG.Tweening.DOTween: starts tweens and runs them each frame from a hidden
// component that it creates on first use.
using System.Collections.Generic;
using DG.Tweening.Core;
using UnityEngine;

namespace DG.Tweening
{
    public static class DOTween
    {
        static DOTweenComponent s_Component;

        public static TweenerCore<float> To(DOGetter<float> getter, DOSetter<float> setter, float endValue, float duration)
        {
            return Add(new TweenerCore<float>(getter, setter, endValue, duration, (a, b, t) => a + (b - a) * t));
        }

        static T Add<T>(T tween) where T : Tween
        {
            // After the frame loop is reset the old component is forgotten: make a new one.
            if (s_Component == null || Object.FindObjectOfType<DOTweenComponent>() != s_Component)
            {
                var go = new GameObject("[DOTween]");
                Object.DontDestroyOnLoad(go);
                s_Component = go.AddComponent<DOTweenComponent>();
            }
            s_Component.tweens.Add(tween);
            return tween;
        }

        public static int KillAll(bool complete = false)
        {
            if (s_Component == null) return 0;
            int n = s_Component.tweens.Count;
            foreach (Tween t in s_Component.tweens.ToArray()) t.Kill(complete);
            s_Component.tweens.Clear();
            return n;
        }
    }
}
