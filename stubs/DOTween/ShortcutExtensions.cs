// Replacement for DOTween (DG.Tweening), which the registries do not serve: only DOMove and DOFade, each
// moving linearly from the current value to the target over the engine stand-in's frames.
using System;
using UnityEngine;

namespace DG.Tweening
{
    public static class ShortcutExtensions
    {
        public static void DOMove(this Transform target, Vector3 endValue, float duration)
        {
            var start = target.position;
            Tween(duration, t => target.position = start + (endValue - start) * t);
        }

        public static void DOFade(this CanvasGroup target, float endValue, float duration)
        {
            var start = target.alpha;
            Tween(duration, t => target.alpha = start + (endValue - start) * t);
        }

        static void Tween(float duration, Action<float> apply)
        {
            float elapsed = 0;
            Loop.tweens.Add(() =>
            {
                elapsed += Time.deltaTime;
                apply(elapsed >= duration - 1e-4f ? 1 : elapsed / duration);
                return elapsed < duration - 1e-4f;
            });
        }
    }
}
