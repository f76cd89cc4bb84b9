// Stand-in for DOTween (Demigiant; not in this repository): DOTween.Sequence, DOTween.To, and the loop that plays tweens on UnityEngine.EngineHost.FrameUpdated.
using System;
using System.Collections.Generic;

namespace DG.Tweening
{
	public static class DOTween
	{
		private static readonly List<Tween> playing = new List<Tween>();
		private static bool subscribed;

		public static Sequence Sequence()
		{
			Sequence sequence = new Sequence();
			Play(sequence);
			return sequence;
		}

		public static Tweener To(Func<float> getter, Action<float> setter, float endValue, float duration)
		{
			return Tweener.Create(null, getter, setter, endValue, duration, (a, b, f) => a + (b - a) * f);
		}

		internal static void Play(Tween tween)
		{
			if (!subscribed)
			{
				UnityEngine.EngineHost.FrameUpdated += Update;
				subscribed = true;
			}
			playing.Add(tween);
		}

		private static void Update(float deltaTime)
		{
			foreach (Tween tween in playing.ToArray())
			{
				// a tween put in a sequence is played by its sequence
				if (tween.isSequenced || tween.Advance(deltaTime))
				{
					playing.Remove(tween);
				}
			}
		}
	}
}
