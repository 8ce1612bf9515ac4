using UnityEngine;

public class TUtil
{
	public static float GetValorFromPercent (float aValorMain, float aPercent)
	{
		float num = aValorMain * aPercent / 100f;
		return num;
	}

	public static float GetPercent (float aValor, float aValorMain)
	{
		if (aValorMain == 0f) {
			return 0f;
		}
		float num = aValor * 100f / aValorMain;
		return num;
	}

	public static float GetPixelRelativeW (float aPixel)
	{
		float num = aPixel * 100f / 1024f;
		float num2 = (float)Screen.width * num / 100f;
		return num2;
	}

	public static float GetPixelRelativeH (float aPixel)
	{
		float num = aPixel * 100f / 768f;
		float num2 = (float)Screen.height * num / 100f;
		return num2;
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
