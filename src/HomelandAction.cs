/*
 * Stores an action code, wait time and parameters, which can be copied into another instance.
 */
using UnityEngine;

public class HomelandAction
{
    public int actionCode;
    public float waitTime;
    public int[] paras;

    public HomelandAction() { }
    public HomelandAction(int ac, float wt = 0f)
    {
        actionCode = ac;
        waitTime = wt;
    }

    public void CopyTo(HomelandAction newCopy)
    {
        newCopy.actionCode = this.actionCode;
        newCopy.waitTime = this.waitTime;
        // Copies into the existing newCopy.paras, which needs room for every element.
        this.paras.CopyTo(newCopy.paras, 0);
    }
}
