/*
 * Runs the scrolling list of alliance join requests with a pool of eight row objects built in
 * Awake. Callers size the data with Set_AllianceListLength and fill entries by index. They then
 * call ShowAllianceList, which resets the camera to 0, binds the first rows and enables recycling.
 * Update moves rows that leave the view to the opposite end and rebinds them by their y position.
 * Each entry stores separate accept and refuse button bindings.
 */
using UnityEngine;
using System.Collections.Generic;

public class UI_Alliance_PalyerList_Update : MonoBehaviour
{
	public Camera M_camera;

	public UIButtonMessage_Plus Button_Close;
	
	public UIDraggableCamera_plus List_c;
	
	public int AllianceMaxListLength;//抓取的chestList內容共有幾筆
	
	public GameObject Alliance_List;
	public UIGrid AllianceList_grid;
	
	/// <summary>
	/// Eight pooled rows serve any number of requests, with six treated as visible by Update.
	/// </summary>
	private static int AllianceListLength = 8;//Prefab一開始載入的ListPanel數量
	private  GameObject[] AllianceList = new GameObject[AllianceListLength];
	private  UI_Alliance_PlayerListAd_Sub[] AllianceListSub = new UI_Alliance_PlayerListAd_Sub[AllianceListLength];
	public List<UI_Alliance_PlayerListAd_Sub_Date> Alliance_date_List = new List<UI_Alliance_PlayerListAd_Sub_Date>();
	
	private bool active;
	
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
						//每個List都跟外框的上方做比對 (差距兩個cell的高度)
						if(AllianceList[i].transform.localPosition.y>List_c.transform.localPosition.y+AllianceList_grid.cellHeight*2)
						{
							AllianceListSub[i].move(-AllianceList_grid.cellHeight*AllianceListLength);
							
							// The index is y / -cellHeight with integer truncation, so y -800
							// gives 8; at or past the request count the row is hidden and unbound.
							int index = (int)AllianceListSub[i].transform.localPosition.y/ -(int)AllianceList_grid.cellHeight;
							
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
		UI_Alliance_PlayerListAd_Sub TempSub = null;
		for( int i =0; i<AllianceListLength; i++)
		{
			// Names rows with a two-digit suffix, so i = 5 gives Alliance_PalyerList_05.
			TempObj = UI_Manager.CreateObject(Alliance_List,"Alliance_PalyerList_"+((i/10)%10).ToString()+((i)%10).ToString(), AllianceList_grid.transform);
			TempSub = TempObj.GetComponent<UI_Alliance_PlayerListAd_Sub>();
			
			AllianceList[i] = TempObj;
			AllianceListSub[i] = TempSub;
			
			AllianceList_grid.repositionNow = true;
			
			TempObj.SetActive(false);
		}
	}
	/*============================================================
	 * 设定关闭按钮 
	 * -- fun_par:功能
	 *============================================================*/
	public void SetButton_Close(GameObject fun_target,string fun_name,int fun_par)
	{
		UI_Manager.SetButtonFunction(Button_Close,fun_target,fun_name,fun_par);
	}
	//=============================================================
	//=============================================================
	/*============================================================
	 * 设定List里面PlayerList数量 
	 * -- number:PlayerList数量
	 *============================================================*/
	public void Set_AllianceListLength(int number)
	{
		// Discards all earlier entries and creates number empty ones, which
		// Set_Alliance_PalyerListItemData then fills by index.
		Alliance_date_List.Clear();
		AllianceMaxListLength = number;
		for (int i =0; i<number;i++)
		{
			UI_Alliance_PlayerListAd_Sub_Date data = new UI_Alliance_PlayerListAd_Sub_Date();
			Alliance_date_List.Add(data);
		}
	}
	/*============================================================
	 * 设定工会申请成员容器
	 * -- index:指定位置
	 * -- IsSelf:是否为本人
	 * -- PlayerName:本人名称
	 * -- PlayerIconID:本人Icon
	 * -- PlayerPoint:本人Point
	 * -- Player_Level:本人Level
	 * -- ApplyFun_Target:承认Button
	 * -- ApplyFun_fun_name:承认功能
	 * -- ApplyFun_par:承认功能ID
	 * -- RefuseFun_Target:拒绝Button
	 * -- RefuseFun_fun_name:拒绝功能
	 * -- RefuseFun_par:拒绝功能ID
	 *============================================================*/
	public  void Set_Alliance_PalyerListItemData(int index,bool IsSelf,string PlayerName,int PlayerIconID,int PlayerPoint,int Player_Level,GameObject Apply_fun_target,string Apply_fun_name,int Apply_fun_par,GameObject Refuse_fun_target,string Refuse_fun_name,int Refuse_fun_par)
	{
		// Indexes at or past the request count are silently ignored.
		if(index < AllianceMaxListLength)
		{
			Alliance_date_List[index].index = index;
			Alliance_date_List[index].Player_IconID = PlayerIconID;
			Alliance_date_List[index].Player_name = PlayerName;
			Alliance_date_List[index].Player_Level = Player_Level;
			Alliance_date_List[index].Player_Point = PlayerPoint;
			// The apply handler goes in the first button fields, and the refuse handler goes in
			// the fields ending in 2.
			Alliance_date_List[index].Button_Obj = Apply_fun_target;
			Alliance_date_List[index].Button_fun = Apply_fun_name;
			Alliance_date_List[index].Button_par = Apply_fun_par;
			Alliance_date_List[index].Button_Obj2 = Refuse_fun_target;
			Alliance_date_List[index].Button_fun2 = Refuse_fun_name;
			Alliance_date_List[index].Button_par2 = Refuse_fun_par;
		}
	}
	/*============================================================
	 * 呼叫工会申请成员容器显示 
	 *============================================================*/
	public void ShowAllianceList()
	{
		List_c.Press(true);
		// Unlike the main member list, the camera is reset to y 0 whatever the screen height.
		List_c.transform.localPosition = new Vector3(0,0,0);
		
		//利用for迴圈來重設位置 
		for (int i = 0; i < AllianceListLength; i++)
		{
			AllianceList[i].transform.localPosition = new Vector3( AllianceList[i].transform.localPosition.x,-AllianceList_grid.cellHeight * i, AllianceList[i].transform.localPosition.z);
			AllianceList[i].SetActive(false);
			AllianceListSub[i].index = -1;
		}
		
		// Binds the first min(count, 8) rows; later entries appear only as Update recycles rows.
		for( int i =0; i< AllianceMaxListLength; i++)
		{
			if(i>=AllianceListLength) break;
			AllianceList[i].SetActive(true);
			AllianceListSub[i].SetData(Alliance_date_List[i]);
		}
		active = true;
	}

	public void RemoveOneList()
	{
	}
}
