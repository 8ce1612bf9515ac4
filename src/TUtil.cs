/*
 * Static helpers for percentages and for scaling pixel sizes from a 1024x768 reference layout to
 * the current screen.
 */
using UnityEngine;

public class TUtil
{
	public static float GetValorFromPercent (float aValorMain, float aPercent)
	{
		return aValorMain * aPercent / 100f;
	}

	public static float GetPercent (float aValor, float aValorMain)
	{
		// Returns 0 instead of dividing by zero.
		if (aValorMain == 0f) {
			return 0f;
		}
		return aValor * 100f / aValorMain;
	}

	public static float GetPixelRelativeW (float aPixel)
	{
		// A 512 value on a 2048-wide screen is 50%, which gives 1024 pixels.
		float percent = aPixel * 100f / 1024f;
		return Screen.width * percent / 100f;
	}

	public static float GetPixelRelativeH (float aPixel)
	{
		float percent = aPixel * 100f / 768f;
		return Screen.height * percent / 100f;
	}

	public static bool GetIsPad3 ()
	{
		return Screen.width >= 2048;
	}

	public static bool GetIsRetina ()
	{
		return Screen.width >= 960;
	}
}
