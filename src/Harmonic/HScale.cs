/*
 * Scales a GameObject's local scale toward a target on one, two or three axes over a duration.
 * TaskBegin captures the current scale and builds the target by applying each axis pair to it: it
 * multiplies for Additive and replaces otherwise. When the duration is zero, TaskBegin applies the
 * target at once. Otherwise UpdateTask interpolates from the captured scale to the target and
 * finishes by writing the exact target.
 */
using UnityEngine;
using System.Collections.Generic;
using System;

namespace Harmonic
{
    public class HScale : PerformTask
	{
		/// <summary>
		/// Holds one requested change: the axis and the factor or value for it.
		/// </summary>
		private struct AxisScalePair
		{
			public ScaleAxis axis;
			public float scale;
			public AxisScalePair(ScaleAxis Axis,
				                 float Scale)
			{
                axis = Axis;
                scale = Scale;
			}
		}

		Vector3 m_ObjScale;
		Transform m_ObjTransform;
		float m_Delay;
		float m_Duration;
		Scale_Op_Type m_Type;
		List<AxisScalePair> scalePairs;
		
		Vector3 m_TargetScale;
		GameObject m_Obj;
		float mTimePassed;
		
		public HScale(float Delay,
		              float Duration,
		              GameObject obj,
		              ScaleAxis Axis_1,
		              float scale_1,
		              Scale_Op_Type type) : base(Delay)
		{
			GetBaseArg(Delay, Duration, type);
			m_Obj = obj;
			
			scalePairs = new List<AxisScalePair>();
			scalePairs.Add(new AxisScalePair(Axis_1, scale_1));
		}
		
		public HScale(float Delay,
		              float Duration,
		              GameObject obj,
                      ScaleAxis Axis_1,
		              float scale_1,
                      ScaleAxis Axis_2,
		              float scale_2,
		              Scale_Op_Type type) : base(Delay)
		{
			GetBaseArg(Delay, Duration, type);
			m_Obj = obj;
			
			scalePairs = new List<AxisScalePair>();
			scalePairs.Add(new AxisScalePair(Axis_1, scale_1));
			scalePairs.Add(new AxisScalePair(Axis_2, scale_2));
		}
		
		public HScale(float Delay,
		              float Duration,
		              GameObject obj,
                      ScaleAxis Axis_1,
		              float scale_1,
                      ScaleAxis Axis_2,
		              float scale_2,
                      ScaleAxis Axis_3,
		              float scale_3,
		              Scale_Op_Type type) : base(Delay)
		{
			GetBaseArg(Delay, Duration, type);
			m_Obj = obj;
			
			scalePairs = new List<AxisScalePair>();
			scalePairs.Add(new AxisScalePair(Axis_1, scale_1));
            scalePairs.Add(new AxisScalePair(Axis_2, scale_2));
            scalePairs.Add(new AxisScalePair(Axis_3, scale_3));
		}
		
		private void GetBaseArg(float Delay, float Duration, Scale_Op_Type Type)
		{
			m_Delay = Delay;
			m_Duration = Duration;
			m_Type = Type;
		}

		private void ParseScalePairs(List<AxisScalePair> pairs)
		{
			// Axes with no pair keep the captured value. If an axis is listed twice the later pair
			// wins, and both are computed from the captured scale, not from each other.
			foreach (AxisScalePair item in pairs)
			{
				switch (item.axis)
				{
					case ScaleAxis.X_Axis:
					{
						m_TargetScale.x = CalcScale(m_ObjScale.x, item.scale, m_Type);
						break;
					}
						
					case ScaleAxis.Y_Axis:
					{
						m_TargetScale.y = CalcScale(m_ObjScale.y, item.scale, m_Type);
						break;
					}
						
					case ScaleAxis.Z_Axis:
					{
						m_TargetScale.z = CalcScale(m_ObjScale.z, item.scale, m_Type);
						break;
					}
				}
			}
		}
		
		private float CalcScale(float Obj_Scale,
		                        float Target_Scale,
		                        Scale_Op_Type Type)
		{
			switch (Type)
			{
				case Scale_Op_Type.Additive:
					// Additive multiplies, so a scale of 2 with a factor of 1.5 becomes 3.
					return Obj_Scale * Target_Scale;
				case Scale_Op_Type.Set:
					return Target_Scale;
				default:
					return Target_Scale;
			}
		}
		
		protected override void TaskBegin()
		{
			if (m_Obj == null)
			{
				SetTaskDone();
				return;
			}
			
			m_ObjTransform = m_Obj.transform;
			
			m_ObjScale = m_Obj.transform.localScale;
			// Must be set before ParseScalePairs so that unlisted axes stay unchanged.
			m_TargetScale = m_ObjScale;
			ParseScalePairs(scalePairs);
			
			// A zero duration applies the target immediately and ends the task without
			// interpolation.
			if (GameHelper.IsFloatEqual(m_Duration, 0.0f))
			{
				m_ObjTransform.localScale = m_TargetScale;
				
				SetTaskDone();
			}
		}
		
		public override void UpdateTask(float DeltaTime)
		{
			if (m_ObjTransform == null)
			{
				SetTaskDone();
				return;
			}

			// Time is added after the scale is written, so the first tick uses t = 0. With a
			// duration of 1 and 0.4 s ticks, t is 0, 0.4 and 0.8; then elapsed time reaches 1.2,
			// passes the duration, and the exact target is written.
			if (mTimePassed <= m_Duration)
			{
				float scaleTime = mTimePassed/m_Duration;
				m_ObjTransform.localScale = Vector3.Lerp(m_ObjScale, m_TargetScale, scaleTime);
				mTimePassed += DeltaTime;
			}
			else 
			{
				m_ObjTransform.localScale = m_TargetScale;
				SetTaskDone();
			}
		}
	}

}
