/*
 * Percentage sale running from startDate until 24 hours after endDate.
 */
using System;

public class SLConfigSale
{
	public int bonusPercent;
	public DateTime startDate;
	public DateTime endDate;

	public bool IsRunning(DateTime now)
	{
		return now >= startDate && now < endDate.AddDays (1);
	}
}
