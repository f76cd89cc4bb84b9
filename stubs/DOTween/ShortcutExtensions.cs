// Stand-in for DOTween (Demigiant; not in this repository): the shortcuts the scripts call on Transform, RectTransform and SpriteRenderer.
using UnityEngine;

namespace DG.Tweening
{
	public static class ShortcutExtensions
	{
		public static Tweener DOScale(this Transform target, Vector3 endValue, float duration)
		{
			return Tweener.Create(target, () => target.localScale, v => target.localScale = v, endValue, duration, Lerp);
		}

		public static Tweener DOScale(this Transform target, float endValue, float duration)
		{
			return DOScale(target, new Vector3(endValue, endValue, endValue), duration);
		}

		/// <summary>
		/// This stub takes no snapping argument, whereas DOTween's DOMoveX has an optional snapping
		/// flag that rounds the tweened value to whole numbers.
		/// </summary>
		public static Tweener DOMoveX(this Transform target, float endValue, float duration)
		{
			return Tweener.Create(target, () => target.position.x, x =>
			{
				Vector3 p = target.position;
				target.position = new Vector3(x, p.y, p.z);
			}, endValue, duration, Lerp);
		}

		public static Tweener DOLocalMove(this Transform target, Vector3 endValue, float duration)
		{
			return Tweener.Create(target, () => target.localPosition, v => target.localPosition = v, endValue, duration, Lerp);
		}

		public static Tweener DOFade(this SpriteRenderer target, float endValue, float duration)
		{
			return Tweener.Create(target, () => target.color.a, a =>
			{
				Color c = target.color;
				target.color = new Color(c.r, c.g, c.b, a);
			}, endValue, duration, Lerp);
		}

		public static Tweener DOAnchorPos(this RectTransform target, Vector2 endValue, float duration)
		{
			return Tweener.Create(target, () => target.anchoredPosition, v => target.anchoredPosition = v, endValue, duration, Lerp);
		}

		public static Tweener DOAnchorPosX(this RectTransform target, float endValue, float duration)
		{
			return Tweener.Create(target, () => target.anchoredPosition.x, x =>
			{
				Vector2 p = target.anchoredPosition;
				target.anchoredPosition = new Vector2(x, p.y);
			}, endValue, duration, Lerp);
		}

		// unclamped: OutElastic overshoots
		private static float Lerp(float a, float b, float f)
		{
			return a + (b - a) * f;
		}

		private static Vector2 Lerp(Vector2 a, Vector2 b, float f)
		{
			return new Vector2(Lerp(a.x, b.x, f), Lerp(a.y, b.y, f));
		}

		private static Vector3 Lerp(Vector3 a, Vector3 b, float f)
		{
			return new Vector3(Lerp(a.x, b.x, f), Lerp(a.y, b.y, f), Lerp(a.z, b.z, f));
		}
	}
}
