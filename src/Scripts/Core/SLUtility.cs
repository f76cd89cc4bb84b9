/*
 * MD5 returns the lowercase hexadecimal hash of the text's UTF-8 bytes, always 32 characters.
 * RandomEnum picks one of the enum's declared values at random.
 */
using System;
using System.Text;

public static class SLUtility
{
	public static string MD5(string text)
	{
		using (System.Security.Cryptography.MD5 md5 = System.Security.Cryptography.MD5.Create ())
		{
			byte[] hash = md5.ComputeHash (Encoding.UTF8.GetBytes (text));
			StringBuilder sb = new StringBuilder ();
			foreach (byte b in hash)
			{
				sb.Append (b.ToString ("x2"));
			}
			return sb.ToString ();
		}
	}

	public static T RandomEnum<T>()
	{
		Array values = Enum.GetValues (typeof(T));
		// The integer Random.Range excludes its upper bound, so every index from 0 to Length minus
		// 1 can be chosen.
		return (T)values.GetValue (UnityEngine.Random.Range (0, values.Length));
	}
}
