/*
 * Tweens one float property on a material found under a unit, from the value it had at start to a
 * target value over a set duration. TaskBegin searches the unit and its children for the first
 * node whose name starts with the given prefix. It takes that node's renderer material and reads
 * the starting value. UpdateTask then lerps toward the target each frame and writes the exact
 * target once the duration is exceeded.
 */
using System;
using UnityEngine;
using Harmonic;

/// <summary>
/// 修改子节点的材质的Float Property
/// </summary>
public class HMatFloatChange : PerformTask
{
    float mDuration;
    float mTimePassed;
    string mPrtyName;
    string mCompName;
    float mFval;
    GameObject mUnit;
    Material mMat;
    float mOriFval;

    public HMatFloatChange(float Delay, float Duration, string ObjName, string PropertyName, 
        float val, GameObject Unit)
        : base(Delay)
    {
        mDuration = Duration;
        mCompName = ObjName;
        mPrtyName = PropertyName;
        mFval = val;
        mUnit = Unit;
    }

    public override void UpdateTask(float DeltaTime)
    {
        mTimePassed += DeltaTime;

        float val = 0;
        // If no material was found at begin, the task ends on its first update without changing
        // anything.
        if (mUnit != null && mMat != null)
        {
            if (mTimePassed > mDuration)
            {
                mMat.SetFloat(mPrtyName, mFval);
                SetTaskDone();
                return;
            }
            else
            {
                // Example: original 0, target 1, duration 2 s and 0.5 s passed gives 0.25.
                val = Mathf.Lerp(mOriFval, mFval, mTimePassed / mDuration);
                mMat.SetFloat(mPrtyName, val);
            }
        }
        else
        {
            SetTaskDone();
        }
    }

    protected override void TaskBegin()
    {
        if (mUnit != null)
        {
            GameObject rootnode = mUnit;
            if (rootnode != null)
            {
                // The true argument includes inactive nodes, and the root's own Transform is part
                // of the result.
                Transform[] changednodes = rootnode.GetComponentsInChildren<Transform>(true);
                foreach (Transform node in changednodes)
                {
                    if (node.gameObject.name.StartsWith(mCompName))
                    {
                        Renderer r = node.gameObject.renderer;
                        if (r != null)
                        {
                            // Renderer.material gives this renderer its own material instance, so
                            // other objects sharing the asset are not affected by the tween.
                            mMat = r.material;
                            if (mMat != null && mMat.HasProperty(mPrtyName))
                            {
                                mOriFval = mMat.GetFloat(mPrtyName);
                                break;
                            }   
                        }
                    }
                }
            }
        }
        else
        {
            SetTaskDone();
        }
    }
}
