/*
 * Deactivates the spawned object, if there is one, when the task begins and finishes at once. The
 * object is kept rather than destroyed, so it can be reactivated later.
 */
using UnityEngine;

namespace Harmonic
{
    /// <summary>
    /// unspawn的整个模型不消失，只是隐藏
    /// </summary>
    public class HHide : PerformTask
    {
        private Spawner mSpawner;
        public HHide(float Delay, Spawner spawner)
            : base(Delay)
        {
            mSpawner = spawner;
        }

        protected override void TaskBegin()
        {
            if (mSpawner.GetActualObject() != null)
            {
                mSpawner.GetActualObject().SetActive(false);
            }
            SetTaskDone();
        }

        public override void UpdateTask(float DeltaTime)
        {
        }
    }
}
