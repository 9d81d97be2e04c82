/*
 * Renders the alliance list with a fixed pool of seven row objects that are recycled while the
 * list camera scrolls, so long lists need no object per entry. Set_AllianceListLength rebuilds the
 * data entries and Set_Alliance_ListItemData fills them. ShowAllianceList then lays out the pool
 * and sets active. After that, Update moves a row that leaves the visible band to the other end
 * and binds it to the entry at its new position. The button methods wire UIButtonMessage_Plus
 * buttons to a target object and method name through UI_Manager.SetButtonFunction.
 */
using UnityEngine;
using System.Collections.Generic;

public class UI_Alliance_List_Update : MonoBehaviour 
{

	public Camera M_camera;
	public UIButtonMessage_Plus Button_Close;
	public UIButtonMessage_Plus Button_Help;
	public UILabel Title;
	
	public UIButtonMessage_Plus Button_Search;
	public UIButtonMessage_Plus Button_ToAlliance;
	public UILabel Button_ToAlliance_Text;
	public UILabel Page_Info;
	
	public UIButtonMessage_Plus Button_PageNext;
	public UIButtonMessage_Plus Button_PageBack;
	
	
	public UIDraggableCamera_plus List_c;
	/// <summary>
	/// Entry count set by Set_AllianceListLength; it bounds both row data writes and recycling.
	/// </summary>
	public int AllianceMaxListLength=0;
	public GameObject Alliance_List;
	public UIGrid AllianceList_grid;
	/// <summary>
	/// Pool size, which is also the size of both row arrays; it is static so the array initializers
	/// can use it.
	/// </summary>
	private static  int AllianceListLength=7;
	/// <summary>
	/// False until ShowAllianceList, which keeps Update from recycling rows before any data is
	/// bound.
	/// </summary>
	private bool active=false;
	public List<UI_Alliance_List_Sub_Date> Alliance_date_List=new List<UI_Alliance_List_Sub_Date>();
	private GameObject[] AllianceList=new GameObject[AllianceListLength];
	private UI_Alliance_List_Sub[] AllianceListSub=new UI_Alliance_List_Sub[AllianceListLength];
	
	void Update()
	{
		if(List_c.transform.localPosition.y<0)
		{
			// Recycling runs only while the camera y lies between 0 and -(count-6) cells. Example:
			// 20 entries with cellHeight 80 give -1120 < y < 0.
			if(List_c.transform.localPosition.y>-(AllianceMaxListLength-6)*AllianceList_grid.cellHeight && active)
			{
				for(int i=0;i<AllianceListLength;i++)
				{
					// A row more than one cell above the camera is moved down seven cells.
					if(AllianceList[i].transform.localPosition.y>List_c.transform.localPosition.y+AllianceList_grid.cellHeight)
					{
						AllianceListSub[i].move(-AllianceList_grid.cellHeight*AllianceListLength);
						
						// The entry index comes from the row's new y: a row at -560 with
						// cellHeight 80 gives 7. Both values are cast to int first.
						int index=-(int)AllianceListSub[i].transform.localPosition.y/(int)AllianceList_grid.cellHeight;
						
						// A row past the last entry is hidden and marked with index -1.
						if(index<AllianceMaxListLength)
						{
							AllianceList[i].gameObject.SetActive(true);
							AllianceListSub[i].SetData(Alliance_date_List[index]);
						}
						else
						{
							AllianceList[i].gameObject.SetActive(false);
							AllianceListSub[i].index=-1;
						}
					}
					
					// A row more than six cells below the camera is moved up seven cells.
					if(AllianceList[i].transform.localPosition.y<List_c.transform.localPosition.y-AllianceList_grid.cellHeight*6)
					{
						AllianceListSub[i].move(AllianceList_grid.cellHeight*AllianceListLength);
						
						int index=-(int)AllianceListSub[i].transform.localPosition.y/(int)AllianceList_grid.cellHeight;
						
						// A negative index means the row is above the first entry, so it is
						// hidden.
						if(index<0)
						{
							AllianceList[i].gameObject.SetActive(false);
							AllianceListSub[i].index=-1;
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

	
	void Awake()
	{
		AllianceList.Initialize();
		AllianceListSub.Initialize();
		GameObject Temp=null;
		UI_Alliance_List_Sub Temp_com=null;
		
		for(int i=0;i<AllianceListLength;i++)
		{
			// The name gets a two-digit suffix: i=6 gives "Alliance_List_06".
			Temp=UI_Manager.CreateObject(Alliance_List,"Alliance_List_"+(i/10%10).ToString()+(i%10).ToString(), AllianceList_grid.transform);
			Temp_com=Temp.GetComponent<UI_Alliance_List_Sub>();
			AllianceList[i]=Temp;
			AllianceListSub[i]=Temp_com;
			AllianceList_grid.repositionNow =true;
			Temp.SetActive(false);
		}
		
		UI_Manager.SetButtonFunction(Button_Help, this.gameObject, "ShowHelp", 0);
		// Places the help button at the title's right edge, a quarter of the title height above
		// its centre.
		Button_Help.gameObject.transform.localPosition=new Vector3(
			Title.gameObject.transform.localPosition.x+Title.width/2,
			Title.gameObject.transform.localPosition.y+Title.height/4,
			Title.gameObject.transform.localPosition.z);
		
	}
	
	
	
	
	void ShowHelp()
	{
        GameObject obj = UI_Manager.getInstance().Create_Help();
        UI_Help_Manager.Display(obj);
        UI_Help_Manager.LoadHelp(obj, UI_Type_Help.Alliance);
        UI_Help_Manager.SetCam(obj, 0);
	}
	public void SetButton_Close(GameObject fun_target, string fun_name, int fun_par)
	{
	
		UI_Manager.SetButtonFunction(Button_Close,fun_target,fun_name,fun_par);
	}
	
	public void SetButton_Search(GameObject fun_target,string fun_name,int fun_par)
	{
		UI_Manager.SetButtonFunction(Button_Search,fun_target,fun_name,fun_par);
	}
	
	public void SetButton_ToAlliance(GameObject fun_target,string fun_name,int fun_par)
	{
		UI_Manager.SetButtonFunction(Button_ToAlliance,fun_target,fun_name,fun_par); 
	}
	
	
	public void SetButtonPage_Back_Visable(bool Visable)
	{
		Button_PageBack.gameObject.SetActive(Visable);
	}
	
	public void SetButtonPage_Next_Visable(bool Visable)
	{
		Button_PageNext.gameObject.SetActive(Visable);
	}
	
	public void SetButtonPage_Back(GameObject fun_target, string fun_name,int fun_par)
	{
		UI_Manager.SetButtonFunction(Button_PageBack,fun_target,fun_name,fun_par);
	}
	
	public void SetButtonPage_Next(GameObject fun_target, string fun_name,int fun_par)
	{
		UI_Manager.SetButtonFunction(Button_PageNext,fun_target,fun_name,fun_par);
	}
	
	public void Set_Page_Label(int Now, int Max)
	{
		Page_Info.text=(Now).ToString() +"/"+ (Max).ToString();
	}
	
	public void Set_AllianceListLength(int number)
	{
		// Old entries are dropped, and new ones stay blank until Set_Alliance_ListItemData fills
		// them.
		Alliance_date_List.Clear();
		AllianceMaxListLength=number;
		for(int i=0;i<number;i++)
		{
			UI_Alliance_List_Sub_Date Temp=new UI_Alliance_List_Sub_Date();
			
			Alliance_date_List.Add(Temp);
		}
	}
	
	public void Set_Alliance_ListItemData(int index,int Rank,bool IsSelf,string Name,int IconID,int PlayerPoint,int NowMember,int MaxMember,string Info,GameObject fun_target,string fun_name,object fun_par)
	{
		// Indexes at or beyond the current length are ignored silently.
		if(index<AllianceMaxListLength)
		{
			Alliance_date_List[index].index=index;
			Alliance_date_List[index].Rank=Rank;
			Alliance_date_List[index].ISself=IsSelf;
			Alliance_date_List[index].IconID=IconID;
			Alliance_date_List[index].name=Name;
			Alliance_date_List[index].Point=PlayerPoint;
			Alliance_date_List[index].BroadCast=Info;
			// Member text is a lookup string, then ":" and now/max; 12 and 50 give "…:12/50".
			Alliance_date_List[index].Member= UI_Manager.getInstance().Get_String(StringReader_Type_Enum.UserInterface,611)+":"+NowMember.ToString()+"/"+MaxMember.ToString();
			Alliance_date_List[index].Button_Obj=fun_target;
			Alliance_date_List[index].Button_fun=fun_name;
			Alliance_date_List[index].Button_par=fun_par;
		}
	}
	
	public void ShowAllianceList()
	{
		List_c.Press(true);
		// Camera y is (screen height - 768) * -0.6; a height of 868 gives -60.
		List_c.transform.localPosition=new Vector3(0,(UI_Manager.getInstance().GetScreenHeight(M_camera)-768)*-0.6f,0);
		
		for(int i=0;i<AllianceListLength;i++)
		{
			// Row i goes back to y = -i * cellHeight, so index math in Update starts from a known
			// layout.
			AllianceList[i].transform.localPosition=new Vector3(
				AllianceList[i].transform.localPosition.x,
				-AllianceList_grid.cellHeight*i,
				AllianceList[i].transform.localPosition.z);
			AllianceList[i].SetActive(false);
			AllianceListSub[i].index=-1;
		}
		
		// Only the first min(count, 7) rows are activated; with 3 entries, rows 0 to 2.
		for(int i=0;i<AllianceMaxListLength;i++)
		{
			if(i>=AllianceListLength)
				break;
			AllianceList[i].SetActive(true);
			
			
			AllianceListSub[i].SetData(Alliance_date_List[i]);
			
		}
		
		active=true;
	}
}
