/*
 * Moves a Vector4 shader property of one material from its starting value to a target over a set
 * time. The material is either passed in or, in TaskBegin, taken from the first child of the unit
 * whose name starts with the given prefix and whose material has the property. TaskBegin also
 * records the starting vector. UpdateTask interpolates each tick and writes the exact target once
 * time runs past the duration. Without a unit or a material the task ends at once.
 */
using UnityEngine;
using Harmonic;

public class HMatVecChange : PerformTask 
{
	private float mDuration;
	private float mTimePassed;
	private string mPrtyName;
	private string mCompName;
	private Vector4 mVec;
	private GameObject mUnit;
	private Material mMat;
	private Vector4 mOriVec;
	
	public HMatVecChange(float Delay, float Duration, string ObjName, string PropertyName, Vector4 vec, GameObject Unit) : base(Delay)
	{
		mDuration = Duration;
		mCompName = ObjName;
		mPrtyName = PropertyName;
		mVec = vec;
		mUnit = Unit;
	}	
	
	public HMatVecChange(float Delay, float Duration, Material mat, string PropertyName, Vector4 vec, GameObject Unit) : base(Delay)
	{
		mDuration = Duration;
		mMat = mat;
		mPrtyName = PropertyName;
		mVec = vec;
		mUnit = Unit;
	}
	

	public override void UpdateTask(float DeltaTime)
	{
		mTimePassed += DeltaTime;
		Vector4 vec = Vector4.zero;
			 
		if (mUnit != null && mMat != null)
		{
			if (mTimePassed > mDuration)
			{
				mMat.SetVector(mPrtyName, mVec);
				SetTaskDone();
			}
			else
			{
				// The fraction is elapsed time over duration, so 0.5 s into a 2 s change gives
				// 0.25 of the way.
				vec = Vector4.Lerp(mOriVec, mVec, mTimePassed/mDuration);
				mMat.SetVector(mPrtyName, vec);
			}
		}
		else 
		{
			SetTaskDone();
		}
	}
	
	
	protected override void TaskBegin()
	{
		if (mUnit != null)
		{
			GameObject go = mUnit; 
			if (go != null && mMat == null)
			{
				Transform[] transArray = go.GetComponentsInChildren<Transform>(true);
				foreach (Transform tRunning in transArray)
				{
					if (tRunning.gameObject.name.StartsWith(mCompName))
					{
						Renderer renderComp = tRunning.gameObject.renderer; // find Comp Name Material
						
						if (renderComp != null)  
						{
							mMat = renderComp.material;
							
							if (mMat != null && mMat.HasProperty(mPrtyName))
							{
								mOriVec = mMat.GetVector(mPrtyName);
								break;
							}
						}
					}
				}
			}
			else if (mMat.HasProperty(mPrtyName))
			{
				mOriVec = mMat.GetVector(mPrtyName);
			}
		}
		else 
		{
			SetTaskDone();
		}
	}
}
