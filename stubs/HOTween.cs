// Replacement for HOTween (not its code), written from ScreenCamSwitcher's calls: tweens a Vector3 property of a target
// after a delay, along the eased curve, frame by frame with the engine's time, then calls OnComplete.
using System;
using System.Collections.Generic;
using System.Reflection;
using UnityEngine;
using Holoville.HOTween.Core;

namespace Holoville.HOTween.Core
{
    public delegate void TweenCallback();
}

namespace Holoville.HOTween
{
    public enum EaseType { EaseInOutCubic }

    public class TweenParms
    {
        internal string property;
        internal Vector3 endValue;
        internal float delay;
        internal EaseType ease;
        internal TweenCallback onComplete;

        /// <summary>
        /// Casts the value to Vector3, so only Vector3 properties tween here; HOTween also tweens
        /// other types.
        /// </summary>
        public TweenParms Prop(string name, object value) { property = name; endValue = (Vector3)value; return this; }
        public TweenParms Ease(EaseType easeType) { ease = easeType; return this; }
        public TweenParms Delay(float seconds) { delay = seconds; return this; }
        public TweenParms OnComplete(TweenCallback callback) { onComplete = callback; return this; }
    }

    public class HOTween : MonoBehaviour
    {
        class Tween
        {
            public object target;
            public PropertyInfo property;
            public Vector3? from;
            public float duration, elapsed;
            public TweenParms parms;
        }

        readonly List<Tween> tweens = new List<Tween>();

        /// <summary>
        /// Returns nothing, where HOTween's To returns the Tweener.
        /// </summary>
        public static void To(object target, float duration, TweenParms parms)
        {
            HOTween runner = GameObject.Find("HOTween")?.GetComponent<HOTween>() ?? new GameObject("HOTween").AddComponent<HOTween>();
            runner.tweens.Add(new Tween { target = target, property = target.GetType().GetProperty(parms.property), duration = duration, parms = parms });
        }

        public void Update()
        {
            foreach (Tween t in tweens.ToArray())
            {
                t.elapsed += Time.deltaTime;
                if (t.elapsed < t.parms.delay) continue;
                t.from ??= (Vector3)t.property.GetValue(t.target);
                float k = Math.Clamp((t.elapsed - t.parms.delay) / t.duration, 0, 1);
                // EaseInOutCubic, the one ease the game asks for
                float e = k < 0.5f ? 4 * k * k * k : 1 - MathF.Pow(2 - 2 * k, 3) / 2;
                Vector3 a = t.from.Value, b = t.parms.endValue;
                t.property.SetValue(t.target, a + (b - a) * e);
                if (k < 1) continue;
                tweens.Remove(t);
                t.parms.onComplete?.Invoke();
            }
        }
    }
}
