/*
 * Thin wrappers that pass a message and an optional context object to Unity's Debug log, warning
 * and error calls.
 */
using UnityEngine;

public static class CustomDebug
{
	public static void Log(object message, Object context = null)
	{
		Debug.Log (message, context);
	}

	public static void LogWarning(object message, Object context = null)
	{
		Debug.LogWarning (message, context);
	}

	public static void LogError(object message, Object context = null)
	{
		Debug.LogError (message, context);
	}
}
