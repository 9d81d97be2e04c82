/*
 * Every call except getInstance and InitData takes the screen object, looks up its
 * UI_WorldMap_Info_Data and passes the remaining arguments to the method of the same name
 * unchanged. A null screen object turns the call into a no-op, and the getters then return null.
 * No state is kept between calls apart from the singleton itself, so calls can come in any order
 * once the screen exists.
 */
using UnityEngine;
using inch.dramevo;

/// <summary>
/// Singleton that UI_Manager and the game scripts use for the world map instance info screen. Each
/// call forwards to the UI_WorldMap_Info_Data on the screen object it is given; a null object is
/// skipped.
/// </summary>
public class UI_WorldMap_Info_Manager
{
	/// <summary>
	/// The one shared instance; getInstance creates it on its first call and returns it on every
	/// later one.
	/// </summary>
	private static UI_WorldMap_Info_Manager ms_this;

	public static UI_WorldMap_Info_Manager getInstance()
	{
		if (ms_this == null)
		{
			ms_this = new UI_WorldMap_Info_Manager();
		}
		return ms_this;
	}

	/// <summary>
	/// Called by UI_Manager right after the screen is instantiated. Its widgets come set up from
	/// the prefab, so there is nothing to prepare here.
	/// </summary>
	public void InitData(GameObject TargetObject)
	{
	}

	/// <summary>
	/// Only the null check happens here, and the data component decides how the screen goes away.
	/// </summary>
	public void Disappear(GameObject TargetObject)
	{
		if (TargetObject != null)
		{
			TargetObject.GetComponent<UI_WorldMap_Info_Data>().Disappear();
		}
	}

	/// <summary>
	/// Returns null when no screen object is given, so callers must check before using the camera.
	/// </summary>
	public UnityEngine.Camera Get_Instance_Cam(GameObject TargetObject)
	{
		if (TargetObject != null)
		{
			return TargetObject.GetComponent<UI_WorldMap_Info_Data>().Get_Instance_Cam();
		}
		return null;
	}

	/// <summary>
	/// The index goes through unchanged; any range rule for it is the data component's. A null
	/// screen object gives null rather than a card.
	/// </summary>
	public UI_WorldMap_Info_CardSub Get_Normal_Card_Object(GameObject TargetObject, int index)
	{
		if (TargetObject != null)
		{
			return TargetObject.GetComponent<UI_WorldMap_Info_Data>().Get_Normal_Card_Object(index);
		}
		return null;
	}

	public void Set_Elite_Card(GameObject TargetObject, int index, int PicID, bool Lock, bool Pass)
	{
		if (TargetObject != null)
		{
			TargetObject.GetComponent<UI_WorldMap_Info_Data>().Set_Elite_Card(index, PicID, Lock, Pass);
		}
	}

	public void Set_Elite_Trophie_F(GameObject TargetObject, int index, bool HaveGet, UI_Struct_ComplexItem[] Item)
	{
		if (TargetObject != null)
		{
			TargetObject.GetComponent<UI_WorldMap_Info_Data>().Set_Elite_Trophie_F(index, HaveGet, Item);
		}
	}

	/// <summary>
	/// The callback target, name and parameter are forwarded as given, together with both indices
	/// and the reward type.
	/// </summary>
	public void Set_Elite_Trophie_Ramdon(GameObject TargetObject, int index, int Button_index, RewardContentType Item_type, GameObject fun_target, string fun_name, object fun_par)
	{
		if (TargetObject != null)
		{
			TargetObject.GetComponent<UI_WorldMap_Info_Data>().Set_Elite_Trophie_Ramdon(index, Button_index, Item_type, fun_target, fun_name, fun_par);
		}
	}

	public void Set_Elite_Trophie_Ramdon_HaveTrophie(GameObject TargetObject, int index, int Button_index, bool HaveTrophie)
	{
		if (TargetObject != null)
		{
			TargetObject.GetComponent<UI_WorldMap_Info_Data>().Set_Elite_Trophie_Ramdon_HaveTrophie(index, Button_index, HaveTrophie);
		}
	}

	public void Set_Elite_card_EnterButton(GameObject TargetObject, int index, GameObject fun_target, string fun_name, object fun_par)
	{
		if (TargetObject != null)
		{
			TargetObject.GetComponent<UI_WorldMap_Info_Data>().Set_Elite_card_EnterButton(index, fun_target, fun_name, fun_par);
		}
	}

	/// <summary>
	/// The current and full times are passed through as they are, with no scaling or clamping here.
	/// </summary>
	public void Set_Elite_card_PassTime(GameObject TargetObject, int index, int NowTime, int FullTime)
	{
		if (TargetObject != null)
		{
			TargetObject.GetComponent<UI_WorldMap_Info_Data>().Set_Elite_card_PassTime(index, NowTime, FullTime);
		}
	}

	public void Set_ItemList_Item(GameObject TargetObject, UI_Struct_ComplexItem[] Item)
	{
		if (TargetObject != null)
		{
			TargetObject.GetComponent<UI_WorldMap_Info_Data>().Set_ItemList_Item(Item);
		}
	}

	public void Set_Nomarl_Trophie_F(GameObject TargetObject, int index, bool HaveGet, UI_Struct_ComplexItem[] Item)
	{
		if (TargetObject != null)
		{
			TargetObject.GetComponent<UI_WorldMap_Info_Data>().Set_Nomarl_Trophie_F(index, HaveGet, Item);
		}
	}

	public void Set_Nomarl_Trophie_Ramdon(GameObject TargetObject, int index, UI_Struct_ComplexItem[] Item)
	{
		if (TargetObject != null)
		{
			TargetObject.GetComponent<UI_WorldMap_Info_Data>().Set_Nomarl_Trophie_Ramdon(index, Item);
		}
	}

	/// <summary>
	/// Both indices go through unchanged, with nothing checked before the data component receives
	/// them.
	/// </summary>
	public void Show_ItemList(GameObject TargetObject, int index, int Button_index)
	{
		if (TargetObject != null)
		{
			TargetObject.GetComponent<UI_WorldMap_Info_Data>().Show_ItemList(index, Button_index);
		}
	}

	/// <summary>
	/// The component is looked up again on each call rather than cached, so the call reaches
	/// whatever data component the object carries at that moment.
	/// </summary>
	public void UI_MoveTo_Elitepage(GameObject TargetObject)
	{
		if (TargetObject != null)
		{
			TargetObject.GetComponent<UI_WorldMap_Info_Data>().UI_MoveTo_Elitepage();
		}
	}

	public void UI_MoveTo_Normpage(GameObject TargetObject)
	{
		if (TargetObject != null)
		{
			TargetObject.GetComponent<UI_WorldMap_Info_Data>().UI_MoveTo_Normpage();
		}
	}
}
