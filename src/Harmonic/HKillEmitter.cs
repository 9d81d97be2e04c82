/*
 * Turns off emission on the particle emitters under the spawned object when the task begins, then
 * finishes in the same call.
 */
using UnityEngine;

namespace Harmonic
{
    /// <summary>
    /// unspawn的Spawn所有的粒子发生器都不再“emit”,正在发射的粒子也不再发出，但已经发出的粒子仍然会继续生存一段时间，当这些粒子的生命结束后即自动从场景中去除。
    /// </summary>
    public class HKillEmitter : PerformTask
    {
        private Spawner mSpawner;
        public HKillEmitter(float Delay, Spawner spawner)
            : base(Delay)
        {
            mSpawner = spawner;
        }

        protected override void TaskBegin()
        {
            GameObject Go = mSpawner.GetActualObject();
            if (Go != null)
            {
                // Only emitters on active children are collected, and setting emit to false leaves
                // already emitted particles to live out their lifetimes.
                ParticleEmitter[] pss = Go.GetComponentsInChildren<ParticleEmitter>();
                for (int i = pss.Length - 1; i >= 0; i--)
                {
                    pss[i].emit = false;
                }
            }
            SetTaskDone();
        }

        public override void UpdateTask(float DeltaTime)
        {
        }
    }
}
