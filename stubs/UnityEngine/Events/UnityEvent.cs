// Stand-in for the Unity engine (not in this repository): UnityEvent (listeners added in code, and persistent calls read from a prefab and copied by Instantiate).
using System;
using System.Collections.Generic;
using System.Reflection;

namespace UnityEngine.Events
{
	public delegate void UnityAction();

	public delegate void UnityAction<T0>(T0 arg0);

	public abstract class UnityEventBase
	{
		class PersistentCall
		{
			public Object target;
			public string method;
			public object argument;
		}

		List<PersistentCall> persistent = new List<PersistentCall>();

		internal void AddPersistent(Object target, string method, object argument)
		{
			persistent.Add(new PersistentCall { target = target, method = method, argument = argument });
		}

		// A copy with the persistent calls only (as Unity serializes it), targets mapped.
		internal UnityEventBase Copy(Func<Object, Object> map)
		{
			UnityEventBase copy = (UnityEventBase)Activator.CreateInstance(GetType(), true);
			foreach (PersistentCall call in persistent)
			{
				copy.AddPersistent(map(call.target), call.method, call.argument);
			}
			return copy;
		}

		// Calls the target's method by name: with the call's own argument, else with the event's argument, else with none.
		protected void InvokePersistent(object[] eventArguments)
		{
			foreach (PersistentCall call in persistent.ToArray())
			{
				if (!call.target)
				{
					continue;
				}
				object[] args = call.argument != null ? new object[] { call.argument } : eventArguments;
				MethodInfo method = null;
				foreach (MethodInfo m in call.target.GetType().GetMethods(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic))
				{
					// Matched by name and parameter count only; Unity also matches parameter
					// types.
					if (m.Name == call.method && m.GetParameters().Length == args.Length)
					{
						method = m;
						break;
					}
				}
				if (method == null && args.Length > 0 && call.argument == null)
				{
					args = new object[0];
					method = call.target.GetType().GetMethod(call.method, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic, null, Type.EmptyTypes, null);
				}
				if (method == null)
				{
					Debug.LogError("UnityEvent: " + call.target.GetType().Name + " has no method " + call.method);
					continue;
				}
				if (args.Length == 1)
				{
					args = new object[] { PrefabLoader.Argument(args[0], method.GetParameters()[0].ParameterType) };
				}
				method.Invoke(call.target, BindingFlags.DoNotWrapExceptions, null, args, null);
			}
		}
	}

	public class UnityEvent : UnityEventBase
	{
		readonly List<UnityAction> calls = new List<UnityAction>();

		public void AddListener(UnityAction call)
		{
			calls.Add(call);
		}

		/// <summary>
		/// Removes only the first copy; Unity's RemoveListener removes every matching copy.
		/// </summary>
		public void RemoveListener(UnityAction call)
		{
			calls.Remove(call);
		}

		public void RemoveAllListeners()
		{
			calls.Clear();
		}

		// Persistent calls first, then the listeners added in code; exceptions reach the caller.
		public void Invoke()
		{
			InvokePersistent(new object[0]);
			foreach (UnityAction call in calls.ToArray())
			{
				call();
			}
		}
	}

	public class UnityEvent<T0> : UnityEventBase
	{
		readonly List<UnityAction<T0>> calls = new List<UnityAction<T0>>();

		public void AddListener(UnityAction<T0> call)
		{
			calls.Add(call);
		}

		/// <summary>
		/// Only the first copy goes, unlike Unity.
		/// </summary>
		public void RemoveListener(UnityAction<T0> call)
		{
			calls.Remove(call);
		}

		public void RemoveAllListeners()
		{
			calls.Clear();
		}

		public void Invoke(T0 arg0)
		{
			InvokePersistent(new object[] { arg0 });
			foreach (UnityAction<T0> call in calls.ToArray())
			{
				call(arg0);
			}
		}
	}
}
