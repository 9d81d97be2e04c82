/*
 * Turns the spawner's object to face a point, which is either an offset in a target object's local
 * space or a fixed position plus an offset. With a nonzero cache time it first eases toward the
 * point for that long, then snaps to face it every tick until the total time is used. The point is
 * recomputed each tick, so a moving target is followed. If the trigger unit is gone or inactive,
 * the spawned object is hidden and the task ends.
 */
using UnityEngine;
using Harmonic;

namespace Harmonic
{
    public class HPointAt : PerformTask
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
				
		public HPointAt(float Delay, Spawner spawner, GameObject Target, Vector3 Padding, float CacheTime, float Duration, GameObject TriggerUnit) : base(Delay)
		{	
			mSpawner = spawner;
			// Stored as the total run time, so a 0.5 s cache plus a 2 s duration runs for 2.5 s.
			mDuration = Duration + CacheTime;
			mTarget = Target;
			mUnit = TriggerUnit;
			mPadding = Padding;
			mCache = CacheTime;
			bIsCaching = false;
			
			if (mTarget != null)
			{
				Transform uTrans = mUnit.transform;
				// Each padding axis is divided by the trigger unit's world scale, so at scale 2 an
				// offset of 1 becomes 0.5 before it is transformed by the target.
				mPadding.x = mPadding.x/uTrans.lossyScale.x;
				mPadding.y = mPadding.y/uTrans.lossyScale.y;
				mPadding.z = mPadding.z/uTrans.lossyScale.z;
			}
			
			vPointAt = Vector3.zero;
		}
		
		public HPointAt(float Delay, Spawner spawner, Vector3 Position, Vector3 Padding, float CacheTime, float Duration, GameObject TriggerUnit) : base(Delay)
		{	
			mSpawner = spawner;
			mDuration = Duration + CacheTime;
			mTargetPos = Position;
			mUnit = TriggerUnit;
			mPadding = Padding;
			mCache = CacheTime;
			vPointAt = Vector3.zero;
			bIsCaching = false;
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
				

				if (!GameHelper.IsFloatEqual(mCache, 0.0f))
				{
					bIsCaching = true;
				}		
				else
				{
					mHandlingT.LookAt(vPointAt);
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
				// caching...
				Vector3 castV = vPointAt - mHandlingT.position;
				
				if (castV != Vector3.zero)
				{
					// Lerps from the current rotation rather than the starting one, with t =
					// elapsed/cache. The turn therefore closes in faster than linear and is
					// complete by the end of the cache time.
					mHandlingT.rotation = Quaternion.Lerp(mHandlingT.rotation, Quaternion.LookRotation(castV), mTimePassed/mCache);
				}
				
				if (mTimePassed >= mCache)
				{
					bIsCaching = false;
				}
			}
			else if (mTimePassed < mDuration)
			{
				mHandlingT.LookAt(vPointAt);
			}
			else 
			{
				SetTaskDone();
			}
		}	
	}

}
