/*
 * Builds the 6 × 2 grid of letter tiles the player picks from: every letter of the current
 * puzzle's answer plus distinct fillers up to twelve, shuffled, laid in two rows and coloured so
 * touching tiles differ. Tiles live in poolTiles, indexed [column, row], and in poolList in row
 * order. poolData writes the letters row by row, and the restoring constructor reads them back
 * that way after the plain constructor has built a fresh grid. SLLinkAnswer refers to pool tiles
 * by id.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using UnityEngine;

public class SLLinkPool
{
    private GameObject root;
    private SLLinkPoolTile[,] poolTiles;

    public List<SLLinkPoolTile> poolList;
    static List<string> Alphabet = new List<string>() { "A", "B", "C", "D", "E", "F", "G", "H", "I", "J", "K", "L", "M", "N", "O", "P", "Q", "R", "S", "T", "U", "V", "W", "X", "Y", "Z" };
    private Vector3[,] tilePositions;

    public SLLinkPool (GameObject root, string answer) 
    {
        this.root = root;

        SLPuzzleData puzzleData = Singleton<SLGameManager>.Instance.puzzleData;

        poolTiles = new SLLinkPoolTile[6,2];
        poolList = new List<SLLinkPoolTile>();
        tilePositions = new Vector3[6,2];

        //generate tiles

        //add all answer letters
        //set target list as answer
        List<string> letterList = new List<string>();

        //seed
        UnityEngine.Random.seed = Singleton<SLGameManager>.Instance.currentLevel * 100 + Singleton<SLGameManager>.Instance.currentPuzzle;
        
        // Fillers are drawn under the seed level × 100 + puzzle (level 3, puzzle 7 gives 307), so
        // a given puzzle always gets the same fillers. The seed is then reset from the tick count,
        // so the shuffle and colours vary. Repeated answer letters are kept.
        for (int i=0; i < puzzleData.answer.Length; i++)
        {
            letterList.Add(puzzleData.answer[i].ToString().ToUpper());
        }

        //get excess char list
        List<string> excessList = Alphabet.Where(letter => !letterList.Contains(letter)).ToList();

        //add 12 - answer.length excess chars to target
        for (int i=0; i < 12 - puzzleData.answer.Length; i++)
        {
            // The filler list is refiltered after each pick, so fillers never repeat or match an
            // answer letter; "CAT", for example, takes 9 of the 23 remaining letters.
            letterList.Add(excessList[UnityEngine.Random.Range(0, excessList.Count)]);
            excessList = excessList.Where(letter => !letterList.Contains(letter)).ToList();
        }

        //reset seed
        UnityEngine.Random.seed = Environment.TickCount;
        
        //shuffle tiles
        letterList.Shuffle();

        //order letters
        float x = -2.65f;
        // Columns run from -2.65 to 2.65 in steps of 1.06, and rows sit at 0.53 and -0.53, so the
        // grid is centred on root.
        float y = 0.53f;
        float xSpace = 1.06f;
        float ySpace = 1.06f;

        float currentX = x;
        float currentY = y;

        for (int j=0; j < 2; j++)
        {
            for (int i=0; i < 6; i++)
            {
                //track position
                tilePositions[i,j] = new Vector3(currentX, currentY, 0);
                
                GameObject go = UnityEngine.Object.Instantiate(Resources.Load("LinkPoolTile"), new Vector3(currentX, currentY, 0), Quaternion.identity) as GameObject;
                go.transform.SetParent(root.transform, false);

                SLLinkPoolTile tile = go.GetComponent<SLLinkPoolTile>();

                tile.xPos = i;
                tile.yPos = j;

                //assign random letter
                tile.letter = letterList[0];
                // Letters are taken from the front of the shuffled list in row order.
                letterList.RemoveAt(0);

                poolTiles[i,j] = tile;
                poolList.Add(tile);

                currentX += xSpace;
            }

            currentX = x;
            currentY -= ySpace;
        }

        //assign colors
        AssignColors();

        Show();
	}
	
	//for restore data
	public SLLinkPool (GameObject root, string answer, SLPuzzleSaveData data)  : this(root, answer)
    {
        // The plain constructor has already made tiles with new letters and colours. Here the
        // letters are replaced from linkPoolData, twelve characters in row order, while the
        // colours stay as drawn.
        string linkAnswerData = data.linkAnswerData;
        string linkHintsData = data.linkHintsData;
        string linkPoolData = data.linkPoolData;

        //init tile letters
        int index = 0;
        for (int j=0; j < 2; j++)
        {
            for (int i=0; i < 6; i++)
            {
                poolTiles[i,j].letter = linkPoolData[index].ToString().ToUpper();
                
                index++;
            }
        }
        
        //set used tiles
        for (var i=0; i < linkAnswerData.Length; i++)
        {
            // Each placed answer letter claims the first unused pool tile with that letter, so
            // repeated letters take distinct tiles. Hints run afterwards and claim from what is
            // left.
            string letter = linkAnswerData[i].ToString();
            if (letter != "-")
            {
                List<SLLinkPoolTile> filteredTiles = poolList.Where(t => t.letter == letter && !t.isUsed).ToList();
                if (!filteredTiles.IsNullOrEmpty())
                {
                    filteredTiles[0].isUsed = true;
                }
            }
        }

        //set used hints tiles
        for (var i=0; i < linkHintsData.Length; i++)
        {
            string letter = linkHintsData[i].ToString();
            if (letter != "-")
            {
                List<SLLinkPoolTile> filteredTiles = poolList.Where(t => t.letter == letter && !t.isUsed).ToList();
                if (!filteredTiles.IsNullOrEmpty())
                {
                    filteredTiles[0].isUsed = true;
                    filteredTiles[0].isHint = true;
                }
            }
        }
    }

    public string poolData
    {
        get
        {
            string result = string.Empty;
            // Row order matches how tiles are filled and restored, so top row ABCDEF and bottom
            // row GHIJKL give "ABCDEFGHIJKL".
            for (int j=0; j < 2; j++)
            {
                for (int i=0; i < 6; i++)
                {
                    result += poolTiles[i,j].letter;
                }
            }
            return result;
        }
    }

    private void AssignColors()
    {
        // Tiles are coloured in row order, so the left, upper, upper-left and upper-right
        // neighbours already have colours and are excluded, and later tiles exclude this one in
        // turn. As a result, no touching tiles share a colour, diagonals included. At most four of
        // the eight colours are removed, and Remove on a colour already gone just returns false.
        for (int j=0; j < 2; j++)
        {
            for (int i=0; i < 6; i++)
            {
                //prepare dictionary
                Dictionary<SLColorType, int> colorDataDictionary = new Dictionary<SLColorType, int>();
                colorDataDictionary.Add(SLColorType.Pink, 0);
                colorDataDictionary.Add(SLColorType.Blue, 0);
                colorDataDictionary.Add(SLColorType.Orange, 0);
                colorDataDictionary.Add(SLColorType.Green, 0);
                colorDataDictionary.Add(SLColorType.Purple, 0);
                colorDataDictionary.Add(SLColorType.Yellow, 0);
                colorDataDictionary.Add(SLColorType.Red, 0);
                colorDataDictionary.Add(SLColorType.Cyan, 0);
                
                //remove left
                if (i > 0)
                {
                    colorDataDictionary.Remove(poolTiles[i-1,j].tileColor);
                }
                
                //remove up
                if (j > 0)
                {
                    colorDataDictionary.Remove(poolTiles[i,j-1].tileColor);
                }
                
                //remove upright
                if (i < 5 && j > 0)
                {
                    colorDataDictionary.Remove(poolTiles[i+1,j-1].tileColor);
                }

                //remove upleft
                if (i > 0 && j > 0)
                {
                    colorDataDictionary.Remove(poolTiles[i-1,j-1].tileColor);
                }

                //random color
                List<SLColorType> colorCandidates = colorDataDictionary.Keys.ToList();
                poolTiles[i,j].tileColor = colorCandidates[UnityEngine.Random.Range(0, colorCandidates.Count)];
            }
        }
    }

    public void ShowTile(int id)
    {
        SLLinkPoolTile tile = poolList.Where(t => t.id == id).FirstOrDefault();
        if (tile != null)
        {
            // Frees and re-shows the tile with that id, and does nothing for an unknown id.
            tile.isUsed = false;
            tile.Show(0);
        }
    }

    private void Show()
    {
        for (var i=0; i < 6; i++)
        {
            for (var j=0; j < 2; j++)
            {
                // Each tile appears after its own random delay of up to 0.1 s.
                poolTiles[i,j].Show(0.1f);
            }
        }
    }

    public IEnumerator Shuffle()
    {
        //collect initial tile positions
        List<Vector3> positions = new List<Vector3>();
        // Only on-screen positions move: poolTiles, poolList, xPos and yPos keep their order, so
        // poolData still reports the grid order rather than what the player sees. Taking positions
        // from tilePositions keeps repeated shuffles on the original slots.
        for (var i=0; i < 6; i++)
        {
            for (var j=0; j < 2; j++)
            {
                positions.Add(tilePositions[i,j]);
            }
        }

        //shuffle position list
        positions.Shuffle();

        //set tile positions
        for (var i=0; i < 6; i++)
        {
            for (var j=0; j < 2; j++)
            {
                poolTiles[i,j].transform.localPosition = positions[0];
                positions.RemoveAt(0);
            }
        }

        //do pop
        this.Pop();

        // Waits 0.2 s, the longest pop: up to 0.1 s of delay plus two 0.05 s scale steps.
        yield return new WaitForSeconds(0.2f);
    }

    public bool IsHintLetterAvailable (string letter)
    {
        List<SLLinkPoolTile> tiles = poolList.Where(t => !t.isHint && !t.isUsed && t.letter.ToUpper() == letter.ToUpper()).ToList();
        if(tiles.IsNullOrEmpty())
        {
            return false;
        }
        else
        {
            return true;
        }
    }

    public int UseHintLetter(string letter)
    {
        // The letter is matched case-insensitively among tiles that are neither used nor hints.
        // The first such tile is marked and its id returned, or -1 when none is left.
        List<SLLinkPoolTile> tiles = poolList.Where(t => !t.isHint && !t.isUsed && t.letter.ToUpper() == letter.ToUpper()).ToList();
        if(tiles.IsNullOrEmpty())
        {
            return -1;
        }
        else
        {
            tiles[0].isHint = true;
            tiles[0].isUsed = true;
            return tiles[0].id;
        }
    }

    public void MarkTileAsHint (int id)
    {
        // The id must belong to a pool tile here.
        SLLinkPoolTile tile = poolList.Where(t => t.id == id).FirstOrDefault();
        tile.isHint = true;
    }

    private void Print()
    {
        for (var j=0; j < 2; j++)
        {
            string line = string.Empty;
            for (var i=0; i < 6; i++)
            {
                line += poolTiles[i,j].letter;
            }

            CustomDebug.Log(line);
        }
    }

    public void Pop()
    {
        for (var i=0; i < 6; i++)
        {
            for (var j=0; j < 2; j++)
            {
                poolTiles[i,j].Pop(UnityEngine.Random.Range(0f, 0.1f));
            }
        }
    }

    public void Reset()
    {
        for (var i=0; i < 6; i++)
        {
            for (var j=0; j < 2; j++)
            {
                poolTiles[i,j].Reset();
            }
        }
    }

    public void Destroy()
    {
        // Destroys every child of root, the pool tiles included.
        foreach (Transform child in root.transform)
        {
            GameObject.Destroy(child.gameObject);
        }
    }
}
