/*
 * Starts the daily puzzle by broadcasting START_DAILY with today's local date, formatted with the
 * daily manager's format string.
 */
using UnityEngine;

public class SLDailyPuzzlePlay : MonoBehaviour 
{
    public SLDailyPuzzlePlay()
    {
    }
    
    public void Play()
    {
        string dateOfPuzzle = System.DateTime.Now.ToString(SLDailyManager.dailyPuzzleFormat);
        LeanTween.dispatchEvent((int)SLEvents.START_DAILY, dateOfPuzzle);
    }
}
