// Stand-in for DOTween (namespace DG.Tweening), which NuGet does not serve: only the fade of an Image
// that the controller calls. Tweens advance with frame time through a hidden behaviour, as DOTween's
// own runner does.
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;

namespace DG.Tweening
{
    public enum Ease
    {
        Linear
    }

    public delegate void TweenCallback();

    public class Tweener
    {
        readonly Image target;
        readonly float from;
        readonly float to;
        readonly float duration;
        int loops = 1;
        float elapsed;
        TweenCallback onComplete;

        internal Tweener(Image target, float to, float duration)
        {
            this.target = target;
            this.from = target.color.a;
            this.to = to;
            this.duration = duration;
        }

        /// <summary>
        /// Each loop starts again from the start value.
        /// </summary>
        public Tweener SetLoops(int loops)
        {
            this.loops = loops;
            return this;
        }

        // Linear is the only ease, and the one that the tween follows.
        public Tweener SetEase(Ease ease)
        {
            return this;
        }

        public Tweener OnComplete(TweenCallback action)
        {
            this.onComplete = action;
            return this;
        }

        /// <summary>
        /// Moves the tween on by deltaTime and tells whether it is over. A tween whose target was
        /// destroyed is over without its callback; the callback runs once, after the last loop.
        /// </summary>
        internal bool Advance(float deltaTime)
        {
            if (this.target == null)
            {
                return true;
            }
            this.elapsed += deltaTime;
            bool done = this.elapsed >= this.duration * this.loops;
            float t = done ? 1 : this.elapsed % this.duration / this.duration;
            Color color = this.target.color;
            color.a = this.from + (this.to - this.from) * t;
            this.target.color = color;
            if (done && this.onComplete != null)
            {
                this.onComplete();
            }
            return done;
        }
    }

    public static class ShortcutExtensions
    {
        public static Tweener DOFade(this Image target, float endValue, float duration)
        {
            if (TweenRunner.instance == null)
            {
                TweenRunner.instance = new GameObject("[DOTween]").AddComponent<TweenRunner>();
            }
            Tweener tween = new Tweener(target, endValue, duration);
            TweenRunner.instance.tweens.Add(tween);
            return tween;
        }
    }

    class TweenRunner : MonoBehaviour
    {
        internal static TweenRunner instance;
        internal readonly List<Tweener> tweens = new List<Tweener>();

        void Update()
        {
            foreach (Tweener tween in this.tweens.ToArray())
            {
                if (tween.Advance(Time.deltaTime))
                {
                    this.tweens.Remove(tween);
                }
            }
        }
    }
}
