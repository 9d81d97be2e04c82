/*
 * Drives a building panel with three lists: a 24-slot building grid, an 8-slot main upgrade grid
 * and a 24-slot branch upgrade grid. Awake creates every row once from a template and hides it.
 * Callers then fill rows by index, which re-activates them; rows are never created or destroyed
 * after Awake. The Set_To and Set_UpgardeList methods switch which list root is visible. For the
 * main list, call Set_MainUpgardeList_Length before the per-row setters, because it hides and
 * resets every row and then sets the head/mid/last styling, grid offset, arrows and dragging from
 * the row count. Most setters ignore indices past their pool.
 */
using UnityEngine;
using ICSharpCode.SharpZipLib.Zip;
using inch.dramevo;

public class UI_Building_Update_List : MonoBehaviour
{
	/// <summary>
	/// GetMainUpgardeList_Position uses MainListCam to project main-list rows to screen space. Both
	/// cameras are also handed out through their getters.
	/// </summary>
	public Camera MainListCam;
	public Camera BranchListCam;
	
	public UIDraggableCamera_plus UICamera_DragCamera;
	public Transform UICamera_LocTrans;
	/// <summary>
	/// Change_Page moves this camera back to its local origin and presses it.
	/// </summary>
	public UIDraggableCamera_plus UICamera_DragCamera_Up;
	public GameObject M_Arrow;
	/// <summary>
	/// Indicators for the main upgrade list. Set_MainUpgardeList_Length turns them on only for more
	/// than three rows and sets their List_Len to the row count minus 2.
	/// </summary>
	public UI_Building_Update_List_Arrow Arrow;
	public UI_Building_Update_List_Arrow ArrowL;

	public GameObject BuildingTypeList;
	public GameObject Upgarde_MainTypeList;
	public GameObject Upgarde_BranchTypeList;
	
	public UIGrid Grid_Building;
	public GameObject Button_Building;
	
	/// <summary>
	/// Row components of the building grid, filled by Awake. The static length is set before any
	/// instance exists, so changing it resizes this pool and every loop bound together.
	/// </summary>
	private UI_Building_Update_List_ButtonBuilding[] List_Button_Building_Sub = new UI_Building_Update_List_ButtonBuilding[List_Button_Building_Length];
	static int List_Button_Building_Length = 24;
	
	public UIGrid Grid_UpgradeBuilding;
	public GameObject UpgradeBuilding;
	
	public UIGrid Grid_UpgradeBuilding_B;
	public GameObject UpgradeBuilding_B;
	
	/// <summary>
	/// Main upgrade rows: a fixed pool of 8, so Set_MainUpgardeList_Length can style at most 8
	/// rows.
	/// </summary>
	private UI_Building_Update_UpgradeList_Button[] List_Upgrade_Building_Sub = new UI_Building_Update_UpgradeList_Button[List_Upgrade_Building_Length];
	static int List_Upgrade_Building_Length = 8;
	
	/// <summary>
	/// Branch upgrade rows: a pool of 24, built from UpgradeBuilding_B in Awake.
	/// </summary>
	private UI_Building_Update_UpgradeList_ButtonOther[] List_Upgrade_Building_Sub_B = new UI_Building_Update_UpgradeList_ButtonOther[List_Upgrade_Building_Length_B];
	static int List_Upgrade_Building_Length_B = 24;

	/// <summary>
	/// 初始化
	/// </summary>
	void Awake ()
	{
		List_Button_Building_Sub.Initialize();
		List_Upgrade_Building_Sub.Initialize();
		
		GameObject tmp = null;
		for (int i = 0;i < List_Button_Building_Length; ++i)
		{
			// Names carry a zero-padded two-digit index. For example, i = 7 gives Building_07 and
			// i = 23 gives Building_23. Only the last two digits are kept, which is enough for
			// these pools. Each row starts hidden and appears only once a setter fills it.
			tmp = UI_Manager.CreateObject(Button_Building, "Building_" + ((i / 10) % 10).ToString() + (i % 10).ToString(),Grid_Building.transform);
			UI_Building_Update_List_ButtonBuilding tmpSub_Button = tmp.GetComponent<UI_Building_Update_List_ButtonBuilding>();
			List_Button_Building_Sub[i] = tmpSub_Button;
			tmp.SetActive(false);
			Grid_Building.repositionNow = true;
		}
		
		for (int i = 0;i < List_Upgrade_Building_Length; ++i)
		{
			tmp = UI_Manager.CreateObject(UpgradeBuilding, "BuildingUp_" + ((i / 10) % 10).ToString() + (i % 10).ToString(), Grid_UpgradeBuilding.transform);
			UI_Building_Update_UpgradeList_Button tmpSub_Button = tmp.GetComponent<UI_Building_Update_UpgradeList_Button>();
			List_Upgrade_Building_Sub[i] = tmpSub_Button;
			tmp.SetActive(false);
		}
		
		for (int i = 0; i < List_Upgrade_Building_Length_B; ++i)
		{
			// Branch rows reuse the BuildingUp_ prefix of the main rows, but they are children of
			// a different grid.
			tmp = UI_Manager.CreateObject(UpgradeBuilding_B, "BuildingUp_" + ((i / 10) % 10).ToString() + (i % 10).ToString(), Grid_UpgradeBuilding_B.transform);
			UI_Building_Update_UpgradeList_ButtonOther tmpSub_Button = tmp.GetComponent<UI_Building_Update_UpgradeList_ButtonOther>();
			List_Upgrade_Building_Sub_B[i] = tmpSub_Button;
			tmp.SetActive(false);
		}
	}
	
	/// <summary>
	/// Binds the row's main button. An index of 24 or more is ignored.
	/// </summary>
	public void SetBuildingList_Button(int Index, GameObject fun_target, string fun_name, int fun_par)
	{
		if (Index < List_Button_Building_Length)
		{
			UI_Manager.SetButtonFunction(List_Button_Building_Sub[Index].ButtonMessage, fun_target, fun_name, fun_par);
		}
	}
	
	/// <summary>
	/// Binds the row's separate info button, with the same index rule as the main button.
	/// </summary>
	public void SetBuildingList_InfoButton(int Index, GameObject fun_target, string fun_name, int fun_par)
	{
		if (Index < List_Button_Building_Length)
		{
			UI_Manager.SetButtonFunction(List_Button_Building_Sub[Index].Info_Button_Message, fun_target, fun_name, fun_par);
		}
	}
	
	/// <summary>
	/// 清空清單
	/// </summary>
	public void Reset_BuildingList()
	{
		// Only hides the rows. Labels, icons and bound handlers stay in place until the next
		// setter overwrites them.
		for (int i = 0; i < List_Button_Building_Length; ++i)
		{
			List_Button_Building_Sub[i].Self.SetActive(false);
		}
	}
	
	/// <summary>
	/// 設定建築物按鈕等級跟模型
	/// </summary>
	public void SetBuildingList_Info(int Index,int build_id,int build_Level)
	{
		// Also activates the row and stores build_Level on it. The Upgrading state later reads
		// that stored level, so call this before SetBuildingList_State. The level label is UI
		// string 89 followed by the number; for example, level 3 shows that string plus 3.
		if (Index < List_Button_Building_Length)
		{
			List_Button_Building_Sub[Index].Self.SetActive(true);
			List_Button_Building_Sub[Index].Level = build_Level;
			List_Button_Building_Sub[Index].Label_Level.text = UI_Manager.getInstance().Get_String( StringReader_Type_Enum.UserInterface, 89 )+ build_Level.ToString();
			List_Button_Building_Sub[Index].Sprite_Icon.spriteName = UI_Manager.getInstance().Get_BuildingInfo_HeadIcon_SpriteName( UI_Type_BuildingIconType.Large, build_id );
			List_Button_Building_Sub[Index].Label_Name.text = UI_Manager.getInstance().Get_BuildingInfo_BuildingName( build_id );
			Grid_Building.repositionNow = true;
		}
	}
	
	/// <summary>
	/// 設定是否是新建築物
	/// </summary>
	/// <param name="Index"></param>
	/// <param name="NewBuilding"></param>
	public void SetBuildingList_isNew(int Index, bool NewBuilding)
	{
		if (Index < List_Button_Building_Length)
		{
			// Shows or hides the row's new-building marker directly from the flag.
			if (NewBuilding == true)
			{
				List_Button_Building_Sub[Index].Front_Sprite_New.SetActive(true);
			}
			else
			{
				List_Button_Building_Sub[Index].Front_Sprite_New.SetActive(false);
			}
		}
	}
	
	
	/// <summary>
	/// 設定建築物升級清單的狀態
	/// </summary>
	/// <param name="Index"></param>
	/// <param name="Type">IsBulid:是否有蓋過</param>
	public void SetBuildingList_State(int Index, UI_Type_Building_State Type)
	{
		if (Index < List_Button_Building_Length)
		{
			// Each state sets the lock marker, upgrade marker, level label and level backing
			// together, plus the icon and button color. Normal shows the level and enables the
			// button. UnBuilded and Locked hide the level and disable the button, and only Locked
			// shows Lock. Upgrading and Building show the upgrade marker. Enum values not listed
			// leave the row unchanged.
			switch(Type)
			{
				case UI_Type_Building_State.Normal:
				
					List_Button_Building_Sub[Index].Lock.SetActive(false);
					List_Button_Building_Sub[Index].Upgarde.SetActive(false);
					List_Button_Building_Sub[Index].Label_Level.gameObject.SetActive(true);
					List_Button_Building_Sub[Index].Level_Bak.SetActive(true);
					
					UI_Manager.SetSpriteColorState(List_Button_Building_Sub[Index].Sprite_Icon, UI_Type_SpriteColorState.Default);
					UI_Manager.SetButtonColorState(List_Button_Building_Sub[Index].Button, UI_Type_ButtonState.Enabled);
				break;
				
				case UI_Type_Building_State.UnBuilded:
				
					List_Button_Building_Sub[Index].Lock.SetActive(false);
					List_Button_Building_Sub[Index].Upgarde.SetActive(false);
					List_Button_Building_Sub[Index].Label_Level.gameObject.SetActive(false);
					List_Button_Building_Sub[Index].Level_Bak.SetActive(false);
					
					UI_Manager.SetSpriteColorState(List_Button_Building_Sub[Index].Sprite_Icon, UI_Type_SpriteColorState.Disabled);
					UI_Manager.SetButtonColorState(List_Button_Building_Sub[Index].Button, UI_Type_ButtonState.Disabled);
				break;
				
				case UI_Type_Building_State.Locked:
				
					List_Button_Building_Sub[Index].Lock.SetActive(true);
					List_Button_Building_Sub[Index].Upgarde.SetActive(false);
					List_Button_Building_Sub[Index].Label_Level.gameObject.SetActive(false);
					List_Button_Building_Sub[Index].Level_Bak.SetActive(false);
					
					UI_Manager.SetSpriteColorState(List_Button_Building_Sub[Index].Sprite_Icon, UI_Type_SpriteColorState.Disabled);
					UI_Manager.SetButtonColorState(List_Button_Building_Sub[Index].Button, UI_Type_ButtonState.Disabled);
				break;
				
				case UI_Type_Building_State.Upgrading:

					List_Button_Building_Sub[Index].Lock.SetActive(false);
					List_Button_Building_Sub[Index].Upgarde.SetActive(true);
					List_Button_Building_Sub[Index].Label_Level.gameObject.SetActive(true);
					List_Button_Building_Sub[Index].Level_Bak.SetActive(true);
					// Shows the target level through format string 2909: a stored Level of 4
					// yields 5. The text depends on SetBuildingList_Info having stored the level
					// for this row.
					List_Button_Building_Sub[Index].Label_Level.text = string.Format( UI_Manager.getInstance().Get_String( StringReader_Type_Enum.UserInterface, 2909), ( List_Button_Building_Sub[Index].Level + 1 ).ToString() );
					UI_Manager.SetSpriteColorState(List_Button_Building_Sub[Index].Sprite_Icon, UI_Type_SpriteColorState.Default);
					UI_Manager.SetButtonColorState(List_Button_Building_Sub[Index].Button, UI_Type_ButtonState.Enabled);
				break;
				
				case UI_Type_Building_State.Building:
				
					List_Button_Building_Sub[Index].Lock.SetActive(false);
					List_Button_Building_Sub[Index].Upgarde.SetActive(true);
					List_Button_Building_Sub[Index].Label_Level.gameObject.SetActive(true);
					List_Button_Building_Sub[Index].Level_Bak.SetActive(true);
					// Unlike Upgrading, Building replaces the level text with fixed string 2910
					// and disables the button.
					List_Button_Building_Sub[Index].Label_Level.text = UI_Manager.getInstance().Get_String( StringReader_Type_Enum.UserInterface, 2910 );
					UI_Manager.SetSpriteColorState(List_Button_Building_Sub[Index].Sprite_Icon, UI_Type_SpriteColorState.Disabled);
					UI_Manager.SetButtonColorState(List_Button_Building_Sub[Index].Button, UI_Type_ButtonState.Disabled);
				break;
			}
		}
	}
	
	/// <summary>
	/// 設定建築物等級需求
	/// </summary>
	/// <param name="Level"></param>
	public void SetBuildingList_RequireCastle_Level(int Index,int Level)
	{
		if (Index < List_Button_Building_Length)
		{
			// Writes the row's unlock text through format string 2907, with the level as its
			// argument.
			List_Button_Building_Sub[Index].UnlockLabel.text = string.Format( UI_Manager.getInstance().Get_String( StringReader_Type_Enum.UserInterface, 2907), Level.ToString() );
		}
	}
	
	/// <summary>
	/// 設定建造時間
	/// </summary>
	/// <param name="BarLength"></param>
	/// <param name="UpTime"></param>
	public void SetBuildingList_UpgradingTime(int Index, float BarLength, string UpTime)
	{
		if (Index < List_Button_Building_Length)
		{
			// BarLength goes straight into the fill amount, so callers pass a fraction from 0 to
			// 1.
			List_Button_Building_Sub[Index].Upgrade_Bar.fillAmount = BarLength;
			List_Button_Building_Sub[Index].Upgrade_Time.text = UpTime;
		}
	}

	public void Set_To_BuildingList()
	{
		// Shows only the building grid. The other view switchers set all three roots, except
		// Set_To_UpgardeList, which only hides the building grid and leaves both upgrade lists as
		// they were.
		BuildingTypeList.SetActive(true);
		Upgarde_MainTypeList.SetActive(false);
		Upgarde_BranchTypeList.SetActive(false);
	}

	public void Set_To_UpgardeList()
	{
		BuildingTypeList.SetActive(false);
	}

	public void Set_UpgardeList_ToMainList()
	{
		BuildingTypeList.SetActive(false);
		Upgarde_MainTypeList.SetActive(true);
		Upgarde_BranchTypeList.SetActive(false);

	}

	public void Set_UpgardeList_ToBranch()
	{
		BuildingTypeList.SetActive(false);
		Upgarde_MainTypeList.SetActive(false);
		Upgarde_BranchTypeList.SetActive(true);
	}

	public void Change_Page()
	{
		// Resets the upper drag camera to its local origin and simulates a press on it, then hides
		// and resets all main upgrade rows.
		UICamera_DragCamera_Up.transform.localPosition = new Vector3(0, 0, 0);
		UICamera_DragCamera_Up.Press(true);
		Clear_List();
	}

	void Clear_List()
	{
		// Hides ArrowL, then hides and resets each main row. Set_MainUpgardeList_Length relies on
		// this to start from an empty list.
		ArrowL.gameObject.SetActive(false);
		for(int i = 0; i < List_Upgrade_Building_Length;i++)
		{
			List_Upgrade_Building_Sub[i].Self.SetActive(false);
			List_Upgrade_Building_Sub[i].Reset();
		}
	}

	public void ListALLFin()
	{
		// Shows ArrowL again and calls AllFin on all 8 main rows, hidden ones included.
		ArrowL.gameObject.SetActive(true);
		for(int i = 0; i < List_Upgrade_Building_Length;i++)
		{
			List_Upgrade_Building_Sub[i].AllFin();
		}
	}


	public void Set_MainUpgardeList_Length(int Length)
	{
		// Clears first, so any per-row setter called before this call is undone.
		Clear_List();
		// Row 0 becomes the head, rows up to Length - 2 the middle, and row Length - 1 the last.
		// For example, Length 4 gives head, mid, mid, last. Length 1 gets no styling. Above 8, no
		// row is marked last because the loop ends first.
		if(Length > 1)
		{
			for(int i = 0; i < List_Upgrade_Building_Length; i++)
			{
				if(i == 0)
				{
					List_Upgrade_Building_Sub[i].SetIn_List_Head();
				}
				else
				{
					if(i+1 == Length)
					{
						List_Upgrade_Building_Sub[i].SetIn_List_Last();
						break;
					}
					else
						List_Upgrade_Building_Sub[i].SetIn_List_Mid();
				}
			}
		}
		
		// With more than three rows, the grid starts one cell height up, the arrows track Length -
		// 2 cells, and every row can be dragged.
		if(Length > 3)
		{
			Grid_UpgradeBuilding.transform.localPosition = new Vector3(132, Grid_UpgradeBuilding.cellHeight, 0);
			Arrow.Active = true;
			Arrow.List_Len = Length - 2;
			ArrowL.Active = true;
			ArrowL.List_Len = Length - 2;
			
			Arrow.OneOnly(false);
			ArrowL.OneOnly(false);
		
			
			for(int i = 0; i < List_Upgrade_Building_Length;i++)
			{
				List_Upgrade_Building_Sub[i].Set_drag(true);
			}
		}
		else
		{
			Arrow.Active = false;
			Arrow.Restore();
			ArrowL.Active = false;
			ArrowL.Restore();
			
			if(Length == 1)
			{
				// A single row hides both arrow directions and shows each arrow's One object.
				Arrow.OneOnly(true);
				ArrowL.OneOnly(true);
			}
			else
			{
				Arrow.OneOnly(false);
				ArrowL.OneOnly(false);
			}
			
			// Three or fewer rows stay fixed, shifted half a cell per row after the first. For
			// example, Length 3 gives one cell height, Length 2 half a cell and Length 1 zero.
			Grid_UpgradeBuilding.transform.localPosition = new Vector3(132, (Grid_UpgradeBuilding.cellHeight / 2) * (Length - 1), 0);

			
			for(int i = 0; i < List_Upgrade_Building_Length;i++)
			{
				List_Upgrade_Building_Sub[i].Set_drag(false);
			}
		}
	}

	public void Castle_Max_Level(bool IsMax)
	{
		
	}

	public void Set_MainUpgardeList_Base(int Index, int BuildId, int Level, string Uptime)
	{
		// Activates the row, hides its max marker and fills the level text (format 2908), icon and
		// name from BuildId.
		if (Index < List_Upgrade_Building_Length)
		{
			List_Upgrade_Building_Sub[Index].Self.SetActive(true);

			List_Upgrade_Building_Sub[Index].ShowMax(false);
			List_Upgrade_Building_Sub[Index].Label_Info.text = string.Format(UI_Manager.getInstance().Get_String(StringReader_Type_Enum.UserInterface, 2908), Level);
			List_Upgrade_Building_Sub[Index].Icon.spriteName = UI_Manager.getInstance().Get_BuildingInfo_HeadIcon_SpriteName( UI_Type_BuildingIconType.Large, BuildId );
			List_Upgrade_Building_Sub[Index].Name.text = UI_Manager.getInstance().Get_BuildingInfo_BuildingName( BuildId );

			// Places the level text 5 units right of the name's end, on the name's line, using
			// Name's width after its text was set. For example, a name at x 10 with width 80 puts
			// the text at x 95.
			List_Upgrade_Building_Sub[Index].Label_Info.transform.localPosition = new Vector3(List_Upgrade_Building_Sub[Index].Name.transform.localPosition.x + List_Upgrade_Building_Sub[Index].Name.width + 5, 
																							  List_Upgrade_Building_Sub[Index].Name.transform.localPosition.y,
																							  List_Upgrade_Building_Sub[Index].Name.transform.localPosition.z);
			List_Upgrade_Building_Sub[Index].Time_Label.text = Uptime;
			
			Grid_UpgradeBuilding.repositionNow = true;
		}
	}

	public void Set_MainUpgradeList_MaxLv(int index)
	{
		// index must be below 8, because it indexes the pool directly.
		List_Upgrade_Building_Sub[index].ShowMax(true);
	}
	
	/// <summary>
	/// 設定主要升級清單的升級內容
	/// </summary>
	/// <param name="Index"></param>
	/// <param name="UpgradeLabel"></param>
	public void Set_MainUpgardeList_UpgardeInfo(int Index, string[] UpgradeLabel)
	{
		// Passes the upgrade description lines to the row unchanged.
		if (Index < List_Upgrade_Building_Length)
		{	
			List_Upgrade_Building_Sub[Index].SetUpgradeInfo(UpgradeLabel);
		}
	}
	
	/// <summary>
	/// 設定主要升級清單的功能按鈕
	/// </summary>
	/// <param name="Index"></param>
	/// <param name="fun_target"></param>
	/// <param name="fun_name"></param>
	/// <param name="fun_par"></param>
	public void Set_MainUpgardeList_Button(int Index, GameObject fun_target, string fun_name, int fun_par)
	{
		if (Index < List_Upgrade_Building_Length)
		{
			// The next three setters bind the row's action, info and cancel buttons in the same
			// way, each ignoring indices of 8 or more.
			UI_Manager.SetButtonFunction(List_Upgrade_Building_Sub[Index].ButtonMessage, fun_target, fun_name, fun_par);
		}
	}
	
	/// <summary>
	/// 設定主要升級清單的資訊按鈕
	/// </summary>
	/// <param name="Index"></param>
	/// <param name="fun_target"></param>
	/// <param name="fun_name"></param>
	/// <param name="fun_par"></param>
	public void Set_MainUpgardeList_ButtonInfo(int Index, GameObject fun_target, string fun_name, int fun_par)
	{
		if (Index < List_Upgrade_Building_Length)
		{
			UI_Manager.SetButtonFunction(List_Upgrade_Building_Sub[Index].InfoMessage, fun_target, fun_name, fun_par);
		}
	}
	
	/// <summary>
	/// 設定主要升級清單的註銷按鈕
	/// </summary>
	/// <param name="Index"></param>
	/// <param name="fun_target"></param>
	/// <param name="fun_name"></param>
	/// <param name="fun_par"></param>
	public void Set_MainUpgardeList_ButtonCannel(int Index, GameObject fun_target, string fun_name, int fun_par)
	{
		if (Index < List_Upgrade_Building_Length)
		{
			UI_Manager.SetButtonFunction(List_Upgrade_Building_Sub[Index].CannelMessage, fun_target, fun_name, fun_par);
		}
	}
	
	/// <summary>
	/// 設定主要升級清單的狀態
	/// </summary>
	/// <param name="Index"></param>
	/// <param name="State"></param>
	public void Set_MainUpgardeList_State(int Index, UI_Type_BuildingUpgarde_State State,bool hasWorker)
	{
		if (Index < List_Upgrade_Building_Length)
		{
			// Hands each state to the row, then always applies the worker flag. MaxLevel has no
			// case here, so for that state only the worker labeling changes.
			switch (State)
			{
			case UI_Type_BuildingUpgarde_State.Upgardeable:
				List_Upgrade_Building_Sub[Index].Set_Nomarl();
				break;
				
			case UI_Type_BuildingUpgarde_State.Upgarded:
				List_Upgrade_Building_Sub[Index].Finish();
				break;
				
			case UI_Type_BuildingUpgarde_State.Upgrading:
				List_Upgrade_Building_Sub[Index].Set_Upgrading();
				break;

			case UI_Type_BuildingUpgarde_State.Cannot_Upgrade:
				List_Upgrade_Building_Sub[Index].Locked();
				break;
			}
			List_Upgrade_Building_Sub[Index].SetLabelTypeByWorker(hasWorker);
		}
	}

	public void ShowMax(int index, bool isShow)
	{
		// index must be below 8, because it indexes the pool directly.
		List_Upgrade_Building_Sub[index].ShowMax(isShow);
	}


	public Vector3 GetMainUpgardeList_Position(int index)
	{
		if (index < List_Upgrade_Building_Length)
		{
			Vector3 position = Vector3.zero;
			// Projects the row's world position to screen pixels through MainListCam, raises it 20
			// pixels and clears z. An out-of-range index returns Vector3.zero instead.
			position = MainListCam.WorldToScreenPoint(List_Upgrade_Building_Sub[index].Self.transform.position);
			position.y += 20;
			position.z = 0;
			return position;
		}
		
		return Vector3.zero;
	}

	public GameObject GetMainUpgardeList_Obj(int index)
	{
		// Returns null for indices of 8 or more.
		if (index < List_Upgrade_Building_Length)
			return List_Upgrade_Building_Sub[index].Self;
		
		return null;
	}

	public Camera GetListCam()
	{
		return MainListCam;
	}

	public void Set_MainUpgardeList_SetUpgardingTime(int Index, string UpgradingTime,float Persent)
	{
		if (Index < List_Upgrade_Building_Length)
		{	
			// Forwards the time text and progress value to the row.
			List_Upgrade_Building_Sub[Index].Set_UpgradingTime(UpgradingTime,Persent);
		}
	}

	public void Set_MainUpgardeList_Cost(int Index, int Cost, bool Enough)
	{
		if (Index < List_Upgrade_Building_Length)
		{	
			// Forwards the cost and the Enough flag to the row; the speed-up setter below does the
			// same for its own cost.
			List_Upgrade_Building_Sub[Index].Set_UPgradeCost(Cost,Enough);
		}
	}

	public void Set_MainUpgardeList_SpeedUpCost(int Index, int Cost, bool Enough)
	{
		if (Index < List_Upgrade_Building_Length)
		{	
			List_Upgrade_Building_Sub[Index].Set_SpeedUpCost(Cost,Enough);
		}
	}























	//===========================================
	public void Set_BranchUpgardeList_Base(int Index, int BuildId, int Level, string Uptime ,bool isMax )
	{
		if(Index < List_Upgrade_Building_Length_B)
		{
			List_Upgrade_Building_Sub_B[Index].Self.SetActive(true);

			// When isMax is set, the level text is text entry 1005 followed by Level - 1, so Level
			// 6 shows 5. Otherwise the text uses format 2908 with Level, as in the main list.
			if(isMax == true)
			{
				List_Upgrade_Building_Sub_B[Index].Label_Info.text = DataReaderClassEx<TextInfo,String_Interface_Reader>.getInstance().getInfo(1005).content.GetValue() + (Level - 1 );
			}
			else
			{
				List_Upgrade_Building_Sub_B[Index].Label_Info.text = string.Format(UI_Manager.getInstance().Get_String(StringReader_Type_Enum.UserInterface, 2908), Level);
			}
			List_Upgrade_Building_Sub_B[Index].Icon.spriteName = UI_Manager.getInstance().Get_BuildingInfo_HeadIcon_SpriteName( UI_Type_BuildingIconType.Large, BuildId );
			List_Upgrade_Building_Sub_B[Index].Name.text = UI_Manager.getInstance().Get_BuildingInfo_BuildingName( BuildId );
			
			// Uses the same name-relative placement as the main list: 5 units right of the name's
			// end.
			List_Upgrade_Building_Sub_B[Index].Label_Info.transform.localPosition = new Vector3(List_Upgrade_Building_Sub_B[Index].Name.transform.localPosition.x + List_Upgrade_Building_Sub_B[Index].Name.width + 5, 
																								List_Upgrade_Building_Sub_B[Index].Name.transform.localPosition.y,
																								List_Upgrade_Building_Sub_B[Index].Name.transform.localPosition.z);

			List_Upgrade_Building_Sub_B[Index].Time_Label.text = Uptime;
			
			Grid_UpgradeBuilding_B.repositionNow = true;
		}
	}

	
	/// <summary>
	/// 設定分支升級清單的升級內容
	/// </summary>
	/// <param name="Index"></param>
	/// <param name="UpgradeLabel"></param>
	public void Set_BranchUpgardeList_UpgardeInfo(int Index, string[] UpgradeLabel)
	{
		if (Index < List_Upgrade_Building_Length_B)
		{	
			List_Upgrade_Building_Sub_B[Index].SetUpgradeInfo(UpgradeLabel);
		}
	}
	
	/// <summary>
	/// 設定分支升級清單的功能按鈕
	/// </summary>
	/// <param name="Index"></param>
	/// <param name="fun_target"></param>
	/// <param name="fun_name"></param>
	/// <param name="fun_par"></param>
	public void Set_BranchUpgardeList_Button(int Index, GameObject fun_target, string fun_name, int fun_par)
	{
		if (Index < List_Upgrade_Building_Length_B)
		{
			UI_Manager.SetButtonFunction(List_Upgrade_Building_Sub_B[Index].ButtonMessage, fun_target, fun_name, fun_par);
		}
	}
	
	/// <summary>
	/// 設定分支升級清單的資訊按鈕
	/// </summary>
	/// <param name="Index"></param>
	/// <param name="fun_target"></param>
	/// <param name="fun_name"></param>
	/// <param name="fun_par"></param>
	public void Set_BranchUpgardeList_InfoButton(int Index, GameObject fun_target, string fun_name, int fun_par)
	{
		if (Index < List_Upgrade_Building_Length_B)
		{
			UI_Manager.SetButtonFunction(List_Upgrade_Building_Sub_B[Index].InfoMessage, fun_target, fun_name, fun_par);
		}
	}
	
	/// <summary>
	/// 設定分支升級清單的註銷按鈕
	/// </summary>
	/// <param name="Index"></param>
	/// <param name="fun_target"></param>
	/// <param name="fun_name"></param>
	/// <param name="fun_par"></param>
	public void Set_BranchUpgardeList_ButtonCannel(int Index, GameObject fun_target, string fun_name, int fun_par)
	{
		if (Index < List_Upgrade_Building_Length_B)
		{
			UI_Manager.SetButtonFunction(List_Upgrade_Building_Sub_B[Index].CannelMessage, fun_target, fun_name, fun_par);
		}
	}

	public void Set_BranchUpgardeList_State(int Index, UI_Type_BuildingUpgarde_State State , bool hasWorker)
	{
		if (Index < List_Upgrade_Building_Length_B)
		{
			// The press-scale effect is switched back on before the switch, so only a row
			// currently in MaxLevel keeps it off.
			UIButtonScale _Scale = List_Upgrade_Building_Sub_B[Index].GetComponent<UIButtonScale>();
			_Scale.enabled = true;
			switch (State)
			{
			case UI_Type_BuildingUpgarde_State.Upgardeable:
				List_Upgrade_Building_Sub_B[Index].Set_Nomarl();
				break;
			
			case UI_Type_BuildingUpgarde_State.Upgrading:
				List_Upgrade_Building_Sub_B[Index].Set_Upgrading();
				break;
				
			case UI_Type_BuildingUpgarde_State.MaxLevel:
				List_Upgrade_Building_Sub_B[Index].IsMax();
				_Scale.enabled = false;
				break;
				
			// Upgarded reuses the max look but keeps the press-scale effect.
			case UI_Type_BuildingUpgarde_State.Upgarded:

				List_Upgrade_Building_Sub_B[Index].IsMax();
				break;
				
			case UI_Type_BuildingUpgarde_State.Cannot_Upgrade:

				List_Upgrade_Building_Sub_B[Index].Locked();
				break;

			default:
			
				break;
			}
			List_Upgrade_Building_Sub_B[Index].SetLabelTypeByWorker(hasWorker);
		}

		// Runs outside the range check, and the called method applies its own check. Each call
		// rewrites the unlock text with level 20 through format 2907.
		Set_BranchUpgardeList_RequireCastle_Level(Index, 20);
	}
	
	public GameObject GetBranchUpgardeList_Obj(int index)
	{
		// Returns null for indices of 24 or more.
		if (index < List_Upgrade_Building_Length_B)
			return List_Upgrade_Building_Sub_B[index].Self;
		
		return null;
	}
	
	public Camera GetBranchListCam()
	{
		// Returns the camera of the branch list, the counterpart of GetListCam.
		return BranchListCam;
	}
	
	public void Set_BranchUpgardeList_RequireCastle_Level(int Index, int Level)
	{
		if (Index < List_Upgrade_Building_Length_B)
		{
			List_Upgrade_Building_Sub_B[Index].Label_UnLockLevel.text = string.Format( UI_Manager.getInstance().Get_String( StringReader_Type_Enum.UserInterface, 2907), Level.ToString() );
		}
	}

	public void Set_BranchUpgardeList_SetUpgardingTime(int Index, string UpgradingTime,float Persent)
	{
		if (Index < List_Upgrade_Building_Length_B)
		{	
			List_Upgrade_Building_Sub_B[Index].Set_UpgradingTime(UpgradingTime,Persent);
		}
	}
	
	public void Set_BranchUpgardeList_Cost(int Index, int Cost, bool Enough)
	{
		if (Index < List_Upgrade_Building_Length_B)
		{	
			List_Upgrade_Building_Sub_B[Index].Set_UPgradeCost(Cost,Enough);
		}
	}
	
	public void Set_BranchUpgardeList_SpeedUpCost(int Index, int Cost, bool Enough)
	{
		if (Index < List_Upgrade_Building_Length_B)
		{	
			List_Upgrade_Building_Sub_B[Index].Set_SpeedUpCost(Cost,Enough);
		}
	}
	public int GetListCount()
	{
		return 0;
	}
}
