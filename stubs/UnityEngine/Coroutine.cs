// Stand-in for the Unity engine (not in this repository): coroutines and yield instructions (null, WaitForSeconds in game time, nested IEnumerator, Coroutine, CustomYieldInstruction).
using System;
using System.Collections;
using System.Collections.Generic;

namespace UnityEngine
{
	public class YieldInstruction
	{
	}

	public sealed class WaitForSeconds : YieldInstruction
	{
		internal readonly float seconds;

		public WaitForSeconds(float seconds)
		{
			this.seconds = seconds;
		}
	}

	public sealed class WaitForEndOfFrame : YieldInstruction
	{
	}

	// Yielded like a nested IEnumerator: waits a frame at a time while keepWaiting.
	public abstract class CustomYieldInstruction : IEnumerator
	{
		public abstract bool keepWaiting { get; }

		public object Current
		{
			get { return null; }
		}

		public bool MoveNext()
		{
			return keepWaiting;
		}

		public virtual void Reset()
		{
		}
	}

	public sealed class Coroutine : YieldInstruction
	{
		internal readonly MonoBehaviour owner;
		internal readonly IEnumerator routine;
		readonly Stack<IEnumerator> stack = new Stack<IEnumerator>();
		internal bool done;
		internal int lastFrame;
		double resumeAt;
		Coroutine waitFor;

		internal Coroutine(MonoBehaviour owner, IEnumerator routine)
		{
			this.owner = owner;
			this.routine = routine;
			stack.Push(routine);
		}

		// Runs until the next yield that has to wait; called once per frame by EngineHost.
		internal void Resume()
		{
			if (done || (!(waitFor is null) && !waitFor.done) || Time.now + 1e-5 < resumeAt)
			{
				return;
			}
			waitFor = null;
			resumeAt = 0;
			lastFrame = EngineHost.frame;
			try
			{
				while (stack.Count > 0 && !done)
				{
					IEnumerator top = stack.Peek();
					if (!top.MoveNext())
					{
						stack.Pop();
						continue;
					}
					object yielded = top.Current;
					if (yielded is IEnumerator)
					{
						stack.Push((IEnumerator)yielded);
						continue;
					}
					if (yielded is WaitForSeconds)
					{
						resumeAt = Time.now + ((WaitForSeconds)yielded).seconds;
						return;
					}
					if (yielded is Coroutine)
					{
						if (((Coroutine)yielded).done)
						{
							continue;
						}
						waitFor = (Coroutine)yielded;   // resumed as soon as that one ends, as in Unity
						return;
					}
					return;
				}
			}
			catch (Exception e)
			{
				Debug.LogException(e);
			}
			done = true;
			foreach (Coroutine waiting in EngineHost.coroutines.ToArray())
			{
				if (ReferenceEquals(waiting.waitFor, this))
				{
					waiting.Resume();
				}
			}
		}
	}
}
