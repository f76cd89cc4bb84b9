/*
 * Read-only holder for one puzzle's size, clues, grid, hint and answer; only the hint is altered
 * when it is built.
 */
using UnityEngine;
using System;

public class SLPuzzleData {
    public SLPuzzleData(int size, string[] clues, string grid, string hint, string answer) {
        this.size = size;
        this.clues = clues;
        // Turns typographic right single quotes into plain apostrophes.
        this.hint = hint.Replace("’", "\'");
        this.answer = answer;
        this.grid = grid;
    }
        
    public int size {get; private set;}
    public string[] clues {get; private set;}
    public string grid {get; private set;}
    public string hint {get; private set;}
    public string answer {get; private set;}
}
