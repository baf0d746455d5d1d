// Stand-in for DOTween's hidden DG.Tweening.DOTweenComponent: steps the running tweens each frame.
using System.Collections.Generic;
using UnityEngine;

namespace DG.Tweening
{
    /// <summary>The hidden component that steps the running tweens each frame.</summary>
    public class DOTweenComponent : MonoBehaviour
    {
        internal readonly List<Tween> tweens = new List<Tween>();

        void Update()
        {
            foreach (Tween t in tweens.ToArray())
            {
                try { t.Step(Time.deltaTime); }
                catch (System.Exception ex) { Debug.LogException(ex); t.active = false; }
            }
            tweens.RemoveAll(t => !t.active);
        }
    }
}
