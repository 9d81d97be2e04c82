/*
 * Works like a look-at task but keeps the facing direction inside one plane: GetLookAtQuat copies
 * the target's coordinate on the plane's normal axis onto the start point before building the
 * rotation. TaskBegin computes that rotation once from the positions at that moment and saves the
 * current rotation. UpdateTask eases from the saved rotation to the look rotation during the cache
 * time, then holds it until the total time is used. The point is still recomputed each tick, but
 * the rotation is not. A missing or inactive trigger unit hides the spawned object and ends the
 * task.
 */
using UnityEngine;
using Harmonic;

namespace Harmonic 
{
    public class HPointAtPlane : PerformTask 
	{
		private float mDuration;
		private float mCache;
		
		private float mTimePassed;
		
		private GameObject mTarget;
		private Vector3 mTargetPos;
		private Spawner mSpawner;
		private Vector3 mPadding;
		private GameObject mUnit;	
		private Vector3 vPointAt;
		private Transform mHandlingT;
		private bool bIsCaching;	
		private POINT_AT_PLANE mConstraint;
		private Quaternion mLookAtQuat;
		private Quaternion mRotation;

		public HPointAtPlane(float Delay, Spawner spawner, GameObject Target, Vector3 Padding, float CacheTime, float Duration, GameObject TriggerUnit, POINT_AT_PLANE Constraint) : base(Delay)
		{	
			mSpawner = spawner;
			mDuration = Duration + CacheTime;
			mTarget = Target;
			mUnit = TriggerUnit;
			mPadding = Padding;
			mCache = CacheTime;
			bIsCaching = false;
			
			if (mTarget != null)
			{
				Transform uTrans = mUnit.transform;
				// Each padding axis is divided by the trigger unit's world scale before it is
				// applied in the target's local space.
				mPadding.x = mPadding.x/uTrans.lossyScale.x;
				mPadding.y = mPadding.y/uTrans.lossyScale.y;
				mPadding.z = mPadding.z/uTrans.lossyScale.z;
			}
			
			vPointAt = Vector3.zero;
			mConstraint = Constraint;
		}
		
		public HPointAtPlane(float Delay, Spawner spawner, Vector3 Position, Vector3 Padding, float CacheTime, float Duration, GameObject TriggerUnit, POINT_AT_PLANE Constraint) : base(Delay)
		{	
			mSpawner = spawner;
			mDuration = Duration + CacheTime;
			mTargetPos = Position;
			mUnit = TriggerUnit;
			mPadding = Padding;
			mCache = CacheTime;
			vPointAt = Vector3.zero;
			bIsCaching = false;
			mConstraint = Constraint;
		}
		
		/// <summary>
		/// For XZ, a start of (0,5,0) and an end of (3,1,4) give the direction (3,0,4), a level
		/// look. Any other constraint value gives an unflattened look.
		/// </summary>
		Quaternion GetLookAtQuat(Vector3 start, Vector3 end, POINT_AT_PLANE constraint)
		{
			switch (constraint)
			{
				case POINT_AT_PLANE.XY:
					start.z = end.z;
					break;
				case POINT_AT_PLANE.XZ:
					start.y = end.y;
					break;
				case POINT_AT_PLANE.YZ:
					start.x = end.x;
					break;
			}
			
			return Quaternion.LookRotation(end - start);
		}
		
		protected override void TaskBegin()
		{
			GameObject go = mSpawner.GetActualObject();
			if (go != null)
			{
				mHandlingT = go.transform;				
			
				if (mTarget != null)
				{
					vPointAt = mTarget.transform.TransformPoint(mPadding);
				}
				else
				{
					vPointAt = mTargetPos + mPadding;
				} 
				
				mLookAtQuat = GetLookAtQuat(mHandlingT.position, vPointAt, mConstraint);
				mRotation  = mHandlingT.rotation;
				
				if (!GameHelper.IsFloatEqual(mCache, 0.0f))
				{
					bIsCaching = true;
				}		
				else
				{
					mHandlingT.rotation = mLookAtQuat;
				}
			}
			else
			{
				SetTaskDone();
			}
		}
		
		
		public override void UpdateTask(float DeltaTime)
		{
			if (mUnit == null || !mUnit.activeSelf)
			{
				if (mSpawner.GetActualObject() != null)
				{
					mSpawner.GetActualObject().SetActive(false);
				}
				
				SetTaskDone();
				return;
			}
			
			if (mHandlingT == null)
			{
				SetTaskDone();
				return;
			}
			
			mTimePassed += DeltaTime;
			
			if (mTarget != null)
			{
				vPointAt = mTarget.transform.TransformPoint(mPadding);
			}
			else if (mTargetPos != Vector3.zero)
			{
				vPointAt = mTargetPos + mPadding;
			}

			if (bIsCaching)
			{	
				// Quaternion.Lerp clamps t, so 0.25 s into a 1 s cache the object is a quarter of
				// the way from its saved rotation.
				mHandlingT.rotation = Quaternion.Lerp(mRotation, mLookAtQuat, mTimePassed/mCache);
				
				if (mTimePassed >= mCache)
				{
					bIsCaching = false;
				}
			}
			else if (mTimePassed < mDuration)
			{
				mHandlingT.rotation = mLookAtQuat;
			}
			else 
			{
				SetTaskDone();
			}
		}	
	}

}
