using System;
using UnityEngine;

/// <summary>
/// Fades the screen from or to a colour: a fade in starts at the colour and clears, a fade out
/// starts clear and ends at the colour. The overlay is one object made on first use; onFadeFinish
/// is called when the fade ends. With ignoreTimeScale the fade runs on real time.
/// </summary>
public class CameraFade : MonoBehaviour
{
	private static CameraFade smInstance;

	public Color ScreenOverlayColor = new Color(0f, 0f, 0f, 0f);

	private Color mTargetColor = new Color(0f, 0f, 0f, 0f);
	private Color mDeltaColor = new Color(0f, 0f, 0f, 0f);
	private float mFadeDelay = 0f;
	private bool mIgnoreTimeScale = false;
	private float mLastRealTime = 0f;
	private Action mOnFadeFinish;

	private static CameraFade Instance
	{
		get
		{
			if (smInstance == null)
			{
				GameObject go = new GameObject("CameraFade");
				UnityEngine.Object.DontDestroyOnLoad(go);
				smInstance = go.AddComponent<CameraFade>();
			}
			return smInstance;
		}
	}

	public static void StartAlphaFade(Color color, bool isFadeIn, float fadeDuration, float fadeDelay, Action onFadeFinish = null, bool ignoreTimeScale = false)
	{
		CameraFade fade = Instance;
		Color clear = new Color(color.r, color.g, color.b, 0f);
		fade.mOnFadeFinish = onFadeFinish;
		if (fadeDuration <= 0f)
		{
			fade.ScreenOverlayColor = isFadeIn ? clear : color;
			fade.mTargetColor = fade.ScreenOverlayColor;
			fade.Finish();
			return;
		}
		fade.ScreenOverlayColor = isFadeIn ? color : clear;
		fade.mTargetColor = isFadeIn ? clear : color;
		fade.mDeltaColor = (fade.mTargetColor - fade.ScreenOverlayColor) / fadeDuration;
		fade.mIgnoreTimeScale = ignoreTimeScale;
		fade.mFadeDelay = fadeDelay;
		fade.mLastRealTime = Time.realtimeSinceStartup;
	}

	private void Update()
	{
		float now = Time.realtimeSinceStartup;
		float delta = mIgnoreTimeScale ? now - mLastRealTime : Time.deltaTime;
		mLastRealTime = now;
		if (ScreenOverlayColor == mTargetColor)
		{
			return;
		}
		if (mFadeDelay > 0f)
		{
			mFadeDelay -= delta;
			return;
		}
		if (Mathf.Abs(ScreenOverlayColor.a - mTargetColor.a) <= Mathf.Abs(mDeltaColor.a) * delta)
		{
			ScreenOverlayColor = mTargetColor;
		}
		else
		{
			ScreenOverlayColor = ScreenOverlayColor + mDeltaColor * delta;
		}
		// A step that reaches the target, or ends within Color's equality of it, ends the fade;
		// the check at the top would otherwise stop it there without its callback.
		if (ScreenOverlayColor == mTargetColor)
		{
			ScreenOverlayColor = mTargetColor;
			Finish();
		}
	}

	private void Finish()
	{
		mDeltaColor = new Color(0f, 0f, 0f, 0f);
		Action onFinish = mOnFadeFinish;
		mOnFadeFinish = null;
		if (onFinish != null)
		{
			onFinish();
		}
	}
}
