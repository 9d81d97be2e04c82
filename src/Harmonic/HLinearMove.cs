/*
 * Moves a spawned object in a straight line over a set duration, from where it is at begin to a
 * destination, with an optional power curve on progress. The destination is either a given
 * position plus padding or a point offset from a target. In the target form it is resolved once at
 * begin, so later target movement is not followed. Each update interpolates between the stored
 * start and destination, and once time is up the object is placed exactly on the destination.
 */
using UnityEngine;

namespace Harmonic
{
    /// <summary>
    /// 在一定时间内按直线移动到目标物体
    /// </summary>
    public class HLinearMove : PerformTask
    {
        Vector3 mStartPoint;
        Vector3 mDestination;

        Spawner mSpawner;
        float mDuration;
        bool mFollowTan;

        float mTimePassed;
        Transform mHandlingT;
        GameObject mTarget;
        Vector3 mTargetPosition;
        Vector3 mPadding;
        Vector3 mTargetPos;
        bool NeedAccl;
        float mAccl;
        bool IsVector;
        public HLinearMove(float Delay, 
                            Spawner spawner, 
                            float Duration,
                            GameObject Target, 
                            Vector3 Padding,
                            bool bFollowTan,
                            float Accl=0
                            )
            : base(Delay)
        {
            mSpawner = spawner;
            mDuration = Duration;
            mFollowTan = bFollowTan;
            mPadding = Padding;
            mTarget = Target;
            IsVector = false;
            mAccl = Accl;

            NeedAccl = true;
            // An acceleration that GameHelper.IsFloatEqual treats as zero turns the curve off,
            // since raising progress to the power zero would pin it at 1.
            if (GameHelper.IsFloatEqual(Accl, 0.0f))
            {
                NeedAccl = false;
            }
            if (mTarget != null)
            {
                Transform transform = mTarget.transform;
                // The destination starts at the target's own position and is replaced by the
                // padded point in TaskBegin while the target exists.
                mDestination = transform.position;
                mPadding.x = mPadding.x / transform.lossyScale.x;
                mPadding.y = mPadding.y / transform.lossyScale.y;
                mPadding.z = mPadding.z / transform.lossyScale.z;
            }
        }
        public HLinearMove(float Delay,
                            Spawner spawner,
                            float Duration,
                            Vector3 TargetPos,
                            Vector3 Padding,
                            bool bFollowTan,
                            float Accl = 0
                            )
            : base(Delay)
        {
            mSpawner = spawner;
            mDuration = Duration;
            mFollowTan = bFollowTan;
            mPadding = Padding;
            mTargetPos = TargetPos;
            IsVector = true;

            mDestination = mTargetPos; 
            mAccl = Accl;
            NeedAccl = true;
            if (GameHelper.IsFloatEqual(Accl, 0.0f))
            {
                NeedAccl = false;
            }
        }
        public override void UpdateTask(float DeltaTime)
        {
            mTimePassed += DeltaTime;
            if (mTimePassed < mDuration && mHandlingT != null)
            {
                float t = mTimePassed / mDuration;
                
                if (NeedAccl)
                {
                    // Powers above 1 start slow and speed up, and powers below 1 start fast.
                    // Example: progress 0.5 with Accl 2 gives 0.25.
                    t = Mathf.Pow(t, mAccl);
                }

                mHandlingT.position = Vector3.Lerp(mStartPoint, mDestination, t);
            }
            else
            {
                if (mHandlingT != null)
                {
                    mHandlingT.position = mDestination;
                }
                SetTaskDone();
            }
        }

        protected override void TaskBegin()
        {
            if (mSpawner.GetActualObject() != null)
            {
                mHandlingT = mSpawner.GetActualObject().transform;



                mStartPoint = mHandlingT.position;
                if (IsVector == true)
                {
                    // The position form adds the padding without scale or rotation.
                    mDestination = mTargetPos + mPadding;
                }
                else
                {
                    if (mTarget != null)
                    {
                        mDestination = mTarget.transform.TransformPoint(mPadding);
                    }
                    // Only the target form turns the object toward the destination, and it does so
                    // just once, at begin.
                    if (mFollowTan)
                    {
                        mHandlingT.LookAt(mDestination);
                    }
                }
            }
            else
            {
                SetTaskDone();
            }
        }
    }
}
