/*
 * Bumps an object's scale to 1.2 times its x scale after the delay, then back, each step taking
 * 0.05 s.
 */
using UnityEngine;
using DG.Tweening;

public static class GameObjectExtension
{
	// the scale pop the tiles use
	public static void Pop(this GameObject go, float delay)
	{
		float scale = go.transform.localScale.x;
		Sequence s = DOTween.Sequence ();
		s.Append (go.transform.DOScale (scale * 1.2f, 0.05f).SetDelay (delay))
			.Append (go.transform.DOScale (scale, 0.05f));
	}
}
