/*
 * Collects material-changing tasks for one trigger unit and ticks them as one job. Each
 * MaterialParamChange or MaterialReplace call builds a task bound to the unit, adds it to the list
 * and starts it at once, while Execute starts the handler itself. Each update ticks every started
 * child that is not pending kill. When no child qualifies, the handler clears its list and marks
 * itself pending kill.
 */
using UnityEngine;
using Harmonic;
using System.Collections.Generic;

namespace Harmonic
{
	public class MaterialHandler : DelayedTask 
	{
		private GameObject mUnit;		
        List<PerformTask> pTasks;
		
        bool mPendingKill;
		
        Material mMat;
		
		public MaterialHandler(GameObject TriggerUnit) : base (0.0f)
		{
			mUnit = TriggerUnit;
			pTasks = new List<PerformTask>();
			mPendingKill = false;
		}

        // fetch object
		public void MaterialParamChange(float Delay, float Duration, string ObjName, string PropertyName, Vector4 vec)
		{
			HMatVecChange matVChange = new HMatVecChange(Delay, Duration, ObjName, PropertyName, vec, mUnit);
			pTasks.Add(matVChange);
			matVChange.Start();
		}
		
		public void MaterialParamChange(float Delay, float Duration, Material mat, string PropertyName, Vector4 vec)
		{
			HMatVecChange matVChange = new HMatVecChange(Delay, Duration, mat, PropertyName, vec, mUnit);
			pTasks.Add(matVChange);
			matVChange.Start();
		}
		public void MaterialParamChange(float Delay, float Duration, string ObjName, string PropertyName, float fVal)
		{
			HMatFloatChange matFChange = new HMatFloatChange(Delay, Duration, ObjName, PropertyName, fVal, mUnit);
			pTasks.Add(matFChange);
			matFChange.Start();
		}
		
		public void MaterialReplace(float Delay, float Duration, string ObjName, string MatName)
		{
			HMatReplace matReplace = new HMatReplace(Delay, Duration, ObjName, MatName, mUnit);
			pTasks.Add(matReplace);
			matReplace.Start();
		}
		
		public void Execute()
		{
			Start();
		}
		
		public override void UpdateTask(float DeltaTime)
		{
			// An empty list also counts as nothing running, so in that case the first update ends
			// the handler.
			bool bRunning = false;
			
			// if there is at least one handler running.
			if (pTasks != null && pTasks.Count > 0)
			{
                for (int i = 0; i < pTasks.Count; ++i)
                {
		            PerformTask pTask = pTasks[i];
                    if (!pTask.IsPendingKill() && pTask.IsStarted())
                    {
                        bRunning = true;
                        pTask.Tick(DeltaTime);
                    }
                }
			}

			// judge is all job done.
			if (!bRunning) 
			{
				JobDone();				
			}
		}

        public override bool IsPendingKill()
        {
            return mPendingKill;
        }

        public void JobDone()
        {
            pTasks.Clear();
            // The list is null afterwards, so no task may be added to this handler once it is
            // done.
            pTasks = null;
            mPendingKill = true;
        }
	}
}
