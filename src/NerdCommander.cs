/*
 * Declares the per-player worker limit and, when constructed, creates an empty "NerdCenter" object
 * placed at the world origin.
 */
using UnityEngine;
using inch.dramevo;

public class NerdCommander
{
    public const int MaxNerdCount = 4;  // 不超過一個玩家4隻精靈

	public NerdCommander( Transform homeTm )
	{
        GameObject centerObject   = new GameObject("NerdCenter");
        Transform centerTm        = centerObject.transform;
        centerTm.position         = Vector3.zero;
    }

    public void ReqHireNewNerd()
    {
    }
}
