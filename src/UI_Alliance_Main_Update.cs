/*
 * Drives the alliance main panel: setter calls fill the header labels and buttons, and the member
 * list is a recycled pool of seven row objects built in Awake. Callers size the data with
 * Set_AllianceListLength, fill entries with Set_Alliance_MainItemData, then call ShowAllianceList.
 * ShowAllianceList lays out the first rows and sets the flag that lets Update start recycling.
 * While the draggable list camera scrolls, Update moves rows that leave the view to the other end
 * and rebinds them to the data entry that matches their new height. The member menu is placed over
 * whichever pooled row holds the chosen member.
 */
using UnityEngine;
using System;
using System.Collections.Generic;

public class UI_Alliance_Main_Update : MonoBehaviour
{
	public Camera M_camera;

	public UIButtonMessage_Plus Button_Close;

	public UISprite AllianceIcon;
	public UILabel AllianceName;
	public UILabel Alliance_Member;
	public UILabel AlliancePoint;

	public UILabel AllianceType;
	public UILabel AllianceBroadCast;

	public UIButtonMessage_Plus Button_OpenC;
	public UIButtonMessage_Plus Button_Donate;

	public UIButtonMessage_Plus Button_Land;

	public GameObject Donate_Number_Obj;
	public UILabel Donate_Number;

	public UIButtonMessage_Plus Button_List;
	public UIButtonMessage_Plus Button_New;
	public UIButtonMessage_Plus Button_Help;

	public UILabel Title;

	public UIDraggableCamera_plus List_c;
	
	/// <summary>
	/// Number of data entries, set by Set_AllianceListLength; Update uses it to bound both the
	/// scroll range and which rows get data.
	/// </summary>
	public int AllianceMaxListLength;//抓取的chestList內容共有幾筆
	
	public GameObject Alliance_List;
	public UIGrid AllianceList_grid;
	
	/// <summary>
	/// Only seven row objects exist however many members there are; Update treats six as visible,
	/// so one spare row waits off screen.
	/// </summary>
	private static int AllianceListLength = 7;//Prefab一開始載入的ListPanel數量
	private  GameObject[] AllianceList = new GameObject[AllianceListLength];
	private  UI_Alliance_PlayerList_Sub[] AllianceListSub = new UI_Alliance_PlayerList_Sub[AllianceListLength];
	/// <summary>
	/// One entry per member, indexed by list position; each pooled row is bound to the entry whose
	/// index matches its y position.
	/// </summary>
	public List<UI_Alliance_PlayerList_Sub_Date> Alliance_date_List = new List<UI_Alliance_PlayerList_Sub_Date>();

	/// <summary>
	/// Stays false until ShowAllianceList has laid out the rows, so Update does not recycle rows
	/// before then.
	/// </summary>
	private bool active;

	public Camera O_camera;
	
	public GameObject MeunList_Obj;
	
	public GameObject MeunList;
	public UIButtonMessage_Plus MeunList_Kick;
	public UIButtonMessage_Plus MeunList_Change;
	public UIButtonMessage_Plus MeunList_Check;
	public GameObject MeunList_Obj_2;
	public UIButtonMessage_Plus MeunList_Check2;
	public GameObject JobList;
	public UIGrid JobListGrid;
	public UISprite JobListBK;
	
	public UIButtonMessage_Plus JobList_1;
	public UIButtonMessage_Plus JobList_2;
	public UIButtonMessage_Plus JobList_3;
	public UIButtonMessage_Plus JobList_4;

	/// <summary>
	/// Rows start at y = -cellHeight*i, and the camera's y goes negative as the list is dragged
	/// down, so a row's data index is its y divided by -cellHeight.
	/// </summary>
	private void Update()
	{
		//整個List往下拉了
		if(List_c.transform.localPosition.y<0)
		{
			//如果剩下的List沒有Prefab的數量多 
			if(List_c.transform.localPosition.y>-((AllianceMaxListLength-6)*AllianceList_grid.cellHeight))
			{
				if(active)
				{
					for ( int i =0; i < AllianceListLength; i++)
					{
						//每個List都跟外框的上方做比對 (差距一個cell的高度)
						if(AllianceList[i].transform.localPosition.y>List_c.transform.localPosition.y+AllianceList_grid.cellHeight)
						{
							AllianceListSub[i].move(-AllianceList_grid.cellHeight*AllianceListLength);
							
							// The int cast applies to y before the division, and integer division
							// truncates toward zero, so y -700 with cellHeight 100 gives 7.
							int index = (int)AllianceListSub[i].transform.localPosition.y/ -(int)AllianceList_grid.cellHeight;
							
							// Past the last entry the row is hidden and marked unbound with index
							// -1 rather than indexing beyond the data list.
							if(index<AllianceMaxListLength)
							{
								AllianceList[i].gameObject.SetActive(true);
								AllianceListSub[i].SetData(Alliance_date_List[index]);
							}
							//Item數量不夠時
							else
							{
								AllianceList[i].gameObject.SetActive(false);
								AllianceListSub[i].index = -1;
							}
						}
						//差距原始List Grid的長度  6的話是因為顯示6行 低於時把該List往下移
						if(AllianceList[i].transform.localPosition.y<List_c.transform.localPosition.y-AllianceList_grid.cellHeight*6)
						{
							AllianceListSub[i].move(AllianceList_grid.cellHeight*AllianceListLength);
							
							int index = (int)AllianceListSub[i].transform.localPosition.y/ -(int)AllianceList_grid.cellHeight;
							//Item數量不夠時
							if(index<0)
							{
								AllianceList[i].gameObject.SetActive(false);
								AllianceListSub[i].index = -1;
							}
							else
							{
								AllianceList[i].gameObject.SetActive(true);
								AllianceListSub[i].SetData(Alliance_date_List[index]);
							}
						}
					}
				}
			}
		}
	}
	//=============================================================
	//=============================================================
	void Awake () 
	{
		AllianceList.Initialize();
		AllianceListSub.Initialize();

		GameObject TempObj = null;
		UI_Alliance_PlayerList_Sub TempSub = null;
		for( int i =0; i<AllianceListLength; i++)
		{
			// Creates one pooled row from the Alliance_List prefab under the grid, with a
			// two-digit name suffix: i = 3 gives Alliance_Main_03.
			TempObj = UI_Manager.CreateObject(Alliance_List,"Alliance_Main_"+((i/10)%10).ToString()+((i)%10).ToString(), AllianceList_grid.transform);
			TempSub = TempObj.GetComponent<UI_Alliance_PlayerList_Sub>();

			AllianceList[i] = TempObj;
			AllianceListSub[i] = TempSub;

			// Asks the grid for a relayout. The rows then stay hidden until ShowAllianceList
			// activates and binds them.
			AllianceList_grid.repositionNow = true;

			TempObj.SetActive(false);
		}

		UI_Manager.SetButtonFunction(Button_Help,gameObject,"ShowHelp",0);
		// Puts the help button at the title's top-right: x plus half the title width, and y plus
		// half its height minus 5. Width and height are integers, so a width of 201 adds 100.
		Button_Help.transform.localPosition = new Vector3(Title.transform.localPosition.x + Title.width/2,Title.transform.localPosition.y + Title.height/2 -5,Title.transform.localPosition.z);
	}
	/*============================================================
	 * 展開工會說明提示 
	 *============================================================*/
	void ShowHelp()
	{
		GameObject helpObj = UI_Manager.getInstance().Create_Help();
		UI_Help_Manager.Display(helpObj);
		UI_Help_Manager.LoadHelp(helpObj,UI_Type_Help.Alliance);
		UI_Help_Manager.SetCam(helpObj,-1370);
	}
	//=============================================================
	//=============================================================
	public Camera GetMainCamera()
	{
		return M_camera;
	}
	//=============================================================
	//=============================================================
	public void SetButton_Close(GameObject fun_target,string fun_name,int fun_par)
	{
		UI_Manager.SetButtonFunction(Button_Close,fun_target,fun_name,fun_par);
	}

	public GameObject Get_Button_Donate_Object()
	{
		return Button_Donate.gameObject;
	}
	/*============================================================
	 * 設定工會Icon 
	 * -- IconID:Icon對照表的號碼
	 *============================================================*/
	public void SetAllianceIcon(int IconID)
	{
		AllianceIcon.spriteName = UI_Manager.getInstance().Get_SpriteName(UI_Type_UIReader.Icon,IconID);
	}
	/*============================================================
	 * 設定工會名稱 
	 * -- name:工會名稱
	 *============================================================*/
	public void SetAllianceName(string Name)
	{
		AllianceName.text = Name;
	}

	public void SetAllianceBroadCast(string Name)
	{
		AllianceBroadCast.text = Name;
	}

	public void SetAllianceMemberCount(int Count,int MaxCount)
	{
		Alliance_Member.text = Count.ToString()+"/"+MaxCount.ToString();
	}

	public void SetAlliancePoint(int Point)
	{
		AlliancePoint.text = Point.ToString();
	}
	/*============================================================
	 * 設定工會類型 
	 * -- type:工會類型
	 *============================================================*/
	public void SetAllianceType(UI_Type_AllianceType type)
	{
		// Only the two listed types set text, from UI strings 614 and 615; any other value leaves
		// the label as it was.
		switch(type)
		{
		case UI_Type_AllianceType.Free:
			AllianceType.text = UI_Manager.getInstance().Get_String(StringReader_Type_Enum.UserInterface,614);
			break;
		case UI_Type_AllianceType.NeedApprove:
			AllianceType.text = UI_Manager.getInstance().Get_String(StringReader_Type_Enum.UserInterface,615);
			break;
		}
	}
	/*============================================================
	 * 設定 設定修改按鈕 
	 * -- fun_par:功能
	 *============================================================*/
	public void SetButton_OpenConfig(bool CanOpen,GameObject fun_target,string fun_name,int fun_par)
	{
		// When CanOpen is false only the collider is switched off, so the button stays visible but
		// takes no clicks; the handler is bound either way.
		Button_OpenC.collider.enabled = CanOpen;
		UI_Manager.SetButtonFunction(Button_OpenC,fun_target,fun_name,fun_par);
	}

	public void SetButton_MemberJoin(bool Visable,GameObject fun_target,string fun_name,int fun_par)
	{
		// Unlike the config button, this one is hidden entirely when Visable is false.
		Button_New.gameObject.SetActive(Visable);
		UI_Manager.SetButtonFunction(Button_New,fun_target,fun_name,fun_par);
	}

	public void SetButton_Donate(int Count,GameObject fun_target,string fun_name,int fun_par)
	{
		// The count badge shows only for positive counts; zero or a negative count hides it.
		if (Count>0)
		{
			Donate_Number.text = Count.ToString();
			Donate_Number_Obj.SetActive(true);
		}
		else
			Donate_Number_Obj.SetActive(false);
		
		UI_Manager.SetButtonFunction(Button_Donate,fun_target,fun_name,fun_par);
	}
	
	public void SetButtonLand(GameObject funcTarget,string funcName,object funcPara)
	{
		UI_Manager.SetButtonFunction(Button_Land,funcTarget,funcName,funcPara);
	}

	public void SetButton_ChangeToList(GameObject fun_target,string fun_name,int fun_par)
	{
		UI_Manager.SetButtonFunction(Button_List,fun_target,fun_name,fun_par);
	}
	//=============================================================
	//=============================================================
	/*============================================================
	 * 設定List裡面PlayerList數量 
	 * -- number:PlayerList數量
	 *============================================================*/
	public void Set_AllianceListLength(int number)
	{
		// Replaces every entry with a fresh empty one, so any data set earlier is lost. This must
		// run before Set_Alliance_MainItemData and ShowAllianceList, which index into this list.
		Alliance_date_List.Clear();
		AllianceMaxListLength = number;
		for (int i =0; i<number;i++)
		{
			UI_Alliance_PlayerList_Sub_Date data = new UI_Alliance_PlayerList_Sub_Date();
			Alliance_date_List.Add(data);
		}
	}
	/*============================================================
	 * 設定工會成員容器 
	 * -- index:指定位置
	 * -- IsSelf:是否為本人
	 * -- PlayerName:本人名稱
	 * -- PlayerIconID:本人Icon
	 * -- PlayerPoint:本人Point
	 * -- Player_Level:本人Level
	 * -- LoginTime:登入時間
	 * -- ShowLogin:顯示登入時間
	 * -- Master:是否為會長
	 * -- Job:職稱
	 *============================================================*/
	public void Set_Alliance_MainItemData(int index,bool IsSelf,string PlayerName,int PlayerIconID,int PlayerPoint,int Player_Level,string LoginTime,bool ShowLogin,bool Master,string Job,GameObject fun_target,string fun_name,int fun_par )
	{
		// Indexes at or past AllianceMaxListLength are silently ignored.
		if(index < AllianceMaxListLength)
		{
			Alliance_date_List[index].index = index;
			Alliance_date_List[index].ISself = IsSelf;
			Alliance_date_List[index].Player_IconID = PlayerIconID;
			Alliance_date_List[index].Player_name = PlayerName;
			// With ShowLogin the time gets UI string 619 and a colon in front of it; otherwise the
			// field is left empty.
			if(ShowLogin)
				Alliance_date_List[index].Player_LoginTime = UI_Manager.getInstance().Get_String(StringReader_Type_Enum.UserInterface,619)+":"+LoginTime;
			else
				Alliance_date_List[index].Player_LoginTime = string.Empty;
			Alliance_date_List[index].Player_Level = Player_Level;
			Alliance_date_List[index].Master = Master;
			Alliance_date_List[index].Player_Job = Job;
			Alliance_date_List[index].Player_Point = PlayerPoint;
			Alliance_date_List[index].Button_Obj = fun_target;
			Alliance_date_List[index].Button_fun = fun_name;
			Alliance_date_List[index].Button_par = fun_par;
		}
	}
	/*============================================================
	 * 呼叫工會成員容器顯示 
	 *============================================================*/
	public void ShowAllianceList()
	{
		List_c.Press(true);
		// The camera's starting y depends on screen height as (height - 768) * -0.6, so a 768-high
		// screen gives 0 and an 868-high one gives -60.
		List_c.transform.localPosition = new Vector3(0,(UI_Manager.getInstance().GetScreenHeight(M_camera)-768) * -0.6f,0);

		//利用for迴圈來重設位置 
		for (int i = 0; i < AllianceListLength; i++)
		{
			AllianceList[i].transform.localPosition = new Vector3( AllianceList[i].transform.localPosition.x,-AllianceList_grid.cellHeight * i, AllianceList[i].transform.localPosition.z);
			AllianceList[i].SetActive(false);
			AllianceListSub[i].index = -1;
		}
		
		// Binds entries to rows from 0 upward, stopping at seven rows or the member count,
		// whichever is smaller; later entries appear only as Update recycles rows.
		for( int i =0; i< AllianceMaxListLength; i++)
		{
			if(i>=AllianceListLength) break;
			AllianceList[i].SetActive(true);
			AllianceListSub[i].SetData(Alliance_date_List[i]);
		}
		active = true;
	}
	/*============================================================
	 * 展開Meun列表在工會成員管理 
	 * -- Index:工會成員ID
	 *============================================================*/
	public void ShowMenuList(int Index)
	{
		// Searches the seven pooled rows for the one bound to data index Index. If no row
		// currently holds that member, Postion stays at the zero vector and the menu opens there.
		Vector3 Postion = Vector3.zero;
		
		for( int i =0; i< AllianceListLength; i++)
		{
			if(AllianceListSub[i].index == Index)
			{
				// Converts the row's world position to screen space through the list camera, then
				// back to world space through O_camera, so the menu lines up with the row although
				// the two are drawn by different cameras.
				Postion = O_camera.ScreenToWorldPoint(List_c.camera.WorldToScreenPoint(AllianceListSub[i].Self.transform.position));
				break;
			}
		}
		
		// Shows the full menu and hides the limited one; ShowMenuList_Limit does the reverse.
		MeunList_Obj.SetActive(true);
		MeunList_Obj_2.SetActive(false);
		MeunList_Obj.transform.position = Postion;
		// Local z is reset to 0 after the world placement, which may have carried a different
		// depth.
		MeunList_Obj.transform.localPosition = new Vector3(MeunList_Obj.transform.localPosition.x,MeunList_Obj.transform.localPosition.y,0);
		MeunList.SetActive(true);
	}
	/*============================================================
	 * 展開Meun列表在工會成員管理 
	 * -- Index:工會成員ID
	 *============================================================*/
	public void ShowMenuList_Limit(int Index)
	{
		Vector3 Postion = Vector3.zero;
		
		for( int i =0; i< AllianceListLength; i++)
		{
			if(AllianceListSub[i].index == Index)
			{
				Postion = O_camera.ScreenToWorldPoint(List_c.camera.WorldToScreenPoint(AllianceListSub[i].Self.transform.position));
				break;
			}
		}
		// Uses the same lookup and placement as ShowMenuList but opens the second menu object.
		MeunList_Obj_2.SetActive(true);
		MeunList_Obj.SetActive(false);
		MeunList_Obj_2.transform.position = Postion;
		MeunList_Obj_2.transform.localPosition = new Vector3(MeunList_Obj_2.transform.localPosition.x,MeunList_Obj_2.transform.localPosition.y,0);
		MeunList.SetActive(true);
	}
	/*============================================================
	 * 設定Meun列表之一的功能和功能ID：踢除會員 
	 * -- fun_par:功能ID
	 *============================================================*/
	public void SetMeue_Kick(GameObject fun_target,string fun_name,int fun_par)
	{
		UI_Manager.SetButtonFunction(MeunList_Kick,fun_target,fun_name,fun_par);
	}
	/*============================================================
	 * 設定Meun列表之一的功能和功能ID：任命職位 
	 * -- fun_par:功能ID
	 *============================================================*/
	public void SetMeue_Change(GameObject fun_target,string fun_name,object fun_par)
	{
		UI_Manager.SetButtonFunction(MeunList_Change,fun_target,fun_name,fun_par);
	}
	/*============================================================
	 * 設定Meun列表之一的功能和功能ID：檢視會員 
	 * -- fun_par:功能ID
	 *============================================================*/
	public void SetMeue_Check(GameObject fun_target,string fun_name,int fun_par)
	{
		UI_Manager.SetButtonFunction(MeunList_Check,fun_target,fun_name,fun_par);
		// The same handler goes on both check buttons, so viewing a member works from either menu
		// variant.
		UI_Manager.SetButtonFunction(MeunList_Check2,fun_target,fun_name,fun_par);
	}
	/*============================================================
	 * 設定列表顯示與不顯示 
	 * -- Visable:列表是否顯示
	 *============================================================*/
	public void Set_changejob_Visable(bool Visable)
	{
		JobList.SetActive(Visable);
	}
	/*============================================================
	 * 設定列表的大小 
	 * -- Length:列表的大小
	 *============================================================*/
	public void SetJobList_Length(int Length)
	{
		// Raises the grid by half a cell per extra row and grows the background by a whole cell
		// per extra row. With cellHeight 60, Length 3 gives grid y 60 and height 90 + 120 = 210;
		// Length 1 gives 0 and 90.
		JobListGrid.transform.localPosition = new Vector3(0,(Length -1) * JobListGrid.cellHeight/2 , 0);
		JobListBK.height = (int)( 90 + (Length -1) * JobListGrid.cellHeight);
	}

	public void SetJobList_Button1(bool CanSet,GameObject fun_target,string fun_name,object fun_par)
	{
		JobList_1.gameObject.SetActive(CanSet);
		UI_Manager.SetButtonFunction(JobList_1,fun_target,fun_name,fun_par);
		// Changing which job buttons are active asks the grid to lay its children out again; the
		// other three button setters do the same.
		JobListGrid.repositionNow = true;
	}

	public void SetJobList_Button2(bool CanSet,GameObject fun_target,string fun_name,object fun_par)
	{
		JobList_2.gameObject.SetActive(CanSet);
		UI_Manager.SetButtonFunction(JobList_2,fun_target,fun_name,fun_par);
		JobListGrid.repositionNow = true;
	}

	public void SetJobList_Button3(bool CanSet,GameObject fun_target,string fun_name,object fun_par)
	{
		JobList_3.gameObject.SetActive(CanSet);
		UI_Manager.SetButtonFunction(JobList_3,fun_target,fun_name,fun_par);
		JobListGrid.repositionNow = true;
	}

	public void SetJobList_Button4(bool CanSet,GameObject fun_target,string fun_name,object fun_par)
	{
		JobList_4.gameObject.SetActive(CanSet);
		UI_Manager.SetButtonFunction(JobList_4,fun_target,fun_name,fun_par);
		JobListGrid.repositionNow = true;
	}
	
	/*============================================================
	 * 關閉Meun列表 
	 *============================================================*/
	public void HideMenuList()
	{
		// Hides only the menu container, leaving whichever of the two menu objects was last chosen
		// active inside it.
		MeunList.SetActive(false);
	}
}
