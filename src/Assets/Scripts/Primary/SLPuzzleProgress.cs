/*
 * Holds one puzzle's current spell or link progress as plain fields.
 */
using UnityEngine;

public class SLPuzzleProgress
{
    public string spellGrid;
    public string[] spellWordsFound;

    public string linkAnswer;
    public string linkHints;

    public bool isSpell = true; // false = link
}
