/*
 * Holds the tool's per-puzzle data in three string-keyed dictionaries. Each getter creates an
 * empty dictionary on first access, or after null was assigned, so readers such as the
 * finished-label checks never get null.
 */
using UnityEngine;
using System.Collections.Generic;

public class SLToolModel : SLModel<SLToolModel>
{
    private Dictionary<string, int> _difficulty;
    public Dictionary<string, int> difficulty
    {
        get
        {
            if (_difficulty == null)
            {
                _difficulty = new Dictionary<string, int>();
            }
            return _difficulty;
        }
        set
        {
            _difficulty = value;
        }
    }

    private Dictionary<string, string> _letters;
    public Dictionary<string, string> letters
    {
        get
        {
            if (_letters == null)
            {
                _letters = new Dictionary<string, string>();
            }
            return _letters;
        }
        set
        {
            _letters = value;
        }
    }

    /// <summary>
    /// For each key, holds one list of [x, y] points per word, the shape SLToolGrid accepts as
    /// loadWords.
    /// </summary>
    private Dictionary<string, List<List<int[]>>> _words;
    public Dictionary<string, List<List<int[]>>> words
    {
        get
        {
            if (_words == null)
            {
                _words = new Dictionary<string, List<List<int[]>>>();
            }
            return _words;
        }
        set
        {
            _words = value;
        }
    }
}
