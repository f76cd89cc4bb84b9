/*
 * Gives a daily gift of hearts that grows with the number of consecutive days played. On a fresh
 * install, Start waits for CONFIG_LOADED and for the model's didGiveInitialHearts before checking
 * the day; otherwise it checks at once. CheckBonusDay advances or restarts the streak stored in
 * the model and adds that day's gift.
 */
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
		// Day 3 gives 15 hearts, and day 20 gives 55, the same as day 11.
		return BONUS_DAY_HEARTS * Mathf.Min (day, 11);
	}

	void Start()
	{
		SLGameModel model = Singleton<SLGameManager>.Instance.model;
		// a fresh install gets the day's gift after the config's starting hearts
		if (!model.didGiveInitialHearts && model.bonusLastDayPlayed == DateTime.MinValue)
			LeanTween.addListener (gameObject, (int)SLEvents.CONFIG_LOADED, Callback_Config_Loaded);
		else
			CheckBonusDay ();
	}

	void Callback_Config_Loaded(LTEvent e)
	{
		// The listener stays registered until the initial hearts have been given, so a config load
		// before that is ignored and the check waits for a later one.
		if (!Singleton<SLGameManager>.Instance.model.didGiveInitialHearts)
			return;
		LeanTween.removeListener (gameObject, (int)SLEvents.CONFIG_LOADED, Callback_Config_Loaded);
		CheckBonusDay ();
	}

	public void CheckBonusDay()
	{
		SLGameModel model = Singleton<SLGameManager>.Instance.model;
		DateTime today = DateTime.Now.Date;
		DateTime lastDay = model.bonusLastDayPlayed.Date;

		if (lastDay == today)
			return;

		// Only a last day exactly yesterday extends the streak; a longer gap, or a last day after
		// today, restarts at day 1.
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
