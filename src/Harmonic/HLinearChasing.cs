/*
 * Moves a spawned object in a straight line toward a point offset from a target, which may be
 * moving, and arrives when the duration ends. Each update re-aims at the target's current offset
 * point and covers the remaining distance divided by the remaining time, so the speed adapts as
 * the target moves. If the target is gone, the position captured in the constructor is used as the
 * destination instead.
 */
using UnityEngine;

namespace Harmonic
{
    public class HLinearChasing : PerformTask
    {
        private Spawner mSpawner;
        private float mDuration;
        private bool mFollowTan;

        private float mTimePassed;
        private Transform mHandlingT;
        private Transform mTargetT;
        private GameObject mTarget;
        private Vector3 mPadding;
        private Vector3 mDesPos;
        private Vector3 mTargetPos;


        public HLinearChasing(float Delay, 
                            Spawner spawner, 
                            float Duration,
                            GameObject Target, 
                            Vector3 Padding,
                            bool bFollowTan
                            )
            : base(Delay)
        {
            mSpawner = spawner;
            mDuration = Duration;
            mTarget = Target;
            mPadding = Padding;
            mFollowTan = bFollowTan;
            if (mTarget != null)
            {
                Transform tf = mTarget.transform;
                // Dividing by lossyScale cancels TransformPoint's scaling, so the padding keeps
                // its world length along the target's axes.
                mPadding.x = mPadding.x / tf.lossyScale.x;
                mPadding.y = mPadding.y / tf.lossyScale.y;
                mPadding.z = mPadding.z / tf.lossyScale.z;
                // This snapshot is used as the destination when the target no longer exists.
                mTargetPos = mTarget.transform.TransformPoint(mPadding);
            }
        }

        public override void UpdateTask(float DeltaTime)
        {
            if (mTargetT != null && mHandlingT != null)
            {
                mTargetPos = mTargetT.TransformPoint(mPadding);
                mDesPos = mTargetPos - mHandlingT.position;
            }
            else if (mHandlingT != null)
            {
                mDesPos = mTargetPos - mHandlingT.position;
            }
            if (mTimePassed < mDuration && mHandlingT != null)
            {
                Vector3 vec = mDesPos;
                // This frame's distance is the remaining distance spread over the remaining time.
                // Example: 10 units left, 0.5 s remaining and a 0.1 s frame give 2 units. The
                // clamp keeps a long frame from carrying the object past the point.
                float len = vec.magnitude / (mDuration - mTimePassed) * DeltaTime;
                if (len > vec.magnitude)
                {
                    len = vec.magnitude;
                }
                mHandlingT.Translate(len * vec.normalized, Space.World);
                if (mFollowTan == true)
                {
                    mHandlingT.forward = vec.normalized;
                }
                mTimePassed += DeltaTime;
            }
            else
            {
                // The final snap uses the target's own position, not the padded point, and happens
                // only while the target still exists.
                if (mHandlingT != null && mTargetT != null)
                {
                    mHandlingT.position = mTargetT.position;
                }

                SetTaskDone();
            }
        }

        protected override void TaskBegin()
        {
            if (mSpawner.GetActualObject() != null)
            {
                mHandlingT = mSpawner.GetActualObject().transform;
                if (mTarget != null)
                {
                    // mTargetT is set only here, so a target missing at begin keeps the task on
                    // the fixed destination for its whole run.
                    mDesPos = mTarget.transform.TransformPoint(mPadding) - mHandlingT.position;
                    mTargetT = mTarget.transform;
                }
                else
                {
                    mDesPos = mTargetPos - mHandlingT.position;
                }
            }
            else
            {
                SetTaskDone();
            }
            
        }
    }
}
