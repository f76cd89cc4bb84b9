// Stand-in for DOTween (Demigiant; not in this repository): a sequence of tweens played one after another (Append, PrependInterval).
using System.Collections.Generic;

namespace DG.Tweening
{
	public class Sequence : Tween
	{
		private class Item
		{
			public Tween tween;
			public double start;
			public bool done;
		}

		private readonly List<Item> items = new List<Item>();
		private double duration;

		internal Sequence()
		{
			ease = Ease.Linear;
		}

		internal override float Duration
		{
			get { return (float)duration; }
		}

		// Adds the tween at the end of the sequence; a delay set on the tween moves its start by that much, as in DOTween.
		public Sequence Append(Tween t)
		{
			t.isSequenced = true;
			Item item = new Item();
			item.tween = t;
			item.start = duration + t.delay;
			t.delay = 0;
			items.Add(item);
			duration = item.start + t.Duration;
			return this;
		}

		// Adds an interval at the start: everything in the sequence starts that much later.
		public Sequence PrependInterval(float interval)
		{
			foreach (Item item in items)
			{
				item.start += interval;
			}
			duration += interval;
			return this;
		}

		internal override bool Goto(double time)
		{
			bool allDone = true;
			foreach (Item item in items)
			{
				if (item.done)
				{
					continue;
				}
				if (time >= item.start - Epsilon)
				{
					item.done = item.tween.Goto(time - item.start);
				}
				allDone &= item.done;
			}
			return allDone && time >= duration - Epsilon;
		}
	}
}
