// Stand-in for DOTween's DG.Tweening.TweenSettingsExtensions: the callbacks set on a tween.
namespace DG.Tweening
{
    public static class TweenSettingsExtensions
    {
        public static T OnUpdate<T>(this T t, TweenCallback action) where T : Tween { t.onUpdate = action; return t; }
        public static T OnComplete<T>(this T t, TweenCallback action) where T : Tween { t.onComplete = action; return t; }
        public static T OnKill<T>(this T t, TweenCallback action) where T : Tween { t.onKill = action; return t; }
    }
}
