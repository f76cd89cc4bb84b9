/*
 * Converts milliseconds counted from the Unix epoch into a UTC DateTime.
 */
using System;

public static class DateTimeExtension
{
	public static DateTime ToDateTime(double unixMilliseconds)
	{
		return new DateTime (1970, 1, 1, 0, 0, 0, DateTimeKind.Utc).AddMilliseconds (unixMilliseconds);
	}
}
