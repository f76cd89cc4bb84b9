// Stand-in for DOTween (Demigiant; not in this repository): the base of tweeners and sequences; played by DOTween's frame loop.
namespace DG.Tweening
{
	public abstract class Tween
	{
		internal float delay;
		internal Ease ease = Ease.OutQuad;
		internal bool isSequenced;
		internal double elapsed;

		internal abstract float Duration { get; }

		// One frame of a tween that plays on its own: true when it is finished (or killed).
		internal bool Advance(float deltaTime)
		{
			elapsed += deltaTime;
			if (elapsed < delay - Epsilon)
			{
				return false;
			}
			return Goto(elapsed - delay);
		}

		// Applies the state `time` seconds after the tween's start (its delay not counted); true when finished.
		internal abstract bool Goto(double time);

		internal const double Epsilon = 1e-5;
	}
}
