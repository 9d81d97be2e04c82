using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using inch.dramevo;

/// <summary>
/// The homeland's 3D UI: bars and bubbles that float over buildings (working bars, full-storage
/// info bubbles, info cards, achievement and "new" bubbles) and the resource pop-ups of a reap.
/// Each is made from its template, kept under the id HomelandUIMnger gives it, and follows its
/// target at an offset. The widgets of a copy are found at the same place under it as the
/// template's widget fields are under the template.
/// </summary>
public class UI_3D_Data : UI_Base_Data
{
	public GameObject WorkingBar;
	public UISlider WorkingBar_Bar;
	public UILabel WorkingBar_Time;
	public UISprite WorkingBar_Icon;

	public GameObject Bubble_Info;
	public UILabel Bubble_Info_Text;

	public GameObject Bubble_Popu;
	public UILabel Bubble_Popu_Text;

	public GameObject Bubble_Achieve;
	public GameObject Bubble_New;

	public GameObject ReapEfx;
	public UISprite ReapEfx_Icon;
	public UILabel ReapEfx_Count;
	public float ReapEfx_Time = 1.5f;

	private Dictionary<int, GameObject> mWorkingBars = new Dictionary<int, GameObject>();
	private Dictionary<int, GameObject> mBubbleInfos = new Dictionary<int, GameObject>();
	private Dictionary<int, GameObject> mBubblePopus = new Dictionary<int, GameObject>();
	private Dictionary<int, GameObject> mBubbleAchieves = new Dictionary<int, GameObject>();
	private Dictionary<int, GameObject> mBubbleNews = new Dictionary<int, GameObject>();

	private Dictionary<GameObject, GameObject> mFollowTargets = new Dictionary<GameObject, GameObject>();
	private Dictionary<GameObject, Vector3> mFollowOffsets = new Dictionary<GameObject, Vector3>();

	void LateUpdate()
	{
		foreach (KeyValuePair<GameObject, GameObject> kv in mFollowTargets)
		{
			if (kv.Key != null && kv.Value != null)
			{
				kv.Key.transform.position = kv.Value.transform.position + mFollowOffsets[kv.Key];
			}
		}
	}

	#region WorkingBar
	public void Create_WorkingBar(int id)
	{
		mWorkingBars[id] = CreateCopy(WorkingBar);
	}

	public void Set_WorkingBar_StartFollow(int id, GameObject target, float x, float y, float z)
	{
		StartFollow(mWorkingBars[id], target, x, y, z);
	}

	/// <summary>
	/// percent runs from 0 to 1.
	/// </summary>
	public void Set_WorkingBar_Bar(int id, float percent)
	{
		FindInCopy(WorkingBar, WorkingBar_Bar, mWorkingBars[id]).value = percent;
	}

	public void Set_WorkingBar_Time(int id, string time)
	{
		FindInCopy(WorkingBar, WorkingBar_Time, mWorkingBars[id]).text = time;
	}

	/// <summary>
	/// para is the id of what is being made: a hero or soldier unit, an item or a building. None
	/// hides the icon.
	/// </summary>
	public void Set_WorkingBar_Icon(int id, int para, UI_Type_Icon iconType)
	{
		UISprite icon = FindInCopy(WorkingBar, WorkingBar_Icon, mWorkingBars[id]);
		UI_Manager UIMgr = UI_Manager.getInstance();
		icon.gameObject.SetActive(iconType != UI_Type_Icon.None);
		switch (iconType)
		{
			case UI_Type_Icon.Hero:
			case UI_Type_Icon.Soldier:
				icon.spriteName = UIMgr.Get_UnitInfo_HeadIcon_SpriteName(UI_Type_UnitIconType.Mini, para);
				break;
			case UI_Type_Icon.Building:
				icon.spriteName = UIMgr.Get_BuildingInfo_HeadIcon_SpriteName(UI_Type_BuildingIconType.Little, para);
				break;
			case UI_Type_Icon.Item:
				ItemInfo itemInfo = DataReaderClassEx<ItemInfo, ItemInfo_Reader>.getInstance().getInfo(para);
				icon.spriteName = UIMgr.Get_SpriteName(UI_Type_UIReader.Icon, (int)itemInfo.iconID.GetValue());
				break;
		}
	}

	public void Destroy_WorkingBar(int id)
	{
		DestroyCopy(mWorkingBars, id);
	}
	#endregion

	#region Bubble_Info
	public void Create_Bubble_Info(int id)
	{
		mBubbleInfos[id] = CreateCopy(Bubble_Info);
	}

	public void Set_Bubble_Info_StartFollow(int id, GameObject target, float x, float y, float z)
	{
		StartFollow(mBubbleInfos[id], target, x, y, z);
	}

	public void Set_Bubble_Info_Text(int id, string text)
	{
		FindInCopy(Bubble_Info, Bubble_Info_Text, mBubbleInfos[id]).text = text;
	}

	public void Destroy_Bubble_Info(int id)
	{
		DestroyCopy(mBubbleInfos, id);
	}
	#endregion

	#region Bubble_Popu
	public void Create_Bubble_Popu(int id)
	{
		mBubblePopus[id] = CreateCopy(Bubble_Popu);
	}

	public void Set_Bubble_Popu_StartFollow(int id, GameObject target, float x, float y, float z)
	{
		StartFollow(mBubblePopus[id], target, x, y, z);
	}

	public void Set_Bubble_Popu_Text(int id, string text)
	{
		FindInCopy(Bubble_Popu, Bubble_Popu_Text, mBubblePopus[id]).text = text;
	}

	public void Destroy_Bubble_Popu(int id)
	{
		DestroyCopy(mBubblePopus, id);
	}
	#endregion

	#region Bubble_Achieve / Bubble_New
	public GameObject Create_Bubble_Achieve(int id)
	{
		mBubbleAchieves[id] = CreateCopy(Bubble_Achieve);
		return mBubbleAchieves[id];
	}

	public void Set_Bubble_Achieve_StartFollow(int id, GameObject target, float x, float y, float z)
	{
		StartFollow(mBubbleAchieves[id], target, x, y, z);
	}

	public void Destroy_Bubble_Achieve(int id)
	{
		DestroyCopy(mBubbleAchieves, id);
	}

	public GameObject Create_Bubble_New(int id)
	{
		mBubbleNews[id] = CreateCopy(Bubble_New);
		return mBubbleNews[id];
	}

	public void Set_Bubble_New_StartFollow(int id, GameObject target, float x, float y, float z)
	{
		StartFollow(mBubbleNews[id], target, x, y, z);
	}
	#endregion

	/// <summary>
	/// Pops up "+count" with the resource's icon at slotPos + offset, for ReapEfx_Time seconds.
	/// </summary>
	public void ShowReapEfx(UI_Type_Resources resType, int count, Vector3 slotPos, Vector3 offset)
	{
		GameObject efx = CreateCopy(ReapEfx);
		efx.transform.position = slotPos + offset;
		UI_Manager.getInstance().Get_ResourcesInfo_SpriteName(FindInCopy(ReapEfx, ReapEfx_Icon, efx), resType);
		FindInCopy(ReapEfx, ReapEfx_Count, efx).text = "+" + count.ToString();
		StartCoroutine(DestroyAfter(efx, ReapEfx_Time));
	}

	private IEnumerator DestroyAfter(GameObject obj, float time)
	{
		yield return new WaitForSeconds(time);
		Destroy(obj);
	}

	private GameObject CreateCopy(GameObject template)
	{
		GameObject copy = UI_Manager.CreateObject(template, template.name, template.transform.parent);
		copy.SetActive(true);
		return copy;
	}

	private void DestroyCopy(Dictionary<int, GameObject> copies, int id)
	{
		GameObject copy;
		if (copies.TryGetValue(id, out copy))
		{
			copies.Remove(id);
			mFollowTargets.Remove(copy);
			mFollowOffsets.Remove(copy);
			Destroy(copy);
		}
	}

	private void StartFollow(GameObject copy, GameObject target, float x, float y, float z)
	{
		mFollowTargets[copy] = target;
		mFollowOffsets[copy] = new Vector3(x, y, z);
		copy.transform.position = target.transform.position + mFollowOffsets[copy];
	}

	/// <summary>
	/// The widget of copy that sits where widget sits under template.
	/// </summary>
	private T FindInCopy<T>(GameObject template, T widget, GameObject copy) where T : Component
	{
		string path = null;
		for (Transform t = widget.transform; t != template.transform; t = t.parent)
		{
			path = path == null ? t.name : t.name + "/" + path;
		}
		Transform found = path == null ? copy.transform : copy.transform.Find(path);
		return found.GetComponent<T>();
	}
}
