/*
 * Moves a spawned object along a cubic Hermite curve to a fixed end point, given either as a world
 * position or as a point offset from a target object. The end point and both tangents are computed
 * once in TaskBegin and stored as separate components. UpdateTask evaluates the curve at the
 * elapsed fraction of the duration, and once time is up it snaps the object to the end point and
 * finishes. The two constructors differ only in how the end is given, which IsVector records.
 */
using UnityEngine;

namespace Harmonic
{
    public class HHermiteCurve : PerformTask
    {
        /// <summary>
        /// Start point, fixed end point, start tangent and end tangent, stored per component for
        /// the curve evaluation.
        /// </summary>
        private float x1, y1, z1;
        private float x2, y2, z2;
        private float xr1, yr1, zr1;
        private float xr2, yr2, zr2;
        private float dt;
        bool IsHeading;
        float mDuration;
        Spawner mSpawner;
        GameObject mTarget;
        float mLen1;
        float mAngle1;
        float mLen2;
        float mAngle2;
        Vector3 mPadding;
        Transform mHandlingT;
        float mTimePassed;
        Vector3 mTargetPos;
        /// <summary>
        /// True when the end point was given as a position, false when it comes from a target.
        /// </summary>
        bool IsVector;
        Vector3 EndPoint;
        public HHermiteCurve(
            float Delay,
            float Duration,
            Spawner spawner,
            GameObject Target,
            Vector3 Padding,
            float len1, float angle1, float len2, float angle2,
            bool bHeading
            )
            : base(Delay)
        {
            mDuration = Duration;
            mSpawner = spawner;
            mTarget = Target;
            mPadding = Padding;
            mLen1 = len1;
            mAngle1 = angle1;
            mLen2 = len2;
            mAngle2 = angle2;
            IsHeading = bHeading;
            mTimePassed = 0;
            IsVector = false;
        }

        public HHermiteCurve(
            float Delay,
            float Duration,
            Spawner spawner,
            Vector3 TargetPos,
            Vector3 Padding,
            float len1, float angle1, float len2, float angle2,
            bool bHeading
            )
            : base(Delay)
        {
            mDuration = Duration;
            mSpawner = spawner;
            mTargetPos = TargetPos;
            mPadding = Padding;
            mLen1 = len1;
            mAngle1 = angle1;
            mLen2 = len2;
            mAngle2 = angle2;
            IsHeading = bHeading;
            mTimePassed = 0;
            IsVector = true;
        }

        protected override void TaskBegin()
        {
            if (mSpawner.GetActualObject() != null)
            {
                mHandlingT = mSpawner.GetActualObject().transform;
                EndPoint = Vector3.zero;
                if (IsVector == true)
                {
                    // In the position form the padding is added as is, with no scale or rotation
                    // applied.
                    EndPoint = mTargetPos + mPadding;
                }
                else if (mTarget != null)
                {
                    Vector3 padding = new Vector3();
                    Transform tf = mTarget.transform;
                    // In the target form, dividing by lossyScale cancels TransformPoint's scaling,
                    // so the padding keeps its world length but turns with the target.
                    padding.x = mPadding.x / tf.lossyScale.x;
                    padding.y = mPadding.y / tf.lossyScale.y;
                    padding.z = mPadding.z / tf.lossyScale.z;

                    EndPoint = tf.TransformPoint(padding);
                }
                else
                {
                    SetTaskDone();
                }

                Vector3 StartPoint = mHandlingT.position;

                Vector3 ret;
                ret = EndPoint - StartPoint;
                // Each tangent points toward the end, scaled by the cosine of its angle times its
                // length, with its height replaced by the sine of the angle times the length;
                // angles are in radians. Example: angle π/2 and length 3 give roughly (0,3,0), a
                // straight-up start.
                ret = ret.normalized * Mathf.Cos(mAngle1) * mLen1;
                ret.y = Mathf.Sin(mAngle1) * mLen1;


                Vector3 ret2;
                ret2 = EndPoint - StartPoint;
                ret2 = ret2.normalized * Mathf.Cos(mAngle2) * mLen2;
                ret2.y = Mathf.Sin(mAngle2) * mLen2;


                x1 = StartPoint.x;
                y1 = StartPoint.y;
                z1 = StartPoint.z;

                x2 = EndPoint.x;
                y2 = EndPoint.y;
                z2 = EndPoint.z;

                xr1 = ret.x;
                yr1 = ret.y;
                zr1 = ret.z;

                xr2 = ret2.x;
                yr2 = ret2.y;
                zr2 = ret2.z;
            }
            else
            {
                SetTaskDone();
                return;
            }
        }

        public override void UpdateTask(float DeltaTime)
        {
            mTimePassed += DeltaTime;
            if (mTimePassed < mDuration && mHandlingT != null)
            {
                DrawHermiteCurve(mTimePassed / mDuration);
            }
            else
            {
                if (mHandlingT != null)
                {
                    mHandlingT.position = EndPoint; 
                }
                SetTaskDone();
            }

        }

        private void DrawHermiteCurve(float d)
        {
            float t = d;
            float ts = d * d;
            float tc = d * d * d;

            // These are the Hermite basis weights: a for the start, b = 1 − a for the end, c for
            // the start tangent and e for the end tangent. At d = 0 only a is 1, and at d = 1 only
            // b is 1, so the curve meets both end points.
            float a = 2.0f * tc - 3.0f * ts + 1.0f;
            float b = 1.0f - a;
            float c = tc - 2 * ts + t;
            float e = tc - ts;

            float x = a * x1 + b * x2 + c * xr1 + e * xr2;
            float y = a * y1 + b * y2 + c * yr1 + e * yr2;
            float z = a * z1 + b * z2 + c * zr1 + e * zr2;

            if (IsHeading)
            {
                // Facing uses the step from the current position to the new one, so it is set
                // before the position is written.
                Vector3 dir = new Vector3(x, y, z) - mHandlingT.position;
                mHandlingT.forward = dir;
            }

            mHandlingT.position = new Vector3(x, y, z);
        }
    }
}
