/*
 * Spins the spawner's object at Speed per second around its own right, up or forward axis, which
 * is sampled once in TaskBegin. The task never finishes on its own.
 */
using UnityEngine;
using Harmonic;


namespace Harmonic 
{
    /// <summary>
    /// rotate a object continuosly
    /// </summary>
    public class HRotate : PerformTask 
	{
		private RotateAxis mAxis;
		private float mSpeed;
		private Spawner mSpawner;
		private Transform mHandlingT;
		private Vector3 mRealAxis;
		
		public HRotate(float Delay, Spawner spawner, RotateAxis Axis, float Speed) : base(Delay)
		{	
			mSpawner = spawner;
			mAxis = Axis;
			mSpeed = Speed;
		}
		
		public override void UpdateTask(float DeltaTime)
		{
			if (mHandlingT != null)
			{
				// The angle per tick is Speed times DeltaTime, so Speed 90 with a 0.1 s tick gives
				// 9.
				mHandlingT.RotateAround(mRealAxis, mSpeed*DeltaTime);
			}
		}
		
		protected override void TaskBegin()
		{
			if (mSpawner.GetActualObject() != null)
			{
				mHandlingT = mSpawner.GetActualObject().transform;
				
				switch (mAxis)
				{
				case RotateAxis.X:
					mRealAxis = mHandlingT.right;
					break;
				case RotateAxis.Y:
					mRealAxis = mHandlingT.up;
					break;
				case RotateAxis.Z:
					mRealAxis = mHandlingT.forward;
					break;
				}
			}
		}
	}
}
