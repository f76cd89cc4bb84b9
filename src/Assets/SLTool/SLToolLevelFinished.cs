/*
 * Colours a level label green when the tool model holds a difficulty for each of puzzles 1 to 20
 * of that level, keyed "<label text>-<n>". Otherwise the label is light grey, and the check reruns
 * each time the object is enabled.
 */
using UnityEngine;
using UnityEngine.UI;

public class SLToolLevelFinished : MonoBehaviour
{
    void OnEnable()
    {
        Text t = gameObject.GetComponentInChildren<Text>();
        if (t)
        {
            GameObject toolController = GameObject.FindWithTag("ToolController");
            SLToolController cont = toolController.GetComponent<SLToolController>();
            if (cont)
            {
                // Check every puzzle of this level if it has a difficulty
                bool valid = true;
                // A single missing key is enough to grey the label.
                for (int i = 1; i <= 20; i++)
                {
                    if (!cont.model.difficulty.ContainsKey(t.text + "-" + i))
                    {
                        valid = false;
                    }
                }

                if (valid)
                {
                    t.color = new Color(0f, 1f, 0f);
                }
                else
                {
                    t.color = new Color(0.8f, 0.8f, 0.8f);
                }
            }
        }
    }
}
