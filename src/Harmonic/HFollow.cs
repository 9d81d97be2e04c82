/*
 * Makes a spawned object track a unit for a set duration while keeping the offset it had from the
 * unit at the start. TaskBegin stores that offset in the unit's rotated frame, and UpdateTask
 * turns it back into a world position each frame, so the object turns with the unit. If the unit
 * is destroyed or deactivated, the spawned object is hidden and the task ends.
 */
using UnityEngine;

namespace Harmonic
{
    public class HFollow : PerformTask
    {
        Spawner mSpawner;
        GameObject mUnit;
        float mTimePassed;
        float mDuration;
        Transform mHandlingT;
        Transform mUnitT;
        Vector3 mPadding;

        public HFollow(float Delay, float Duration, Spawner spawner, GameObject TriggerUnit)
            : base(Delay)
        {
            mUnit = TriggerUnit;
            mDuration = Duration;
            mSpawner = spawner;
        }

        protected override void TaskBegin()
        {
            if (mSpawner != null && mUnit != null)
            {
                mUnitT = mUnit.transform;
                GameObject o = mSpawner.GetActualObject();
                if (o != null)
                {
                    mHandlingT = o.transform;
                    // The offset is captured once, at begin, relative to the unit's rotation.
                    mPadding = Quaternion.Inverse(mUnitT.rotation) * (mHandlingT.position - mUnitT.position);
                }
            }
            else
            {
                SetTaskDone();
            }
        }

        public override void UpdateTask(float DeltaTime)
        {
            if (mUnit == null || mUnit.activeSelf == false || mUnitT == null)
            {
                if (mSpawner != null && mSpawner.GetActualObject() != null)
                {
                    mSpawner.GetActualObject().SetActive(false);
                }
                SetTaskDone();
                return;
            }

            if (mHandlingT != null && mUnit != null && mUnitT != null)
            {
                Vector3 padding = new Vector3();
                // Dividing by lossyScale cancels the scaling that TransformPoint applies, so the
                // offset keeps its original world length while still rotating and moving with the
                // unit. Example: an offset of (0,2,0) on a unit scaled 2 becomes (0,1,0) here and
                // maps back to 2 units above the unit.
                padding.x = mPadding.x / mUnitT.lossyScale.x;
                padding.y = mPadding.y / mUnitT.lossyScale.y;
                padding.z = mPadding.z / mUnitT.lossyScale.z;

                mHandlingT.position = mUnitT.TransformPoint(padding);
            }
            else
            {
                SetTaskDone();
            }

            mTimePassed += DeltaTime;

            if (mTimePassed >= mDuration)
            {
                SetTaskDone();
            }
        }
    }
}
