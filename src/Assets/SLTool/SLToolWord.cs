/*
 * Creates and owns the letter tiles of one clue word. Initialize spawns one tile per character
 * under the controller's grid root, sized like SLToolGrid's filler tiles. All of a word's tiles
 * get its colour from a ten-entry table. A static counter, reset by SLToolGrid.Compute, gives each
 * word the next colour index, and showColors fans out to every tile.
 */
using UnityEngine;
using System.Collections.Generic;

public class SLToolWord : MonoBehaviour
{
    public SLToolController tool
    {
        get
        {
            GameObject toolController = GameObject.FindWithTag("ToolController");
            return toolController.GetComponent<SLToolController>();
        }
    }

    public static int colorCount = 0;
    int shownColor;

    bool _showColors;
    public bool showColors
    {
        get { return _showColors; }
        set
        {
            _showColors = value;
            if (tiles != null)
            {
                foreach (SLToolTile t in tiles)
                {
                    t.showColors = _showColors;
                }
            }
        }
    }

    private Color[] alternate = new Color[10] {
        new Color(1.000f, 0.000f, 0.000f), // Red
        new Color(0.14117648f, 0.59607846f, 0.000f), // Green
        new Color(0.000f, 0.000f, 1.000f), // Blue
        new Color(1.000f, 0.000f, 1.000f), // Magenta
        new Color(1.000f, 0.78431374f, 0.000f), // Golden
        new Color(0.000f, 0.5019608f, 1.000f), // Light Blue
        new Color(1.000f, 0.5019608f, 0.000f), // Orange
        new Color(0.5019608f, 0.000f, 1.000f), // Purple
        new Color(0.000f, 1.000f, 1.000f), // Cyan
        new Color(0.4627451f, 0.92156863f, 0.000f) // Lime
    };

    public List<SLToolTile> tiles;
    public string text;

    public void Initialize(string text)
    {
        // The first word gets index 0 and the tenth word index 9.
        this.shownColor = colorCount;
        colorCount++;
        this.text = text;

        SLPuzzleData puzzle = SLPuzzleDataConst.GetPuzzle(tool.level - 1, tool.puzzle - 1);

        this.tiles = new List<SLToolTile>();

        float outerGridWidth = 0.65f;
        float paddingFactor = 0.95f;

        int minGridSize = 2;
        int gridSize = puzzle.size;
        int workingGridSize = gridSize < minGridSize ? minGridSize : gridSize;
        // Uses the same formula as Compute, e.g. 0.65 / 5 × 0.95 ≈ 0.1235 for a 5×5 puzzle.
        float dimension = outerGridWidth / workingGridSize * paddingFactor;

        for (int i = 0; i < text.Length; i++)
        {
            GameObject tile = Instantiate(Resources.Load("ToolTile"), new Vector3(0f, 0f, 0f), Quaternion.identity) as GameObject;
            tile.transform.SetParent(tool.gridRoot.transform, false);
            tile.transform.localScale = new Vector3(dimension, dimension, dimension);

            SLToolTile spellTile = tile.GetComponent<SLToolTile>();
            spellTile.letter = text[i].ToString();
            spellTile.wordColor = alternate[shownColor];

            // Tiles are added in letter order, which Compute relies on when it assigns points.
            tiles.Add(spellTile);
        }
    }
}
