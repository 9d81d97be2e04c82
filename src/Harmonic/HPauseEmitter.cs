/*
 * Sets emit to false on each particle emitter found on active nodes under the spawned object when
 * the task begins, and finishes in the same call, so UpdateTask is empty. Particles already
 * emitted are left as they are.
 */
using UnityEngine;

namespace Harmonic
{
    public class HPauseEmitter : PerformTask
    {
        private Spawner mSpawner;
        public HPauseEmitter(float Delay, Spawner spawner)
            : base(Delay)
        {
            mSpawner = spawner;
        }

        protected override void TaskBegin()
        {
            GameObject Go = mSpawner.GetActualObject();
            if (Go != null)
            {
                ParticleEmitter[] emitters = Go.GetComponentsInChildren<ParticleEmitter>();
                for (int i = emitters.Length - 1; i >= 0; i--)
                {
                    emitters[i].emit = false;
                }
            }
            SetTaskDone();
        }

        public override void UpdateTask(float DeltaTime)
        {
        }
    }
}
