/*
 * Shows an equipment list of any length using only five pooled row widgets, which are recycled as
 * the list camera scrolls. Awake creates the five rows under the grid. A caller then sizes the
 * data with Set_EquipmentList_Length, fills each entry with Set_EquipmentList, and calls
 * Reset_Equipment to place the rows and bind the first five entries. Each frame, Update moves any
 * row that has scrolled well out of view to the opposite end and rebinds it to the entry that
 * matches its new height. CheckID, stored by Set_Check, is shared with Update so rebound rows get
 * the right check state.
 */
using UnityEngine;
using System.Collections.Generic;

public class UI_Hero_Update_HeroEquipList : MonoBehaviour
{
	private const int EquipList_length = 5;
	public UIDraggableCamera_plus ListCamera;
	public UIGrid EquipList_Grid;
	public GameObject EquipList_Default;
	/// <summary>
	/// Number of data entries; Update and Reset_Equipment hide any row whose entry index reaches
	/// it.
	/// </summary>
	public int EquipmentnowListLength = 0;
	/// <summary>
	/// Set by Reset_Equipment; true only when there are more than five entries, and Update recycles
	/// rows only then.
	/// </summary>
	private bool active = false;
	public List<UI_Equip_Sub_Date> Equipment_date_List = new List<UI_Equip_Sub_Date>();
	/// <summary>
	/// Fixed pool of row widgets, one per visible slot; rows are moved and rebound, never added.
	/// </summary>
	private UI_Hero_Update_HeroEquip_sub[] EquipList_List = new UI_Hero_Update_HeroEquip_sub[5];
	int CheckID;
	void Update()
	{
		if (ListCamera.transform.localPosition.y < 0) {
			// Recycling runs only while the camera y lies between minus cellHeight times (length -
			// 4) and 0, both excluded; e.g. cellHeight 100 and 10 entries allow y from -600 up to
			// 0.
			if (ListCamera.transform.localPosition.y > - EquipList_Grid.cellHeight * (EquipmentnowListLength - 4) && active) {
				for (int i = 0; i<5; ++i) {
					// A row more than one cell above the camera jumps five cells down, below the
					// lowest row.
					if (EquipList_List [i].Self.transform.localPosition.y > ListCamera.transform.localPosition.y + EquipList_Grid.cellHeight * 1) {
						EquipList_List [i].move (-EquipList_Grid.cellHeight * EquipList_length);
						// Turns the row's new y into an entry index: y -500 with cellHeight 100
						// gives 5.
						int ii = (int)-EquipList_List [i].transform.localPosition.y / (int)EquipList_Grid.cellHeight;
						if (ii < EquipmentnowListLength) {
							EquipList_List [i].Self.SetActive (true);
							EquipList_List [i].Set_Button (Equipment_date_List [ii]);
							if (EquipList_List [i].index == CheckID) //刷新的时候原先选中的质保持选中
							{
								EquipList_List [i].BeCheck ();
							} else {
								EquipList_List [i].UnCheck ();
							} 
						} else {
							EquipList_List [i].Self.gameObject.SetActive (false);
							// Index -1 marks a row that has no entry.
							EquipList_List [i].index = -1;
						}



					}
					// A row more than four cells below the camera jumps five cells up, above the
					// highest row; an index below 0 there means it passed the top and is hidden.
					if (EquipList_List [i].Self.transform.localPosition.y < ListCamera.transform.localPosition.y - EquipList_Grid.cellHeight * 4) {
						EquipList_List [i].move (EquipList_Grid.cellHeight * EquipList_length);
						int ii = (int)-EquipList_List [i].transform.localPosition.y / (int)EquipList_Grid.cellHeight;
						if (ii < 0) {
							EquipList_List [i].Self.gameObject.SetActive (false);
							EquipList_List [i].index = -1;
						} else {
							EquipList_List [i].Self.SetActive (true);
							EquipList_List [i].Set_Button (Equipment_date_List [ii]);
							if (EquipList_List [i].index == CheckID) //刷新的时候原先选中的质保持选中
							{
								EquipList_List [i].BeCheck ();
							} else {
								EquipList_List [i].UnCheck ();

							}
						}
					}

				}
			}
		}		 
	}

	void Awake ()
	{
		EquipList_List.Initialize ();
		GameObject newObject = null;
		UI_Hero_Update_HeroEquip_sub scriptsClass = null;

		for (int i = 0; i < EquipList_length; ++i) {
			// Names rows by a two-digit index, e.g. i = 3 gives "Equipment_03".
			newObject = UI_Manager.CreateObject (EquipList_Default, "Equipment_" + (i / 10 % 10).ToString () + (i % 10).ToString (), EquipList_Grid.transform);
			scriptsClass = newObject.GetComponent<UI_Hero_Update_HeroEquip_sub> ();
			EquipList_List [i] = scriptsClass;
			EquipList_Grid.repositionNow = true;
			EquipList_List [i].Self.SetActive (false);
		}
	}

	public void Set_EquipmentList_Length (int Length)
	{
		EquipmentnowListLength = Length;
		Equipment_date_List.Clear ();
		for (int i = 0; i<Length; ++i) {
			UI_Equip_Sub_Date Temp = new UI_Equip_Sub_Date ();
			Equipment_date_List.Add (Temp);
		}
		// Dragging is enabled for five or more entries and disabled for four or fewer.
		if (Length > EquipList_length - 1) {
			for (int i = 0; i < EquipList_length; ++i) {
				EquipList_List [i].Drag.enabled = true;
			}
		} else {
			for (int i = 0; i < EquipList_length; ++i) {
				EquipList_List [i].Drag.enabled = false;
			}
		}
	}

	public void Set_EquipmentList (int index, UI_Struct_Equip EquipStruct, bool CanEquip, GameObject fun_target, string fun_name, object fun_par)
	{
		// An index at or past the length set by Set_EquipmentList_Length is ignored, so size the
		// list first.
		if (index < EquipmentnowListLength) {
			Equipment_date_List [index].index = index;
			Equipment_date_List [index].Struct = EquipStruct;
			Equipment_date_List [index].Red = !CanEquip;
			Equipment_date_List [index].Button_Obj = fun_target;
			Equipment_date_List [index].Button_fun = fun_name;
			Equipment_date_List [index].Button_par = fun_par;
		}
	}

	public void Reset_Equipment ()
	{
		active = EquipmentnowListLength > EquipList_length;

		ListCamera.Press (true);

		// The camera returns to the top and row i sits at minus cellHeight times i, so rows 0 to 4
		// show entries 0 to 4 in order.
		ListCamera.transform.localPosition = new Vector3 (0.0f, 0.0f, 0.0f);
		for (int i = 0; i < EquipList_length; ++i) {
			EquipList_List [i].Self.transform.localPosition = new Vector3 (EquipList_List [i].Self.transform.localPosition.x, - EquipList_Grid.cellHeight * i, EquipList_List [i].Self.transform.localPosition.z);

			if (i < EquipmentnowListLength) {
				EquipList_List [i].Self.SetActive (true);
				EquipList_List [i].Set_Button (Equipment_date_List [i]);
			} else {
				EquipList_List [i].Self.SetActive (false);	
			}
		}

	}
	
	public void Set_Check (int Index)
	{
		for (int i = 0; i < EquipList_length; ++i) {
			if (EquipList_List [i].index == Index) {
				EquipList_List [i].Check.isChecked = true;
			}
			// CheckID is kept even when no current row matches, so a row recycled onto that entry
			// later is checked in Update.
			CheckID = Index;
		}
	}
}
