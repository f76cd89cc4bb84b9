/*
 * Reports achievements through Unity's Social API, and at start signs in again when the model says
 * an automatic sign-in happened before but the user is not signed in now. CheckAchievements
 * compares the model's brain count and the game manager's grid size against fixed targets. It
 * reports every achievement that is reached but not yet flagged in the model at 100 percent.
 * OpenAchievements shows the achievements screen, signing in first if needed and recording that
 * sign-in in the model.
 */
using UnityEngine;
using System;

public class SLAchievementManager : Singleton<SLAchievementManager>
{
	protected SLAchievementManager()
	{
	}

	void Start()
	{
		if (Singleton<SLGameManager>.Instance.model.didAutoLoginGPGS && !Social.localUser.authenticated)
		{
			Social.localUser.Authenticate ((bool success) => {
				CustomDebug.Log ("AchievementManager: signed in again " + success);
				LeanTween.dispatchEvent ((int)SLEvents.UI_UPDATE);
			});
		}
	}

	public void CheckAchievements()
	{
		SLGameModel model = Singleton<SLGameManager>.Instance.model;
		int brains = model.brains;
		int size = Singleton<SLGameManager>.Instance.gridSize;

		// The brain targets are checked independently, so 600 brains reports the 100, 250 and 500
		// achievements in one call, each with its own callback.
		Unlock (brains >= 100, model.achievement_brains100, "achievement_brains100", () => model.achievement_brains100 = true);
		Unlock (brains >= 250, model.achievement_brains250, "achievement_brains250", () => model.achievement_brains250 = true);
		Unlock (brains >= 500, model.achievement_brains500, "achievement_brains500", () => model.achievement_brains500 = true);
		Unlock (brains >= 1000, model.achievement_brains1000, "achievement_brains1000", () => model.achievement_brains1000 = true);
		Unlock (brains >= 1500, model.achievement_brains1500, "achievement_brains1500", () => model.achievement_brains1500 = true);
		Unlock (brains >= 2000, model.achievement_brains2000, "achievement_brains2000", () => model.achievement_brains2000 = true);

		// Only the current grid size can match, so one check unlocks at most one puzzle-size
		// achievement.
		Unlock (size == 2, model.achievement_puzzle2x2, "achievement_puzzle2x2", () => model.achievement_puzzle2x2 = true);
		Unlock (size == 3, model.achievement_puzzle3x3, "achievement_puzzle3x3", () => model.achievement_puzzle3x3 = true);
		Unlock (size == 4, model.achievement_puzzle4x4, "achievement_puzzle4x4", () => model.achievement_puzzle4x4 = true);
		Unlock (size == 5, model.achievement_puzzle5x5, "achievement_puzzle5x5", () => model.achievement_puzzle5x5 = true);
		Unlock (size == 6, model.achievement_puzzle6x6, "achievement_puzzle6x6", () => model.achievement_puzzle6x6 = true);
	}

	/// <summary>
	/// reached is the condition, unlocked is the model flag as read before the call, and
	/// setUnlocked writes that flag back.
	/// </summary>
	private void Unlock(bool reached, bool unlocked, string id, Action setUnlocked)
	{
		if (!reached || unlocked)
			return;

		// The model flag is set and saved only inside a successful callback, so a failed report
		// leaves the achievement to be reported again on a later check.
		Social.ReportProgress (id, 100.0, (bool success) => {
			if (!success)
				return;

			setUnlocked ();
			Singleton<SLGameManager>.Instance.Save ();
			CustomDebug.Log ("AchievementManager: unlocked " + id);
		});
	}

	public void OpenAchievements()
	{
		if (Social.localUser.authenticated)
		{
			Social.ShowAchievementsUI ();
			return;
		}

		// If sign-in fails, nothing is saved and the achievements screen is not shown.
		Social.localUser.Authenticate ((bool success) => {
			if (!success)
				return;

			Singleton<SLGameManager>.Instance.model.didAutoLoginGPGS = true;
			Singleton<SLGameManager>.Instance.Save ();
			LeanTween.dispatchEvent ((int)SLEvents.UI_UPDATE);
			Social.ShowAchievementsUI ();
		});
	}
}
