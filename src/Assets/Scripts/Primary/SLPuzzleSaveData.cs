/*
 * Holds the saved state of one puzzle in progress, either a numbered level puzzle or a daily
 * puzzle, and can dump it to the log. A non-empty day marks a daily puzzle; otherwise level and
 * puzzle identify it. The spell part keeps per-word hint counts, per-word found flags and grid
 * strings, while the link part keeps hint, answer and pool strings.
 */
using UnityEngine;
using System.Collections.Generic;

public class SLPuzzleSaveData
{
    public int level;
    public int puzzle;
    public string day;

    public SLGameSubState state;

    public Dictionary<string, int> spellHintsData;
    public Dictionary<string, bool> spellAnswersData;
    public string spellGridUsedData;
    public string spellGridLetterData;
    public string linkHintsData;
    public string linkAnswerData;
    public string linkPoolData;

    public bool IsDaily() {
        return day.IsNullOrEmpty() == false;
    }

    public void Print() {
        if(day.IsNullOrEmpty()) {
            CustomDebug.Log("Puzzle Save Data: " + level + "-" + puzzle);
        } else {
            CustomDebug.Log("Daily Puzzle Save Data: " + day);
        }

        string hints = string.Empty;

        if(spellHintsData != null) {
            foreach(string key in spellHintsData.Keys) {
                // Builds entries such as "word(2), " and leaves the trailing separator in place.
                hints += key + "(" + spellHintsData[key] + "), ";
            }
        }

        string answers = string.Empty;

        if(spellAnswersData != null) {
            foreach(string key in spellAnswersData.Keys) {
                // Only words whose flag is true are listed; unfound words are skipped.
                if(spellAnswersData[key]) {
                    answers += key + ", ";
                }
            }
        }                     

        CustomDebug.Log("           state: " + state.ToString());
        CustomDebug.Log("     spell hints: " + hints);
        CustomDebug.Log("   spell answers: " + answers);
        CustomDebug.Log("   spell letters: " + spellGridLetterData);
        CustomDebug.Log("      spell used: " + spellGridUsedData);
        CustomDebug.Log("      link hints: " + linkHintsData);
        CustomDebug.Log("     link answer: " + linkAnswerData);
        CustomDebug.Log("       link pool: " + linkPoolData);
    }
}
