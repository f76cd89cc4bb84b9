using UnityEngine;
using System;

public class SLBonusManager : Singleton<SLBonusManager>
{
	public static int BONUS_DAY_HEARTS = 5;

	protected SLBonusManager()
	{
	}

	// day 1 gives 5 hearts, day 2 gives 10, ... from day 11 on every day gives the same
	public static int GiftForDay(int day)
	{
		return BONUS_DAY_HEARTS * Mathf.Min (day, 11);
	}

	void Start()
	{
		CheckBonusDay ();
	}

	public void CheckBonusDay()
	{
		SLGameModel model = Singleton<SLGameManager>.Instance.model;
		DateTime today = DateTime.Now.Date;
		DateTime lastDay = model.bonusLastDayPlayed.Date;

		if (lastDay == today)
			return;

		if (lastDay == today.AddDays (-1))
		{
			model.bonusCurrentDay++;
		}
		else
		{
			model.bonusCurrentDay = 1;
		}
		model.bonusLastDayPlayed = today;

		CustomDebug.Log ("BonusManager: day " + model.bonusCurrentDay);
		Singleton<SLGameManager>.Instance.AddHearts (GiftForDay (model.bonusCurrentDay));
	}
}
