/*
 * Keeps a spawned object's forward axis aligned with one chosen axis of a target for a set
 * duration. TaskBegin resolves both transforms and applies the alignment at once, so it holds from
 * the first frame. UpdateTask reapplies it every frame so the object follows the target's
 * rotation, and ends the task when time runs out or either transform is lost. Only the object's
 * facing changes, never its position.
 */
using UnityEngine;

namespace Harmonic
{
    public class HConstraitForward : PerformTask
    {
        private GameObject mTarget;
        private FAxis mAxis;
        private Spawner mSpawner;
        private float mDuration;
        private float mTimePassed;
        private Transform tSelf;
        private Transform tTarget;

        public HConstraitForward(float Delay, float Duration, Spawner spawner, GameObject Target, FAxis axis)
            : base(Delay)
        {
            mTarget = Target;
            mAxis = axis;
            mSpawner = spawner;
            mDuration = Duration;
            mTimePassed = 0;
            tSelf = null;
            tTarget = null;
        }

        public override void UpdateTask(float DeltaTime)
        {
            // Time is added only after a frame in which alignment succeeded, so the task ends on
            // the first update after the total reaches the duration.
            if (mTimePassed < mDuration) 
            {
                if (tSelf != null && tTarget != null)
                {
                    // Backward and Left point the object along the negated target axis, and Right
                    // and Left use the target's right vector rather than its forward. An axis
                    // value outside these four leaves the facing unchanged.
                    switch (mAxis)
                    {
                        case FAxis.Forward:
                            tSelf.forward = tTarget.forward;
                            break;
                        case FAxis.Backward:
                            tSelf.forward = (-1.0f) * tTarget.forward;
                            break;
                        case FAxis.Right:
                            tSelf.forward = tTarget.right;
                            break;
                        case FAxis.Left:
                            tSelf.forward = (-1.0f) * tTarget.right;
                            break;
                    }

                    mTimePassed += DeltaTime;
                }
                else
                {
                    SetTaskDone();
                }
            }
            else
            {
                SetTaskDone();
            }
        }

        protected override void TaskBegin()
        {
            // The spawned object is read here rather than in the constructor, so it reflects
            // whatever the spawner holds when the task starts.
            GameObject obj = mSpawner.GetActualObject();
            if (obj != null && mTarget != null)
            {
                tSelf = obj.transform;
                tTarget = mTarget.transform;
                if (tSelf == null || tTarget == null)
                {
                    SetTaskDone();
                    return;
                }

                switch (mAxis)
                {
                    case FAxis.Forward:
                        tSelf.forward = tTarget.forward;
                        break;
                    case FAxis.Backward:
                        tSelf.forward = (-1.0f) * tTarget.forward;
                        break;
                    case FAxis.Right:
                        tSelf.forward = tTarget.right;
                        break;
                    case FAxis.Left:
                        tSelf.forward = (-1.0f) * tTarget.right;
                        break;
                }
            }
            else
            {
                SetTaskDone();
            }
        }
    }
}
