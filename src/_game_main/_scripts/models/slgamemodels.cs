using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using UnityEngine;
using TMPro;
using DG.Tweening;
using HedgehogTeam.EasyTouch;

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
            return answerTiles.Where(t => t.isUsed == true).Count() == answerText.Length;
        }
    }

    public bool isCorrect
    {
        get 
        {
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

        SLLinkAnswerTile answerTile = answerTiles.Where(t => !t.isUsed).FirstOrDefault();
        answerTile.poolid = tile.id;
        answerTile.letter = tile.letter;
        answerTile.isUsed = true;
        answerTile.Show(0);
        return true;
    }

    public string GetHintLetter ()
    {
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

public class SLLinkAnswerTile: MonoBehaviour
{
    public SpriteRenderer spriteRenderer;
    public TextMeshPro text;

    public SLLinkPoolTile poolTile;
    public int poolid;

    private SLColorType textColor;

    private bool _isHint;
    public bool isHint
    {
        get
        {
            return _isHint;
        }
        set
        {
            _isHint = value;

            if (_isHint)
            {
                isUsed = true;
                spriteRenderer.color = new Color(100.0f / 255.0f, 100.0f / 255.0f, 100.0f / 255.0f);
            }
        }
    }


    private SLColorType _tileColor;
    public SLColorType tileColor
    {
        get
        {
            return _tileColor;
        }
        set
        {
            _tileColor = value;
            spriteRenderer.color = SLColorDataConst.data[value];
        }
    }

    public string letter
    {
        get
        {
            return text.text;
        }

        set
        {
            text.text = value[0].ToString().ToUpper();
        }
    }

    private bool _isUsed = false;
    public bool isUsed
    {
        get
        {
            return _isUsed;
        }

        set
        {
            _isUsed = value;
            CustomDebug.Log("setting isUsed " + _isUsed);
            if(_isUsed)
            {
                spriteRenderer.gameObject.SetActive(true);
                text.gameObject.SetActive(true);
            }
            else
            {
                spriteRenderer.gameObject.SetActive(false);
                text.gameObject.SetActive(false);
            }
        }
    }

    public static int count = 0;

    void Awake ()
    {
    }

    void Start () 
    {
        Vector3 currentSR = spriteRenderer.gameObject.transform.localPosition;
        Vector3 currentText = text.gameObject.transform.localPosition;

        spriteRenderer.gameObject.transform.localPosition = new Vector3(currentSR.x, currentSR.y, currentSR.z + (count*-0.01f) - 0.001f); 
        text.gameObject.transform.localPosition = new Vector3(currentText.x, currentText.y, currentText.z + (count*-0.01f) - 0.004f); 

        count++;
	}

	void OnEnable()
	{
        EasyTouch.On_TouchStart += On_TouchStart;
	}

	void OnDisable ()
	{
		UnsubscribeEvent ();
	}

	void OnDestroy ()
	{
		UnsubscribeEvent();
	}

	void UnsubscribeEvent ()
	{
		EasyTouch.On_TouchStart -= On_TouchStart;
	}

	void On_TouchStart (Gesture gesture) //pressed
	{
		if(isUsed && !isHint && gesture.GetCurrentPickedObject () == gameObject) {
			Singleton<SLGameManager>.Instance.Process(this);
		}
	}

	public void Pop (float delayMax = 0)
    {
        float originalScale = this.transform.localScale.x;
        DG.Tweening.Sequence s = DOTween.Sequence();
				s.Append(this.transform.DOScale(originalScale * 1.2f, 0.05f).SetDelay (delayMax));
				s.Append (this.transform.DOScale (originalScale, 0.05f));
    }

	public void Show (float delayMax = 0)
    {
        float delay = UnityEngine.Random.Range(0f, delayMax);

        this.spriteRenderer.DOFade(1, 0f).SetDelay(delay);

		Pop (delay);
    }

	public void Select ()
    {
        this.spriteRenderer.DOFade(0.2f, 0f);
    }

	public void Hide ()
    {
        this.isUsed = false;
    }

	public void Reset ()
	{
		if (isHint) {
			return;
		}

		isUsed = false;
        Show(0);
	}
}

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
        
        for (int i=0; i < puzzleData.answer.Length; i++)
        {
            letterList.Add(puzzleData.answer[i].ToString().ToUpper());
        }

        //get excess char list
        List<string> excessList = Alphabet.Where(letter => !letterList.Contains(letter)).ToList();

        //add 12 - answer.length excess chars to target
        for (int i=0; i < 12 - puzzleData.answer.Length; i++)
        {
            letterList.Add(excessList[UnityEngine.Random.Range(0, excessList.Count)]);
            excessList = excessList.Where(letter => !letterList.Contains(letter)).ToList();
        }

        //reset seed
        UnityEngine.Random.seed = Environment.TickCount;
        
        //shuffle tiles
        letterList.Shuffle();

        //order letters
        float x = -2.65f;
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
                poolTiles[i,j].Show(0.1f);
            }
        }
    }

    public IEnumerator Shuffle()
    {
        //collect initial tile positions
        List<Vector3> positions = new List<Vector3>();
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
        foreach (Transform child in root.transform)
        {
            GameObject.Destroy(child.gameObject);
        }
    }
}
