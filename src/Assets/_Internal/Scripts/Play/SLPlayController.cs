/*
 * Runs a title-screen word puzzle: the player drags across letter tiles to spell PLAY or DAILY,
 * which hides the main panel and shows the levels or daily panel. Tiles call AddLetter to append
 * to the answer text and call Process when the gesture ends; processOffObject makes Process act
 * once per word, because several tiles may call it, and AddLetter rearms it. Wrong words shake the
 * title and count attempts, showing a hint from the second and another panel from the fourth.
 * Reset shuffles tile positions and runs on start, after each correct word and on resume.
 */
using System.Collections;
using System.Collections.Generic;
using DG.Tweening;
using UnityEngine;
using TMPro;
using DarkTonic.MasterAudio;

public class SLPlayController : MonoBehaviour
{
    public SLPanel main;
    public SLPanel levels;
    public SLPanel daily;

    public GameObject title;

    public SLPlayTile[] tiles;
    public TextMeshProUGUI answer;

    public GameObject hint;

    public SLPanel idiotPanel;

    /// <summary>
    /// Counts wrong words since the last Reset and drives the hint and panel thresholds.
    /// </summary>
    int attempts = 0;

    /// <summary>
    /// Set by the first Process call of a word and cleared by the next AddLetter, so later Process
    /// calls for the same gesture return early.
    /// </summary>
    bool processOffObject = false;

    /// <summary>
    /// Stops a second shake from starting while the 0.2 second shake sequence runs.
    /// </summary>
    bool isShaking = false;

    /// <summary>
    /// Tap sound index, which rises with each letter of a word and is reset in Process.
    /// </summary>
    int buttonSound = 0;

    // Use this for initialization
    void Awake()
    {
        for (int i = 0; i < tiles.Length; i++)
        {
        }
    }

    void Start()
    {
        Reset();
    }

    public void Reset()
    {
        this.attempts = 0;
        this.hint.SetActive(false);

        // Reset needs at least nine tiles, because it reads indices 4, 5, 7 and 8.
        for (int i = 0; i < tiles.Length; i++) 
        {
            if (i < 4)
            {
                // Each of the first four tiles swaps places with a random one of tiles 0 to 3 (the
                // integer Range excludes 4); only positions move, and the array order stays the
                // same.
                int index = UnityEngine.Random.Range(0, 4);

                if (index != i)
                {
                    Vector3 position = this.tiles[i].gameObject.transform.localPosition;
                    this.tiles[i].gameObject.transform.localPosition = this.tiles[index].gameObject.transform.localPosition;
                    this.tiles[index].gameObject.transform.localPosition = position;
                }
            }

            // Every tile pops back to full size after a random delay of 0.1 to 0.3 seconds.
            this.tiles[i].Pop(Random.Range(0.1f, 0.3f));
        }

        var ran = Random.Range(0,2);
        // Half the time tiles 4 and 8 swap places, and tiles 5 and 7 swap, shuffling the remaining
        // positions.
        if (ran == 0)
        {
            Vector3 position = this.tiles[4].gameObject.transform.localPosition;
            this.tiles[4].gameObject.transform.localPosition = this.tiles[8].gameObject.transform.localPosition;
            this.tiles[8].gameObject.transform.localPosition = position;

            position = this.tiles[5].gameObject.transform.localPosition;
            this.tiles[5].gameObject.transform.localPosition = this.tiles[7].gameObject.transform.localPosition;
            this.tiles[7].gameObject.transform.localPosition = position;
        }
    }

    public void AddLetter(string letter)
    {
        if (processOffObject == true)
        {
            processOffObject = false;
        }

        answer.text += letter;

        // Make sound
        SLSoundManager.Instance.PlayTap(buttonSound);
        buttonSound++;
    }

    public void Process(bool onObject = true)
    {
        if (processOffObject == false)
        {
            processOffObject = true;
        }
        else
        {
            return;
        }

        this.buttonSound = 0;

        // A correct word calls Reset, which zeros attempts, so neither the hint nor idiotPanel
        // opens below.
        if (answer.text.Equals("PLAY"))
        {
            main.Hide();
            levels.Show();

            Reset();
        }
        else if (answer.text.Equals("DAILY"))
        {
            main.Hide();
            daily.Show();

            Reset();
        }
        else
        {
            if (this.isShaking == false)
            {
                MasterAudio.PlaySound("wrong");
                this.isShaking = true;
                RectTransform rect = this.title.GetComponent<RectTransform>();
                Vector2 startPosition = rect.anchoredPosition;

                Sequence seq = DOTween.Sequence();
                // The shake moves 20 left, then 20 right of the start, then back, taking 0.2
                // seconds in all, which matches the wait in EnableShake.
                seq.Append(rect.DOAnchorPosX(startPosition.x - 20, 0.05f));
                seq.Append(rect.DOAnchorPosX(startPosition.x + 20, 0.1f));
                seq.Append(rect.DOAnchorPosX(startPosition.x, 0.05f));

                this.StartCoroutine(this.EnableShake());
            }

            attempts += 1;
        }

        // Traced: the first wrong word triggers nothing more, the second and third show the hint,
        // and the fourth and later show idiotPanel.
        if (attempts >= 4)
        {
            this.idiotPanel.Show();
        }
        else if (attempts >= 2)
        {
            // The hint starts at 90 percent of its current scale and springs back over 0.4
            // seconds.
            float startScale = this.hint.gameObject.transform.localScale.x;
            this.hint.gameObject.transform.localScale = new Vector3(startScale * 0.9f, startScale * 0.9f, startScale * 0.9f);
            this.hint.SetActive(true);
            this.hint.gameObject.transform.DOScale(startScale, 0.4f).SetEase(Ease.OutElastic);
        }

        // The answer is cleared for every outcome, ready for the next word.
        answer.text = string.Empty;
    }

    IEnumerator EnableShake()
    {
        yield return new WaitForSeconds(0.2f);
        this.isShaking = false;
    }
    
    void OnApplicationPause(bool paused)
    {
        if (paused)
        {
        }
        else
        {
            // Returning from pause reshuffles the tiles and resets attempts.
            this.Reset();
        }
    }
}
