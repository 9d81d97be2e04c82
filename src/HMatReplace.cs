/*
 * Swaps the material on one node under a unit for a freshly loaded copy, keeping a few of the old
 * material's values, then keeps the task alive for a set duration. TaskBegin does all the work: it
 * finds the first node, including inactive ones, whose name starts with the prefix and has a
 * renderer, and puts the new material there. UpdateTask only counts time and finishes once the
 * duration is exceeded or the unit is gone. It does not restore the previous material.
 */
using System;
using UnityEngine;
using Harmonic;

/// <summary>
/// 替换子节点的材质
/// </summary>
public class HMatReplace : PerformTask
{
    float mDuration;
    float mTimePassed;
    string mCompName;
    string mMatName;
    GameObject mUnit;
    public HMatReplace(float Delay,
        float Duration,
        string ObjName,
        string MatName,
        GameObject Unit)
        : base(Delay)
    {
        mDuration = Duration;
        mCompName = ObjName;
        mMatName = MatName;
        mUnit = Unit;
    }

    public override void UpdateTask(float DeltaTime)
    {
        mTimePassed += DeltaTime;

        if (mUnit != null)
        {
            if (mTimePassed > mDuration)
            {
                SetTaskDone();
                return;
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
                Transform[] changednodes = rootnode.GetComponentsInChildren<Transform>(true);
                foreach (Transform node in changednodes)
                {
                    if (node.gameObject.name.StartsWith(mCompName))
                    {
                        Renderer r = node.gameObject.renderer;
                        if (r != null)
                        {
                            // The load and copy run inside the loop, so they repeat for each
                            // matching renderer until one yields a usable pair of materials.
                            UnityEngine.Object t = ResourceLoader.getInstance().Load(mMatName, ResourceLoader.ResType.material);
                            // Instantiating gives a private copy, so the values set below do not
                            // alter the loaded asset.
                            Material rmat = (UnityEngine.Object.Instantiate(t) as Material);
                            Material keep = r.material;
                            if (keep != null && rmat != null)
                            {
                                // Each value is copied only when both materials declare the
                                // property, so a shader lacking it is left untouched.
                                if(keep.HasProperty("_MainTex") && rmat.HasProperty("_MainTex"))
                                {
                                    rmat.SetTexture("_MainTex", keep.GetTexture("_MainTex"));
                                }
                                if(keep.HasProperty("_Camp") && rmat.HasProperty("_Camp"))
                                {
                                    rmat.SetColor("_Camp", keep.GetColor("_Camp"));
                                }
                                if (keep.HasProperty("_Emission") && rmat.HasProperty("_Emission"))
                                {
                                    rmat.SetFloat("_Emission", keep.GetFloat("_Emission"));
                                }
                                r.material = rmat;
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
