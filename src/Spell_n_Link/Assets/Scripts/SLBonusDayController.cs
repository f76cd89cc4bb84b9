/*
 * Builds the daily bonus streak screen from the saved bonusCurrentDay. Tiles up to that day show
 * as claimed and that day's tile reads Today. The extra today and tomorrow tiles cover streaks
 * past day 10. It rebuilds on Start and whenever the app resumes.
 */
using UnityEngine;
using TMPro;

public class SLBonusDayController : MonoBehaviour 
{
	public SLBonusDay[] days;
    public SLBonusDay today;
    public SLBonusDay tomorrow;

	public TextMeshProUGUI streak;

	void Start()
    {
        UpdateGifts();
    }

    public void UpdateGifts()
    {
        for (int i = 0; i < days.Length; i++)
        {
            // bonusCurrentDay counts from 1 while i counts from 0. With bonusCurrentDay 3, tiles 0
            // to 2 are claimed and tile 2 reads Today; later tiles read "Day 4", "Day 5" and so
            // on. A value of 0 claims none.
            if (i <= Singleton<SLGameManager>.Instance.model.bonusCurrentDay - 1)
            {
                days[i].SetStatus(true);
            }
            else
            {
                days[i].SetStatus(false);
            }

            if (i == Singleton<SLGameManager>.Instance.model.bonusCurrentDay - 1)
            {
                days[i].day.text = "Today";
            }
            else
            {
                days[i].day.text = "Day " + (i + 1);
            }
        }

        // Past day 10 the extra pair reads Today (claimed) and Tomorrow (unclaimed). Otherwise
        // both show as unclaimed previews, "Day 11" and "Day +".
        if (Singleton<SLGameManager>.Instance.model.bonusCurrentDay > 10)
        {
            today.day.text = "Today";
            today.SetStatus(true);
            today.gameObject.SetActive(true);

            tomorrow.day.text = "Tomorrow";
            tomorrow.SetStatus(false);
            tomorrow.gameObject.SetActive(true);
        }
        else
        {
            today.day.text = "Day 11";
            today.SetStatus(false);
            today.gameObject.SetActive(true);

            tomorrow.day.text = "Day +";
            tomorrow.SetStatus(false);
            tomorrow.gameObject.SetActive(true);
        }

        // Uses the singular only for exactly 1; a value of 0 reads "0 days".
        if (Singleton<SLGameManager>.Instance.model.bonusCurrentDay == 1)
        {
            streak.text = "Current Streak: " + Singleton<SLGameManager>.Instance.model.bonusCurrentDay + " day";
        }
        else
        {
            streak.text = "Current Streak: " + Singleton<SLGameManager>.Instance.model.bonusCurrentDay + " days";
        }
    }

    /// <summary>
    /// Rebuilds only on resume, picking up any change to the saved bonus day made while the app was
    /// paused.
    /// </summary>
    void OnApplicationPause(bool paused)
    {
        if (paused)
        {
            return;
        }

        UpdateGifts();
    }
}
