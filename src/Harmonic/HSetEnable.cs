/*
 * Sets a GameObject active or inactive once when the task begins, skipping a null object, and
 * finishes at once; updates do nothing.
 */
using UnityEngine;
using Harmonic;

namespace Harmonic
{
    public class HSetEnable : PerformTask
	{
		GameObject m_Obj;
		bool m_status;
		
		public HSetEnable(float Delay, GameObject gameobject, bool bEnable) : base(Delay)
		{
			m_Obj = gameobject;
			m_status = bEnable;
		}
		
		protected override void TaskBegin()
		{
			if (m_Obj != null)
			{
				m_Obj.SetActive(m_status);
			}
			
			SetTaskDone();
		}
		
		public override void UpdateTask(float DeltaTime)
		{
			
		}
	}
}
