// Stand-in for MonsterLove StateMachine (Made With Monster Love; not in this repository): states of an enum, each with {State}_Enter / {State}_Exit methods found by name.
using System;
using System.Collections;
using System.Reflection;
using UnityEngine;

namespace MonsterLove.StateMachine
{
	public class StateMachineBehaviour : MonoBehaviour
	{
		private Type stateType;
		private Enum currentState;

		// Sets the enum of states; the machine is then in no state until the first ChangeState.
		protected void Initialize<T>()
		{
			if (!typeof(T).IsEnum)
			{
				throw new ArgumentException("Initialize<T>: " + typeof(T).Name + " is not an enum");
			}
			stateType = typeof(T);
			currentState = null;
		}

		// Runs the old state's {State}_Exit, then the new state's {State}_Enter; an _Enter (or _Exit) that returns IEnumerator
		// is started as a coroutine. Changing to the state the machine is in does nothing.
		public void ChangeState(Enum newState)
		{
			if (stateType == null)
			{
				throw new InvalidOperationException("States have not been configured, please call Initialize before trying to set state");
			}
			if (newState == null || newState.GetType() != stateType)
			{
				throw new ArgumentException("ChangeState: " + newState + " is not a state of " + stateType.Name);
			}
			if (newState.Equals(currentState))
			{
				return;
			}
			if (currentState != null)
			{
				Call(currentState + "_Exit");
			}
			currentState = newState;
			Call(newState + "_Enter");
		}

		public Enum GetState()
		{
			return currentState;
		}

		private void Call(string name)
		{
			MethodInfo method = Find(name);
			if (method == null)
			{
				return;
			}
			object result = method.Invoke(this, null);
			IEnumerator routine = result as IEnumerator;
			if (routine != null)
			{
				StartCoroutine(routine);
			}
		}

		private MethodInfo Find(string name)
		{
			BindingFlags flags = BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly;
			for (Type type = GetType(); type != null && type != typeof(StateMachineBehaviour); type = type.BaseType)
			{
				MethodInfo method = type.GetMethod(name, flags, null, Type.EmptyTypes, null);
				if (method != null)
				{
					return method;
				}
			}
			return null;
		}
	}
}
