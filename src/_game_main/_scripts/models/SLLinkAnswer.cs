/*
 * Lays out one answer tile per letter under root, centred on x = 0, and tracks which slots the
 * player filled (isUsed) and which a hint fixed (isHint, which also marks the tile used). Add
 * fills the leftmost free slot with a pool tile's letter and keeps its id in poolid, and the hint
 * methods take or return pool ids the same way. answerData and hintsData write the state as one
 * character per slot with '-' elsewhere, and the restoring constructor reads them back after
 * running the plain one.
 */
using System.Collections.Generic;
using System.Linq;
using UnityEngine;

public class SLLinkAnswer
{
    private GameObject root;
    private string answerText;
    private List<SLLinkAnswerTile> answerTiles;

    public SLLinkAnswer (GameObject root, string answer) 
    {
        this.root = root;
        this.answerText = answer.ToUpper();
        answerTiles = new List<SLLinkAnswerTile>();
        
        //scale and position
        float xMax = 0.615f;
        float xSpace = 6.3f;
        // Answers under six letters are laid out as if six long, which caps tile size. For
        // example, "CAT" gives letterCount 6, scale 0.1025 and margin 1.05, and first x = -1.575 +
        // 0.525 = -1.05, so the tiles sit at -1.05, 0 and 1.05.
        int maxLetterCount = 6; //max visible tile count;
        int letterCount = answerText.Length;
        if (letterCount < maxLetterCount)
        {
            letterCount = maxLetterCount;
        }
        float localScale = xMax / (letterCount);

        float xMargin = xSpace / (letterCount);
        float xInitialOffset = ((xMargin * answerText.Length)/-2) + ((0.5f) * xMargin);

        float currentX = xInitialOffset;

        for (var i=0; i < answerText.Length; i++)
            {
                // Instantiate puts the tile at (currentX, 0, 0) in world space, and SetParent with
                // worldPositionStays false keeps those numbers as its local position under root.
                GameObject go = UnityEngine.Object.Instantiate(Resources.Load("LinkAnswerTile"), new Vector3(currentX, 0, 0), Quaternion.identity) as GameObject;
                go.transform.SetParent(root.transform,false);
                go.transform.localScale = new Vector3(localScale, localScale, localScale);

                SLLinkAnswerTile tile = go.GetComponent<SLLinkAnswerTile>();
                answerTiles.Add(tile);
                
                currentX += xMargin;
            }
	}

    //for restore data
    public SLLinkAnswer (GameObject root, string answer, SLPuzzleSaveData data) : this(root, answer)
    {
        // Each string has one character per slot, as answerData and hintsData produce, with '-'
        // meaning empty. poolid is not set here; Connect is what links used tiles to pool ids.
        string linkAnswerData = data.linkAnswerData;
        string linkHintsData = data.linkHintsData;

        //init link answer tiles
        for (var i=0; i < linkAnswerData.Length; i++)
        {
            string letter = linkAnswerData[i].ToString();
            CustomDebug.Log("Answer letter " + letter);
            if (letter != "-")
            {
                CustomDebug.Log("Showing letter " + letter);
                answerTiles[i].letter = letter;
                answerTiles[i].isUsed = true;
                answerTiles[i].Show(0);
            }
        }

        //init hint tiles
        for (var i=0; i < linkHintsData.Length; i++)
        {
            string letter = linkHintsData[i].ToString();
            CustomDebug.Log("Hint letter " + letter);
            if (letter != "-")
            {
                CustomDebug.Log("Showing hint " + letter);
                answerTiles[i].letter = letter;
                answerTiles[i].isHint = true;
                answerTiles[i].Show(0);
            }
        }
    }

    public bool isFull
    {
        get 
        {
            // Hint tiles count as well, since setting isHint also sets isUsed.
            return answerTiles.Where(t => t.isUsed == true).Count() == answerText.Length;
        }
    }

    public bool isCorrect
    {
        get 
        {
            // Joins every tile's letter, filled or not, and compares case-insensitively, so tiles
            // C, A, T against "CAT" give true.
            string checkText = string.Empty;
            foreach (var tile in answerTiles)
            {
                checkText += tile.letter;
            }

            return answerText.ToLower() == checkText.ToLower();
        }
    }

    public string hintsData
    {
        get
        {
            string result = string.Empty;
            foreach (var tile in answerTiles)
            {
                if (tile.isHint)
                {
                    result += tile.letter;
                }
                else
                {
                    result += "-";
                }
            }

            return result;
        }
    }

    public string answerData
    {
        get
        {
            // This string complements hintsData: for "CAT" with A hinted and C placed by the
            // player, answerData is "C--" and hintsData is "-A-".
            string result = string.Empty;
            foreach (var tile in answerTiles)
            {
                if (tile.isUsed && !tile.isHint)
                {
                    result += tile.letter;
                }
                else
                {
                    result += "-";
                }
            }

            return result;
        }
    }
    
    public bool Add (SLLinkPoolTile tile)
    {
        if (isFull) { return false; }

        // Slots fill left to right: the first tile not yet used takes the pool tile's letter and
        // id.
        SLLinkAnswerTile answerTile = answerTiles.Where(t => !t.isUsed).FirstOrDefault();
        answerTile.poolid = tile.id;
        answerTile.letter = tile.letter;
        answerTile.isUsed = true;
        answerTile.Show(0);
        return true;
    }

    public string GetHintLetter ()
    {
        // Returns the correct answer letter for a random free slot (neither used nor hint), and
        // needs at least one free slot because the list is read at index 0.
        List<int> indexList = new List<int>(); //get free tile indexes
        for (var i=0; i < answerTiles.Count; i++)
        {
            if (!answerTiles[i].isHint && !answerTiles[i].isUsed)
            {
                indexList.Add(i);
            }
        }

        indexList.Shuffle();
        int index = indexList[0];
        return answerText[index].ToString();
    }

    public void UseHintLetter (string letter, int poolid)
    {
        int index = -1;
        // Fixes the hint in the first free slot whose answer letter matches. The match is
        // case-sensitive against the uppercased answer, and such a slot must exist.
        for (var i=0; i < answerText.Length; i++)
        {
            if (answerText[i].ToString() == letter && !answerTiles[i].isUsed && !answerTiles[i].isHint)
            {
                index = i;
                break;
            }
        }

        answerTiles[index].letter = letter;
        answerTiles[index].isHint = true;
        answerTiles[index].poolid = poolid;
        answerTiles[index].Show(0);
    }

    public int SwapHintLetter (string letter)
    {
        //initial index
        int initial = -1;
        // Moves a letter the player put in a wrong slot to a correct free slot as a hint. initial
        // is the first player-filled tile showing the letter, and final is the first free slot
        // where it belongs.
        for (var i=0; i < answerText.Length; i++)
        {
            if (answerTiles[i].letter == letter && answerTiles[i].isUsed && !answerTiles[i].isHint)
            {
                initial = i;
                break;
            }
        }

        //final index
        int final = -1;
        for (var i=0; i < answerText.Length; i++)
        {
            if (answerText[i].ToString() == letter && !answerTiles[i].isUsed && !answerTiles[i].isHint)
            {
                final = i;
                break;
            }
        }

        CustomDebug.Log("initial: " + initial + " , final: " + final);

        // Both searches run before Hide, so the slot being vacated cannot be picked as final. For
        // example, "CAT" with A placed in slot 0 gives initial 0 and final 1, and slot 1 becomes
        // hint A with slot 0's pool id, which is returned.
        answerTiles[initial].Hide();

        answerTiles[final].letter = letter;
        answerTiles[final].isHint = true;
        answerTiles[final].poolid = answerTiles[initial].poolid;
        answerTiles[final].Show(0);

        return answerTiles[final].poolid;
    }
    
    private void Show()
    {
        for (var i=0; i < answerText.Length; i++)
        {
            answerTiles[i].Show(0);
        }
    }

    private void Print()
    {
        string result = string.Empty;
        for (var i=0; i < answerText.Length; i++)
        {
            result += answerTiles[i].letter + " ";
        }

        CustomDebug.Log(result);
    }

    public void Pop()
    {
        for (var i=0; i < answerText.Length; i++)
        {
            answerTiles[i].Pop(UnityEngine.Random.Range(0f, 0.1f));
        }
    }

    public void Reset()
    {
        for (var i=0; i < answerText.Length; i++)
        {
            answerTiles[i].Reset();
        }
    }

    public void Destroy()
    {
        foreach (Transform child in root.transform) {
            GameObject.Destroy(child.gameObject);
        }
    }

    public void Connect(SLLinkPool pool)
    {
        // idList holds pool ids already linked, so answer tiles sharing a letter bind to different
        // pool tiles: two placed L's with pool L's 3 and 7 get 3 and 7. Hints count as used, so
        // they are linked too.
        List<int> idList = new List<int>();

        //for each answer tile get link pool tile
        foreach (var tile in answerTiles)
        {
            if (tile.isUsed)
            {
                CustomDebug.Log("Adding link for letter " + tile.letter);
                List<SLLinkPoolTile> linkPoolTiles = pool.poolList.Where(t => t.letter == tile.letter && !idList.Contains(t.id)).ToList();
                if (!linkPoolTiles.IsNullOrEmpty())
            {
                    CustomDebug.Log("Connecting to " + linkPoolTiles[0].letter + linkPoolTiles[0].id);
                    tile.poolid = linkPoolTiles[0].id; //connecting

                    idList.Add(linkPoolTiles[0].id);
                }
            }
        }
    }
}
