using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// View of the touch tips: tips (hands, arrows, label boxes) are made from the prefab of their
/// type, and the last one made is the current tip, which the position, label and follow calls
/// act on. A following tip is placed every frame over its target, as the target's camera sees
/// it, shifted by a pixel offset.
/// </summary>
public class UI_TouchTips_Update : MonoBehaviour
{
	public Camera Cam;
	public Transform TipRoot;
	/// <summary>
	/// One prefab per UI_Type_TouchTip, in enum order.
	/// </summary>
	public GameObject[] TipPrefabs;

	private List<GameObject> mTips = new List<GameObject>();
	private GameObject mCurrentTip;

	private bool mFollow;
	private Camera mFollowCam;
	private GameObject mFollowTarget;
	private Vector3 mFollowOffset;

	void Update()
	{
		if (mFollow && mCurrentTip != null && mFollowCam != null && mFollowTarget != null)
		{
			SetTouchTipsPosition_ScreenPoint(mFollowCam.WorldToScreenPoint(mFollowTarget.transform.position) + mFollowOffset);
		}
	}

	public void CreateFollowTouchTips(UI_Type_TouchTip Type)
	{
		CreateTip(Type);
		mFollow = true;
	}

	public void CreateTouchTips(UI_Type_TouchTip Type, Vector3 Pos)
	{
		CreateTip(Type).transform.localPosition = Pos;
	}

	public void SetTipLabel(string Str)
	{
		UILabel label = mCurrentTip.GetComponentInChildren<UILabel>();
		if (label != null)
		{
			label.text = Str;
		}
	}

	public void ClearAllTips()
	{
		for (int i = 0; i < mTips.Count; i++)
		{
			if (mTips[i] != null)
			{
				Destroy(mTips[i]);
			}
		}
		mTips.Clear();
		mCurrentTip = null;
		mFollow = false;
		mFollowTarget = null;
	}

	public void SetTouchTipsPosition_ScreenPoint(Vector3 vct)
	{
		Vector3 pos = Cam.ScreenToWorldPoint(new Vector3(vct.x, vct.y, 0f));
		mCurrentTip.transform.position = new Vector3(pos.x, pos.y, mCurrentTip.transform.position.z);
	}

	public void SetTouchTipsPosition_TargetObjectPoint(Camera TargetCam, GameObject TargetObj)
	{
		SetTouchTipsPosition_ScreenPoint(TargetCam.WorldToScreenPoint(TargetObj.transform.position));
	}

	public void SetFollowTarget(Camera TargetCam, GameObject TargetObj)
	{
		SetFollowTarget(TargetCam, TargetObj, 0f, 0f);
	}

	public void SetFollowTarget(Camera TargetCam, GameObject TargetObj, float pixel_x, float pixel_y)
	{
		mFollowCam = TargetCam;
		mFollowTarget = TargetObj;
		mFollowOffset = new Vector3(pixel_x, pixel_y, 0f);
	}

	public void SetFollowTarget_isEnabled(bool isEnabled)
	{
		mFollow = isEnabled;
	}

	private GameObject CreateTip(UI_Type_TouchTip Type)
	{
		GameObject tip = UI_Manager.CreateObject(TipPrefabs[(int)Type], "Tip_" + Type.ToString(), TipRoot);
		tip.SetActive(true);
		mTips.Add(tip);
		mCurrentTip = tip;
		return tip;
	}
}
