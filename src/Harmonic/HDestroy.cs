/*
 * Destroys the spawner's object as soon as the task begins and finishes in the same call, so
 * UpdateTask has nothing to do.
 */
using UnityEngine;

namespace Harmonic
{
    public class HDestroy : PerformTask
    {
        Spawner mSpawner;
        public HDestroy(float Delay, Spawner spawner, bool ShouldInPool)
            : base(Delay)
        {
            mSpawner = spawner;
        }

        protected override void TaskBegin()
        {
            mSpawner.Destroy();
            SetTaskDone();
        }

        public override void UpdateTask(float DeltaTime)
        {
        }
    }
}
