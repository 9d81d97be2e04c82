using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// The 3D UI over the homeland: working bars, bubbles and info cards that float over buildings,
/// and the figures of collected resources. Each is a copy of its template, known by the id the
/// caller gives (HomelandUIMnger hands out one id for every kind), and once StartFollow is set it
/// keeps at its target's position plus the offset.
/// </summary>
public class UI_3D_Data : UI_Base_Data
{
	// How long the figure of a collected resource stays.
	private const float ReapEfxTime = 1.5f;

	public GameObject WorkingBar;       // bar sprite "Bar", icon sprite "Icon", time label
	public GameObject Bubble_Info;      // text label
	public GameObject Bubble_Achieve;
	public GameObject Bubble_New;
	public GameObject Bubble_Popu;      // text label
	public GameObject ReapEfx;          // resource icon sprite, count label

	private class Follow
	{
		public Transform Target;
		public Vector3 Offset;
	}

	private Dictionary<int, GameObject> mObjects = new Dictionary<int, GameObject>();
	private Dictionary<int, Follow> mFollows = new Dictionary<int, Follow>();

	private void LateUpdate()
	{
		foreach (KeyValuePair<int, Follow> pair in mFollows)
		{
			GameObject obj;
			if (pair.Value.Target != null && mObjects.TryGetValue(pair.Key, out obj))
			{
				obj.transform.position = pair.Value.Target.position + pair.Value.Offset;
			}
		}
	}

	private GameObject Create(GameObject template, int id)
	{
		RemoveObject(id);
		GameObject obj = UI_Manager.CreateObject(template, template.name + "_" + id, transform);
		obj.SetActive(true);
		mObjects[id] = obj;
		return obj;
	}

	private void RemoveObject(int id)
	{
		GameObject obj;
		if (mObjects.TryGetValue(id, out obj))
		{
			mObjects.Remove(id);
			Object.Destroy(obj);
		}
		mFollows.Remove(id);
	}

	private void StartFollow(int id, GameObject target, float x, float y, float z)
	{
		Follow follow = new Follow();
		follow.Target = target.transform;
		follow.Offset = new Vector3(x, y, z);
		mFollows[id] = follow;
		GameObject obj;
		if (mObjects.TryGetValue(id, out obj))
		{
			obj.transform.position = follow.Target.position + follow.Offset;
		}
	}

	private T Find<T>(int id, string name) where T : Component
	{
		GameObject obj;
		if (!mObjects.TryGetValue(id, out obj))
		{
			return null;
		}
		if (name != null)
		{
			obj = GameHelper.FindGameObjectRecursive(obj, name);
			if (obj == null)
			{
				return null;
			}
		}
		return obj.GetComponentInChildren<T>();
	}

	private void SetText(int id, string text)
	{
		UILabel label = Find<UILabel>(id, null);
		if (label != null)
		{
			label.text = text;
		}
	}

	#region WorkingBar
	public GameObject Create_WorkingBar(int id)
	{
		return Create(WorkingBar, id);
	}

	public void Set_WorkingBar_StartFollow(int id, GameObject target, float x, float y, float z)
	{
		StartFollow(id, target, x, y, z);
	}

	public void Set_WorkingBar_Bar(int id, float percent)
	{
		UISprite bar = Find<UISprite>(id, "Bar");
		if (bar != null)
		{
			bar.fillAmount = UI_Manager.GetPercent(percent, true);
		}
	}

	public void Set_WorkingBar_Time(int id, string time)
	{
		SetText(id, time);
	}

	/// <summary>
	/// The icon of what is being worked on: para is the hero's or unit's id, the item's id or the
	/// building type. None hides the icon.
	/// </summary>
	public void Set_WorkingBar_Icon(int id, int para, UI_Type_Icon iconType)
	{
		UISprite icon = Find<UISprite>(id, "Icon");
		if (icon == null)
		{
			return;
		}
		UI_Manager manager = UI_Manager.getInstance();
		icon.gameObject.SetActive(iconType != UI_Type_Icon.None);
		switch (iconType)
		{
			case UI_Type_Icon.Hero:
				icon.atlas = manager.GetAtlas(UI_Manager.UIAtlas_Type.UT_Head);
				icon.spriteName = manager.Get_UnitInfo_HeadIcon_SpriteName(UI_Type_UnitIconType.Mini, para);
				break;
			case UI_Type_Icon.Soldier:
				icon.atlas = manager.GetAtlas(UI_Manager.UIAtlas_Type.UT_Head);
				icon.spriteName = manager.Get_UnitInfo_HeadIcon_SpriteName(UI_Type_UnitIconType.Little, para);
				break;
			case UI_Type_Icon.Item:
				manager.Get_ResourcesInfo_SpriteName(icon, UI_Type_Resources.Item, (uint)para);
				break;
			case UI_Type_Icon.Building:
				icon.atlas = manager.GetAtlas(UI_Manager.UIAtlas_Type.UT_Head);
				icon.spriteName = manager.Get_BuildingInfo_HeadIcon_SpriteName(UI_Type_BuildingIconType.Little, para);
				break;
		}
	}

	public void Destroy_WorkingBar(int id)
	{
		RemoveObject(id);
	}
	#endregion

	#region Bubble
	public GameObject Create_Bubble_Info(int id)
	{
		return Create(Bubble_Info, id);
	}

	public void Set_Bubble_Info_StartFollow(int id, GameObject target, float x, float y, float z)
	{
		StartFollow(id, target, x, y, z);
	}

	public void Set_Bubble_Info_Text(int id, string text)
	{
		SetText(id, text);
	}

	public void Destroy_Bubble_Info(int id)
	{
		RemoveObject(id);
	}

	public GameObject Create_Bubble_Achieve(int id)
	{
		return Create(Bubble_Achieve, id);
	}

	public void Set_Bubble_Achieve_StartFollow(int id, GameObject target, float x, float y, float z)
	{
		StartFollow(id, target, x, y, z);
	}

	/// <summary>
	/// Removes the achievement or "new" bubble with this id.
	/// </summary>
	public void Destroy_Bubble_Achieve(int id)
	{
		RemoveObject(id);
	}

	public GameObject Create_Bubble_New(int id)
	{
		return Create(Bubble_New, id);
	}

	public void Set_Bubble_New_StartFollow(int id, GameObject target, float x, float y, float z)
	{
		StartFollow(id, target, x, y, z);
	}

	public GameObject Create_Bubble_Popu(int id)
	{
		return Create(Bubble_Popu, id);
	}

	public void Set_Bubble_Popu_StartFollow(int id, GameObject target, float x, float y, float z)
	{
		StartFollow(id, target, x, y, z);
	}

	public void Set_Bubble_Popu_Text(int id, string text)
	{
		SetText(id, text);
	}

	public void Destroy_Bubble_Popu(int id)
	{
		RemoveObject(id);
	}
	#endregion

	/// <summary>
	/// Shows "+count" with the resource's icon at the building (slotPos + offset) for a moment.
	/// </summary>
	public void ShowReapEfx(UI_Type_Resources resType, int count, Vector3 slotPos, Vector3 offset)
	{
		GameObject efx = UI_Manager.CreateObject(ReapEfx, ReapEfx.name, transform);
		efx.transform.position = slotPos + offset;
		efx.SetActive(true);
		UISprite icon = efx.GetComponentInChildren<UISprite>();
		if (icon != null)
		{
			UI_Manager.getInstance().Get_ResourcesInfo_SpriteName(icon, resType);
		}
		UILabel label = efx.GetComponentInChildren<UILabel>();
		if (label != null)
		{
			label.text = "+" + count.ToString();
		}
		Object.Destroy(efx, ReapEfxTime);
	}
}
