// Stands in for UIRoot of the NGUI UI plug-in: the root of a UI, scaled so that activeHeight
// virtual pixels fill the screen height.
using UnityEngine;

public class UIRoot : MonoBehaviour
{
	public enum Scaling
	{
		PixelPerfect,
		FixedSize,
	}

	public Scaling scalingStyle = Scaling.PixelPerfect;
	public int manualHeight = 720;
	public int minimumHeight = 320;
	public int maximumHeight = 1536;

	/// <summary>
	/// The height of the UI in virtual pixels: manualHeight when fixed, else the screen height
	/// kept within minimumHeight and maximumHeight.
	/// </summary>
	public int activeHeight
	{
		get
		{
			int height = Mathf.Max(2, Screen.height);
			if (scalingStyle == Scaling.FixedSize) return manualHeight;
			if (height < minimumHeight) return minimumHeight;
			if (height > maximumHeight) return maximumHeight;
			return height;
		}
	}

	/// <summary>
	/// Virtual pixels per screen pixel, e.g. 720 / 1080 = 0.667 for a fixed 720 on a 1080 screen.
	/// </summary>
	public float pixelSizeAdjustment
	{
		get { return (float)activeHeight / Mathf.Max(2, Screen.height); }
	}

	void Update()
	{
		float size = 2f / activeHeight;
		transform.localScale = new Vector3(size, size, size);
	}
}
