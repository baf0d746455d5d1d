// Stand-in for DOTween's DG.Tweening.Core.TweenerCore: a tweener of one value between the getter's
// value at start and the end value.
using System;

namespace DG.Tweening.Core
{
    public class TweenerCore<T> : Tweener
    {
        readonly DOGetter<T> m_Getter;
        readonly DOSetter<T> m_Setter;
        readonly Func<T, T, float, T> m_Lerp;
        readonly T m_End;
        T m_Start;
        bool m_Started;

        internal TweenerCore(DOGetter<T> getter, DOSetter<T> setter, T endValue, float duration, Func<T, T, float, T> lerp)
        {
            m_Getter = getter; m_Setter = setter; m_End = endValue; m_Lerp = lerp;
            this.duration = duration;
        }

        internal override void Apply(float easedTime)
        {
            if (!m_Started) { m_Start = m_Getter(); m_Started = true; }
            m_Setter(m_Lerp(m_Start, m_End, easedTime));
        }
    }
}
