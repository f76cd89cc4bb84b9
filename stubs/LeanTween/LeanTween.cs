// Stand-in for LeanTween's event bus (Dented Pixel; not in this repository): listeners per GameObject and event id, and dispatch.
using System;
using System.Collections.Generic;
using UnityEngine;

public class LeanTween
{
	private class Listener
	{
		public GameObject caller;
		public Action<LTEvent> callback;
	}

	private static readonly Dictionary<int, List<Listener>> listeners = new Dictionary<int, List<Listener>>();

	public static void addListener(GameObject caller, int eventId, Action<LTEvent> callback)
	{
		List<Listener> list;
		if (!listeners.TryGetValue(eventId, out list))
		{
			list = new List<Listener>();
			listeners[eventId] = list;
		}
		if (list.Exists(l => (object)l.caller == caller && l.callback == callback))
		{
			return;
		}
		Listener listener = new Listener();
		listener.caller = caller;
		listener.callback = callback;
		list.Add(listener);
	}

	public static bool removeListener(GameObject caller, int eventId, Action<LTEvent> callback)
	{
		List<Listener> list;
		if (!listeners.TryGetValue(eventId, out list))
		{
			return false;
		}
		return list.RemoveAll(l => (object)l.caller == caller && l.callback == callback) > 0;
	}

	public static void dispatchEvent(int eventId)
	{
		dispatchEvent(eventId, null);
	}

	// Calls every listener of the id with a new LTEvent(id, data); one removed by an earlier listener of the same dispatch is skipped,
	// one whose GameObject was destroyed is dropped, as LeanTween does.
	public static void dispatchEvent(int eventId, object data)
	{
		List<Listener> list;
		if (!listeners.TryGetValue(eventId, out list))
		{
			return;
		}
		foreach (Listener listener in list.ToArray())
		{
			if (!list.Contains(listener))
			{
				continue;
			}
			if (listener.caller == null)
			{
				list.Remove(listener);
				continue;
			}
			listener.callback(new LTEvent(eventId, data));
		}
	}
}
