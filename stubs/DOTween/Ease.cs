// Stand-in for DOTween (Demigiant; not in this repository): the eases the scripts name, plus OutQuad (DOTween's default) and Linear.
using System;

namespace DG.Tweening
{
	/// <summary>
	/// Only four eases exist here. DOTween itself defines many more.
	/// </summary>
	public enum Ease
	{
		Linear,
		OutQuad,
		OutQuart,
		OutElastic
	}

	internal static class EaseCurve
	{
		// fraction of the way from start to end at time fraction t (0..1), as DOTween's EaseManager computes it
		internal static float Evaluate(Ease ease, float t)
		{
			if (t <= 0f)
			{
				return 0f;
			}
			if (t >= 1f)
			{
				return 1f;
			}
			switch (ease)
			{
				case Ease.Linear:
					return t;
				case Ease.OutQuart:
					return 1f - (1f - t) * (1f - t) * (1f - t) * (1f - t);
				case Ease.OutElastic:
					// DOTween's OutElastic with its default amplitude 1.70158 and period 0.3 of the duration
					double amplitude = 1.70158;
					double period = 0.3;
					double s = period / (2 * Math.PI) * Math.Asin(1 / amplitude);
					return (float)(amplitude * Math.Pow(2, -10 * t) * Math.Sin((t - s) * (2 * Math.PI) / period) + 1);
				default:
					return 1f - (1f - t) * (1f - t);
			}
		}
	}
}
