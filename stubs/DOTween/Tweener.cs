// Stand-in for DOTween (Demigiant; not in this repository): a tween of one value from where it is when it starts to an end value.
using System;

namespace DG.Tweening
{
	public class Tweener : Tween
	{
		private readonly float duration;
		private readonly UnityEngine.Object target;
		private readonly Func<Action<float>> startup;
		private Action<float> apply;
		private bool killed;

		// startup reads the start value (when the tween starts playing, as DOTween does) and returns
		// what sets the value at an eased fraction of the way to the end value.
		internal Tweener(UnityEngine.Object target, float duration, Func<Action<float>> startup)
		{
			this.target = target;
			this.duration = duration;
			this.startup = startup;
		}

		internal static Tweener Create<T>(UnityEngine.Object target, Func<T> getter, Action<T> setter, T endValue, float duration, Func<T, T, float, T> lerp)
		{
			Tweener tweener = new Tweener(target, duration, () =>
			{
				T start = getter();
				return fraction => setter(lerp(start, endValue, fraction));
			});
			DOTween.Play(tweener);
			return tweener;
		}

		internal override float Duration
		{
			get { return duration; }
		}

		internal override bool Goto(double time)
		{
			if (killed)
			{
				return true;
			}
			// safe mode, as in DOTween: a tween whose target was destroyed, or that throws, is killed
			if (!ReferenceEquals(target, null) && target == null)
			{
				killed = true;
				return true;
			}
			bool finished = time >= duration - Epsilon;
			float t = finished ? 1f : (float)(time / duration);
			try
			{
				if (apply == null)
				{
					apply = startup();
				}
				apply(EaseCurve.Evaluate(ease, t));
			}
			catch (Exception e)
			{
				UnityEngine.Debug.LogWarning("DOTween: tween killed: " + e.Message);
				killed = true;
				return true;
			}
			return finished;
		}
	}
}
