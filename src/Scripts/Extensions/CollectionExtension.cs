/*
 * Collection helpers: a null-or-empty test, plus an in-place shuffle and a random pick that use
 * Unity's global random generator.
 */
using System.Collections.Generic;

public static class CollectionExtension
{
	public static bool IsNullOrEmpty<T>(this ICollection<T> collection)
	{
		return collection == null || collection.Count == 0;
	}

	public static void Shuffle<T>(this IList<T> list)
	{
		for (int i = list.Count - 1; i > 0; i--)
		{
			// Integer Range excludes its max, so j is 0..i and an item may stay where it is.
			int j = UnityEngine.Random.Range (0, i + 1);
			T tmp = list[i];
			list[i] = list[j];
			list[j] = tmp;
		}
	}

	public static T RandomOne<T>(this IList<T> list)
	{
		return list[UnityEngine.Random.Range (0, list.Count)];
	}
}
