/*
 * Two perform tasks that drive a transform's rotation over time. HAxisCtrl moves one local Euler
 * axis from its value at construction toward a target at a constant rate over a duration, then
 * writes the exact target. HCloneAxis copies chosen world Euler axes from a target object onto the
 * spawner's actual object. It does this at begin and then on every update until the duration
 * passes. Both tasks end themselves once their objects are missing.
 */
using UnityEngine;
using Harmonic;

namespace Harmonic {
	public class HAxisCtrl : PerformTask {
		private Transform handleT;
		RotateAxis axis;
		private float tVal;
		private float d;
		private float dVal;
		private float dOri;

		public HAxisCtrl(float Delay, float duration, Transform t, RotateAxis Axis, float Val)
			: base(Delay) {
			axis = Axis;
			d = duration;
			dVal = duration;
			handleT = t;
			tVal = Val;
			// The start value is read at construction, not at TaskBegin, so the rate is fixed by
			// the rotation the transform has when the task is built.
			dOri = GetAxisValNow(Axis);
		}

		protected void Lerp(float dt) {
			float change = GetAxisValNow(axis);
			// Adds a constant step each frame: going from 0 to 90 over 2 seconds, a 0.1 s update
			// adds 4.5 degrees onto the value currently read back.
			change += ((tVal - dOri) / dVal) * dt;
			SetAxisValNow(axis, change);
		}

		private void SetAxisValNow(RotateAxis Axis, float val) {
			Vector3 v = handleT.localEulerAngles;
			switch (Axis) {
				case RotateAxis.X:
					v.x = val;
					break;
				case RotateAxis.Y:
					v.y = val;
					break;
				case RotateAxis.Z:
					v.z = val;
					break;
			}
			handleT.localEulerAngles = v;
		}

		private float GetAxisValNow(RotateAxis Axis) {
			Vector3 v = handleT.localEulerAngles;
			switch (Axis) {
				case RotateAxis.X:
					return v.x;
				case RotateAxis.Y:
					return v.y;
				case RotateAxis.Z:
					return v.z;
				default:
					return 0;
			}
		}

		public override void UpdateTask(float DeltaTime) {
			if (handleT == null) {
				SetTaskDone();
			} else {
				// Time counts down; once it reaches zero the exact target is written, so the
				// accumulated steps cannot leave the axis short of or past it.
				d -= DeltaTime;

				if (d > 0) {
					Lerp(DeltaTime);
				} else {
					SetAxisValNow(axis, tVal);
					SetTaskDone();
				}
			}
		}

		protected override void TaskBegin() {
			if (handleT == null) {
				SetTaskDone();
			}
		}
	}

	public class HCloneAxis : PerformTask {
		private bool[] mAxisNeedClone;
		private Spawner mSpawner;
		private GameObject mTarget;

		private Transform mHandlingT;
		private Transform mTargetT;

		private Vector3 mRealAxis;

		private float mDuration;
		private float TimePassed;

		public HCloneAxis(float Delay, Spawner spawner, GameObject target, float Duration, params CloneAxis[] axises)
			: base(Delay) {
			mSpawner = spawner;
			mAxisNeedClone = new bool[3];
			mTarget = target;
			mDuration = Duration;

			int count = axises.Length;
			for (int i = 0; i < mAxisNeedClone.Length; i++) {
				mAxisNeedClone[i] = false;
			}

			for (int i = 0; i < count; i++) {
				// Each CloneAxis value is used directly as an index into the three flags, so its
				// values must be 0 to 2 and line up with RotateAxis X, Y and Z.
				mAxisNeedClone[(int)axises[i]] = true;
			}
		}

		public override void UpdateTask(float DeltaTime) {
			// The task stops on the first update past mDuration, or as soon as either object is
			// gone.
			TimePassed += DeltaTime;

			if (mSpawner.GetActualObject() != null
			&& mTarget != null
			&& TimePassed <= mDuration) {
				mHandlingT = mSpawner.GetActualObject().transform;
				mTargetT = mTarget.transform;

				// Axes that are not chosen are set to 0, not kept from the handled object's
				// current rotation.
				Vector3 realEuler = Vector3.zero;

				if (mHandlingT != null && mTargetT != null) {
					Vector3 target = mTargetT.eulerAngles;
					if (mAxisNeedClone[(int)RotateAxis.X]) {
						realEuler.x = target.x;
					}

					if (mAxisNeedClone[(int)RotateAxis.Y]) {
						realEuler.y = target.y;
					}

					if (mAxisNeedClone[(int)RotateAxis.Z]) {
						realEuler.z = target.z;
					}

					mHandlingT.eulerAngles = realEuler;
				}
			} else {
				SetTaskDone();
			}
		}

		/// <summary>
		/// The copy is applied once at begin so the object is aligned before the first update.
		/// </summary>
		protected override void TaskBegin() {
			if (mSpawner.GetActualObject() != null
			&& mTarget != null) {
				mHandlingT = mSpawner.GetActualObject().transform;
				mTargetT = mTarget.transform;

				Vector3 realEuler = Vector3.zero;

				if (mHandlingT != null && mTargetT != null) {
					Vector3 target = mTargetT.eulerAngles;
					if (mAxisNeedClone[(int)RotateAxis.X]) {
						realEuler.x = target.x;
					}

					if (mAxisNeedClone[(int)RotateAxis.Y]) {
						realEuler.y = target.y;
					}

					if (mAxisNeedClone[(int)RotateAxis.Z]) {
						realEuler.z = target.z;
					}

					mHandlingT.eulerAngles = realEuler;
				}
			} else {
				SetTaskDone();
			}
		}
	}
}
