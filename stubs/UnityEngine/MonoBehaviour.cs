// Stand-in for the Unity engine (not in this repository): MonoBehaviour (its messages are sent by Lifecycle; coroutines).
using System.Collections;

namespace UnityEngine
{
	public class MonoBehaviour : Behaviour
	{
		internal bool awoken;        // Awake sent
		internal bool enabledState;  // OnEnable sent and OnDisable not since
		internal bool started;       // Start sent

		// Runs the routine up to its first yield now, then on the following frames; null when the object is inactive, as in Unity.
		public Coroutine StartCoroutine(IEnumerator routine)
		{
			if (routine == null)
			{
				Debug.LogError("StartCoroutine: routine is null");
				return null;
			}
			if (!gameObject.activeInHierarchy)
			{
				Debug.LogError("Coroutine couldn't be started because the the game object '" + name + "' is inactive!");
				return null;
			}
			Coroutine c = new Coroutine(this, routine);
			EngineHost.coroutines.Add(c);
			c.Resume();
			return c;
		}

		public void StopCoroutine(Coroutine routine)
		{
			if (routine != null && routine.owner == this)
			{
				routine.done = true;
			}
		}

		public void StopCoroutine(IEnumerator routine)
		{
			foreach (Coroutine c in EngineHost.coroutines)
			{
				if (c.owner == this && c.routine == routine)
				{
					c.done = true;
				}
			}
		}

		public void StopAllCoroutines()
		{
			foreach (Coroutine c in EngineHost.coroutines)
			{
				if (ReferenceEquals(c.owner, this))
				{
					c.done = true;
				}
			}
		}
	}
}
