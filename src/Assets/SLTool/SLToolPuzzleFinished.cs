/*
 * Colours a puzzle label green when the tool model holds a difficulty under "<current
 * level>-<label text>", and light grey otherwise, rechecking each time it is enabled.
 */
using UnityEngine;
using UnityEngine.UI;

public class SLToolPuzzleFinished : MonoBehaviour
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
                // Check if this puzzle of the level has a difficulty
                bool valid = true;
                // Uses the same key form as the level check, so a green puzzle counts toward a
                // green level.
                if (!cont.model.difficulty.ContainsKey(cont.level + "-" + t.text))
                {
                    valid = false;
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
