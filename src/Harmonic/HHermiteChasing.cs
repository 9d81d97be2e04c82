/*
 * Moves a spawned object along a cubic Hermite curve from its start position to a point offset
 * from a target that may still be moving. TaskBegin fixes the start point and derives both end
 * tangents from the initial direction to the target. Each update recomputes the end point from the
 * target's current transform, evaluates the curve at the elapsed fraction and places the object
 * there. If the target disappears, the last known end point is used, and when time runs out the
 * object is snapped to it.
 */
using UnityEngine;

namespace Harmonic
{
    public class HHermiteChasing : PerformTask
    {
        /// <summary>
        /// Start and end tangent components, fixed at begin.
        /// </summary>
        private float xr1, yr1, zr1;
        private float xr2, yr2, zr2;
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
        Vector3 StartPoint;
        Vector3 EndPoint;
        Vector3 RealPadding;
        /// <summary>
        /// Last known end point, kept so the motion can finish after the target is destroyed.
        /// </summary>
        Vector3 mTargetLastPos;
        public HHermiteChasing(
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
        }

        protected override void TaskBegin()
        {
            if (mSpawner.GetActualObject() != null)
            {
                mHandlingT = mSpawner.GetActualObject().transform;
                if (mTarget != null)
                {
                    Transform tf = mTarget.transform;
                    // Dividing by lossyScale cancels TransformPoint's scaling, so the padding is
                    // applied in world units along the target's rotated axes.
                    RealPadding.x = mPadding.x / tf.lossyScale.x;
                    RealPadding.y = mPadding.y / tf.lossyScale.y;
                    RealPadding.z = mPadding.z / tf.lossyScale.z;
                    EndPoint = mTarget.transform.TransformPoint(RealPadding);
                    mTargetLastPos = EndPoint;
                    StartPoint = mHandlingT.position;

                    Vector3 ret;
                    ret = EndPoint - StartPoint;
                    // The tangent keeps the direction toward the end, scaled by cos(angle1)·len1,
                    // and then its height is replaced with sin(angle1)·len1; angles are in
                    // radians. Example: start (0,0,0), end (10,0,0), len1 4 and angle1 0 give
                    // (4,0,0).
                    ret = ret.normalized * Mathf.Cos(mAngle1) * mLen1;
                    ret.y = Mathf.Sin(mAngle1) * mLen1;


                    Vector3 ret2;
                    ret2 = EndPoint - StartPoint;
                    ret2 = ret2.normalized * Mathf.Cos(mAngle2) * mLen2;
                    ret2.y = Mathf.Sin(mAngle2) * mLen2;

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
            else
            {
                SetTaskDone();
                return;
            }
        }

        public override void UpdateTask(float DeltaTime)
        {
            mTimePassed += DeltaTime;
            if (mTarget != null)
            {
                mTargetLastPos = mTarget.transform.TransformPoint(RealPadding);
            }
            if (mTimePassed < mDuration && mHandlingT != null)
            {
                mHandlingT.position = DrawHermiteCurve(mTimePassed / mDuration);
            }
            else
            {
                if (mHandlingT != null)
                {
                    mHandlingT.position = mTargetLastPos; 
                }
                SetTaskDone();
            }

        }

        private Vector3 DrawHermiteCurve(float d)
        {
            if (mTarget != null)
            {
                EndPoint = mTarget.transform.TransformPoint(RealPadding);

            }
            else
            {
                EndPoint = mTargetLastPos;
            }
            float x1 = StartPoint.x;
            float y1 = StartPoint.y;
            float z1 = StartPoint.z;

            float x2 = EndPoint.x;
            float y2 = EndPoint.y;
            float z2 = EndPoint.z;
            

            float t = d;
            float ts = d * d;
            float tc = d * d * d;

            // a, b, c and e are the Hermite basis weights for the start point, end point, start
            // tangent and end tangent. At d = 0.5 they are 0.5, 0.5, 0.125 and -0.125.
            float a = 2.0f * tc - 3.0f * ts + 1.0f;
            float b = 1.0f - a;
            float c = tc - 2 * ts + t;
            float e = tc - ts;

            float x = a * x1 + b * x2 + c * xr1 + e * xr2;
            float y = a * y1 + b * y2 + c * yr1 + e * yr2;
            float z = a * z1 + b * z2 + c * zr1 + e * zr2;
            if (IsHeading)
            {

                // The heading runs from the object's current position to the new point before the
                // caller moves it, so it points along the direction of travel.
                Vector3 dir = new Vector3(x, y, z) - mHandlingT.position;
                mHandlingT.forward = dir;
            }
            return new Vector3(x, y, z);
        }
    }
}
