/*
 * Waits for a WWW request, then calls onSuccess when its error is empty, else logs and calls
 * onFailure; a null request fails immediately.
 */
using System;
using System.Collections;
using UnityEngine;

public static class WWWExtension
{
	public static IEnumerator SendRequest(WWW www, Action<WWW> onSuccess, Action<WWW> onFailure)
	{
		if (www == null)
		{
			onFailure (www);
			yield break;
		}

		yield return www;

		if (www.error.IsNullOrEmpty ())
		{
			onSuccess (www);
		}
		else
		{
			CustomDebug.LogWarning ("request failed: " + www.url + " " + www.error);
			onFailure (www);
		}
	}
}
