/*
 * Draws a beam between a point on a caster and a point on a target for a set duration by writing
 * the two end positions of a LineRenderer on the spawned object every frame. The renderer and both
 * transforms are looked up in the constructor, not in TaskBegin, so the spawned object must
 * already exist when the task is created. TaskBegin only ends the task when any of them is
 * missing, and UpdateTask ends it when time runs out.
 */
using UnityEngine;

namespace Harmonic
{
    /// <summary>
    /// 一个表现激光的Task。
    /// 基本上没有对游戏产生任何东西，就是表现。
    /// </summary>
    public class HLaser : PerformTask
    {
        private float mTimePassed;
        private float mDuration;
        private GameObject mCaster;
        private GameObject mTarget;
        private Spawner mSpawner;
        private Transform mCTF;
        private Transform mTTF;
        private Vector3 mcPad;
        private Vector3 mtPad;
        private LineRenderer lrender;

        public HLaser(float Delay, float Duration, GameObject Caster,Vector3 cPadding, GameObject Target, Vector3 tPadding, Spawner spawner)
            : base(Delay)
        {
            mDuration = Duration;
            mSpawner = spawner;
            mCaster = Caster;
            mTarget = Target;
            mcPad = cPadding;
            mtPad = tPadding;

            if (mSpawner.GetActualObject() != null)
            {
                lrender = mSpawner.GetActualObject().GetComponent<LineRenderer>();
            }

            if (mCaster != null && mTarget != null)
            {
                mCTF = mCaster.transform;
                mTTF = mTarget.transform;

                // Dividing each padding by its object's lossyScale cancels TransformPoint's
                // scaling, so each end stays the padding's world distance from its object while
                // turning with it.
                mcPad.x /= mCTF.lossyScale.x;
                mcPad.y /= mCTF.lossyScale.y;
                mcPad.z /= mCTF.lossyScale.z;


                mtPad.x /= mTTF.lossyScale.x;
                mtPad.y /= mTTF.lossyScale.y;
                mtPad.z /= mTTF.lossyScale.z;
            }
            
        }

        protected override void TaskBegin()
        {

            if (mSpawner.GetActualObject() == null || lrender == null || mCTF == null || mTTF == null)
            {
                SetTaskDone();
                return;
            }
        }
        public override void UpdateTask(float DeltaTime)
        {
            if (mSpawner == null || mCTF == null || mTTF == null || lrender == null)
            {
                SetTaskDone();
                return;
            }

            mTimePassed += DeltaTime;
            // On the frame the duration is reached, the line is left where the previous frame put
            // it.
            if (mTimePassed >= mDuration)
            {
                SetTaskDone();
                return;
            }

            lrender.SetPosition(0, mCTF.TransformPoint(mcPad));
            lrender.SetPosition(1,mTTF.TransformPoint(mtPad));
        }
    }
}
