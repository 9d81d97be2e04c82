/*
 * Places the spawner's object at a world position, or at an offset in another object's local
 * space, then activates it. All the work happens in TaskBegin, and the task always ends there.
 */
using UnityEngine;
using Harmonic;

namespace Harmonic
{
    public class HShow : PerformTask
    {
        private Spawner mSpawner;
        private GameObject mUnit;
        private Vector3 mPadding;
        private Transform mHandlingT;
        private string mSocket;
        private GameObject mPosObj;

        bool IsVector;
        Vector3 mTargetPos;

        public HShow(float Delay, Spawner spawner, GameObject PosObj, Vector3 Padding, GameObject TriggerUnit)
            : base(Delay)
        {
            mUnit = TriggerUnit;
            mPosObj = PosObj;
            mSpawner = spawner;
            mPadding = Padding;
            IsVector = false;
        }

        public HShow(float Delay, Spawner spawner, Vector3 Pos, Vector3 Padding, GameObject TriggerUnit)
            :base(Delay)
        {
            mUnit = TriggerUnit;
            mTargetPos = Pos;
            mSpawner = spawner;
            mPadding = Padding;
            IsVector = true;
        }

        public override void UpdateTask(float DeltaTime)
        {
        }

        protected override void TaskBegin() 
        {
            if (mSpawner.GetActualObject() != null)
            {
                mHandlingT = mSpawner.GetActualObject().transform;

                if (IsVector)
                {
                    mHandlingT.position = mTargetPos + mPadding; 
                }
                else if (mPosObj != null)
                {
                    Transform posTrans = mPosObj.transform;
                    // Dividing by the object's world scale cancels the scale that TransformPoint
                    // applies. At scale 2, an offset of (0,1,0) becomes (0,0.5,0) and lands 1 unit
                    // along the object's up axis.
                    mPadding.x /= posTrans.lossyScale.x;
                    mPadding.y /= posTrans.lossyScale.y;
                    mPadding.z /= posTrans.lossyScale.z;
               
                    mHandlingT.position = posTrans.TransformPoint(mPadding);
                }
                else 
                {
                    // With no position object the task is marked done, but the spawned object is
                    // still activated below, at its current position.
                    SetTaskDone();
                }

                mSpawner.GetActualObject().SetActive(true);
            }
            
            SetTaskDone();
        }
    }
}
