/*
 * Stops emission on the particle systems under the spawned object as soon as the task begins, then
 * finishes in the same call.
 */
using UnityEngine;

namespace Harmonic
{
    /// <summary>
    /// Spawn的所有的粒子发生器都停止“emit”，但已经发出的粒子仍然按照当前的状态继续运动。
    /// </summary>
    public class HHaltPs : PerformTask
    {
        private Spawner mSpawner;
        public HHaltPs(float Delay, Spawner spawner)
            : base(Delay)
        {
            mSpawner = spawner;
        }

        protected override void TaskBegin()
        {
            GameObject Go = mSpawner.GetActualObject();
            if (Go != null)
            {
                // Without the includeInactive argument, particle systems on inactive children are
                // not collected and keep their state.
                ParticleSystem[] pss = Go.GetComponentsInChildren<ParticleSystem>();
                for (int i = pss.Length - 1; i >= 0; i--)
                {
                    pss[i].Stop();
                }
            }
            SetTaskDone();
        }

        public override void UpdateTask(float DeltaTime)
        {
        }
    }
}
