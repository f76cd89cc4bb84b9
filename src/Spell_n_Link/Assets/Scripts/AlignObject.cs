/*
 * Sets this object's local y position once, on Awake, from the screen's width-to-height ratio. The
 * ratio is clamped between the two phone ratios below and mapped onto a value between minClampPos
 * and maxClampPos. That value is then scaled into a y position.
 */
using UnityEngine;

public class AlignObject : MonoBehaviour 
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
		float ratio = (float)Screen.width / (float)Screen.height;
		
		float clampedRatio = ratio;
		// A wider screen, such as 0.75, is clamped to 0.66666, which gives minClampPos.
		if (clampedRatio > iPhone4SAR)
		{
			clampedRatio = iPhone4SAR;
		}
		else if (clampedRatio < iPhone5SAR)
		{
			clampedRatio = iPhone5SAR;
		}

		// clamped normalization values
		float arPosition = iPhone4SAR - clampedRatio;
		// This is 0 at 2:3 and 1 at 0.5634. A 640x1136 screen gives 0.10326 / 0.10326 = 1, so
		// normPos becomes maxClampPos.
		float arNormPosition = arPosition / (iPhone4SAR - iPhone5SAR);
		float normPos = arNormPosition * (maxClampPos - minClampPos) + minClampPos;
		float multiplier = 6.66666f / clampedRatio;
		// At a ratio of 0.66666 the multiplier is 10, so a normPos of 0.6 gives y = 1 + offset.
		// The x position is kept and z is set to 0.
		float pos = (normPos - 0.5f) * multiplier + offset; // y
		Vector3 localPos = gameObject.transform.localPosition;

		gameObject.transform.localPosition = new Vector3(localPos.x, pos, 0);
	}
}
