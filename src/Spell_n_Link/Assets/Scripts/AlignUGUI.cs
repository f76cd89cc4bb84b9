/*
 * Anchors this UI element vertically once, on Awake. The screen ratio is clamped between the two
 * phone ratios, mapped linearly onto a value between minClampPos and maxClampPos, and used as the
 * height of both anchors. offset becomes the anchored y. Each intermediate value is written to the
 * debug log.
 */
using UnityEngine;

public class AlignUGUI : MonoBehaviour 
{
	public float offset;
	public float minClampPos = 0.5f;
	public float maxClampPos = 0.5f;
	
	/*
	 * iPhone 4S
	 * 640 x 960 (2:3, 0.66666)
	 * 
	 * iPhone 5S
	 * 640 x 1136 (0.5634)
	 */
	
	static float iPhone4SAR = 0.66666f; // 2:3
	static float iPhone5SAR = 0.5634f;
	
	void Awake()
	{
		Execute();
	}

	void Execute()
	{
		float aspectRatio = (float)Screen.width / (float)Screen.height;
		float clampedAspectRatio = aspectRatio;

		if (clampedAspectRatio > iPhone4SAR)
		{
		    clampedAspectRatio = iPhone4SAR;
        }
        else if (clampedAspectRatio < iPhone5SAR)
        {
            clampedAspectRatio = iPhone5SAR;
        }

        float arPosition = iPhone4SAR - clampedAspectRatio;
        // This is 0 for ratios of 2:3 or wider and 1 for 0.5634 or narrower. A ratio of about
        // 0.615 gives 0.5, which lands midway between the two clamp values.
        float arNormalizedPosition = arPosition / (iPhone4SAR - iPhone5SAR);
        float normalizedPos = arNormalizedPosition * (maxClampPos - minClampPos) + minClampPos;

        CustomDebug.Log("height: " + Screen.height, null);
        CustomDebug.Log("cam.pixheight: " + Camera.main.pixelHeight, null);
        CustomDebug.Log("aspectRatio: " + aspectRatio, null);
        CustomDebug.Log("clampedAspectRatio: " + clampedAspectRatio, null);
        CustomDebug.Log("arPosition: " + arPosition, null);
        CustomDebug.Log("arNormalizedPosition: " + arNormalizedPosition, null);
        CustomDebug.Log("normalizedPos: " + normalizedPos, null);

        RectTransform thisRT = gameObject.GetComponent<RectTransform>();

        // Without a RectTransform the values are still computed and logged, but nothing moves.
        if (thisRT != null)
        {
            // Equal min and max anchors pin the element to one point: horizontally centred, at
            // normalizedPos of the parent's height.
            thisRT.anchorMin = new Vector2(0.5f, normalizedPos);
            thisRT.anchorMax = new Vector2(0.5f, normalizedPos);

            // Align with offset          
            Vector3 localPos = thisRT.anchoredPosition;
            // The Vector3 converts to the Vector2 anchoredPosition, so z is dropped. x is kept and
            // y becomes offset from the anchor point.
            thisRT.anchoredPosition = new Vector3(localPos.x, offset, 0);
        }
	}
}
