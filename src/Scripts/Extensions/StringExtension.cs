/*
 * String helpers: gzip compression carried as Base64 text, its inverse, and JSON reading that logs
 * and gives default(T) on malformed input.
 */
using System;
using System.IO;
using System.IO.Compression;
using System.Text;
using Newtonsoft.Json;

public static class StringExtension
{
	public static bool IsNullOrEmpty(this string s)
	{
		return string.IsNullOrEmpty (s);
	}

	public static string Compress(this string s)
	{
		// Null or empty input comes back unchanged, in both directions.
		if (s.IsNullOrEmpty ())
			return s;

		byte[] bytes = Encoding.UTF8.GetBytes (s);
		using (MemoryStream output = new MemoryStream ())
		{
			using (GZipStream gzip = new GZipStream (output, CompressionMode.Compress))
			{
				gzip.Write (bytes, 0, bytes.Length);
			}
			// Runs after the gzip stream is closed, which writes its last block and trailer into
			// the buffer.
			return Convert.ToBase64String (output.ToArray ());
		}
	}

	public static string Decompress(this string s)
	{
		if (s.IsNullOrEmpty ())
			return s;

		// The input must be Base64 of gzip data, else FromBase64String or the gzip stream throws.
		using (MemoryStream input = new MemoryStream (Convert.FromBase64String (s)))
		using (GZipStream gzip = new GZipStream (input, CompressionMode.Decompress))
		using (StreamReader reader = new StreamReader (gzip, Encoding.UTF8))
		{
			return reader.ReadToEnd ();
		}
	}

	public static T DeserializeObject<T>(this string s, JsonConverter converter = null)
	{
		try
		{
			if (converter == null)
				return JsonConvert.DeserializeObject<T> (s);
			return JsonConvert.DeserializeObject<T> (s, converter);
		}
		catch (JsonException e)
		{
			CustomDebug.LogWarning ("could not read " + typeof(T).Name + ": " + e.Message);
			return default(T);
		}
	}
}
