// Stands in for RealTime of the NGUI UI plug-in: the time between frames measured on the real
// clock, so it keeps going while Time.timeScale is 0.
using UnityEngine;

public class RealTime : MonoBehaviour
{
	static RealTime mInst;

	float mRealTime = 0f;
	float mRealDelta = 0f;

	/// <summary>
	/// The real time between the last two frames, clamped to one second.
	/// </summary>
	static public float deltaTime
	{
		get
		{
			if (mInst == null)
			{
				GameObject go = new GameObject("_RealTime");
				mInst = go.AddComponent<RealTime>();
				mInst.mRealTime = Time.realtimeSinceStartup;
			}
			return mInst.mRealDelta;
		}
	}

	void Update()
	{
		float rt = Time.realtimeSinceStartup;
		mRealDelta = Mathf.Clamp01(rt - mRealTime);
		mRealTime = rt;
	}
}
