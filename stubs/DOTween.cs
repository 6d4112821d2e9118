// Stand-in for DOTween (DG.Tweening): DOMoveY with SetUpdate, SetEase and OnComplete. Tweens are
// linear and run frame by frame, driven by a hidden object's Update as DOTween does.
using System.Collections.Generic;
using UnityEngine;

namespace DG.Tweening
{
    public delegate void TweenCallback();
    public enum Ease { Unset, Linear }

    public class Tween
    {
        internal Transform target;
        internal float from, to, duration, elapsed;
        internal bool independentUpdate;
        internal TweenCallback onComplete;
    }

    public class Tweener : Tween { }

    public static class ShortcutExtensions
    {
        public static Tweener DOMoveY(this Transform target, float endValue, float duration)
        {
            var tween = new Tweener { target = target, from = target.position.y, to = endValue, duration = duration };
            DOTweenComponent.Driver().tweens.Add(tween);
            return tween;
        }
    }

    public static class TweenSettingsExtensions
    {
        public static T SetUpdate<T>(this T t, bool isIndependentUpdate) where T : Tween
        {
            t.independentUpdate = isIndependentUpdate;
            return t;
        }

        public static T SetEase<T>(this T t, Ease ease) where T : Tween => t;

        public static T OnComplete<T>(this T t, TweenCallback action) where T : Tween
        {
            t.onComplete = action;
            return t;
        }
    }

    public class DOTweenComponent : MonoBehaviour
    {
        static DOTweenComponent driver;
        internal readonly List<Tween> tweens = new List<Tween>();

        internal static DOTweenComponent Driver()
        {
            if (!driver)
            {
                driver = new GameObject("[DOTween]").AddComponent<DOTweenComponent>();
                DontDestroyOnLoad(driver.gameObject);
            }
            return driver;
        }

        // Real time after SetUpdate(true), game time otherwise.
        void Update()
        {
            foreach (var tween in tweens.ToArray())
            {
                if (!tween.target)
                {
                    tweens.Remove(tween);
                    continue;
                }
                tween.elapsed += tween.independentUpdate ? Time.unscaledDeltaTime : Time.deltaTime;
                float part = System.Math.Min(tween.elapsed / tween.duration, 1);
                var position = tween.target.position;
                tween.target.position = new Vector3(position.x, tween.from + (tween.to - tween.from) * part, position.z);
                if (part < 1) continue;
                tweens.Remove(tween);
                tween.onComplete?.Invoke();
            }
        }
    }
}
