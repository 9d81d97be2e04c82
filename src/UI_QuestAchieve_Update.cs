/*
 * Shows an achievement list through a fixed pool of six row objects that Awake creates under a
 * grid. Callers size and fill Achieve_date_List with SetAchlist_maxlength, SetAchList and
 * SetAchListButton, then Show_Achieve_List binds the first rows to data. With more than six
 * entries, a UI_DynamicList_Controller reuses the six rows while scrolling and calls UpdateItem to
 * rebind a row. Update refreshes the controller each frame while it is active.
 */
using UnityEngine;
using System.Collections.Generic;



public class UI_QuestAchieve_Update : MonoBehaviour{
	public Camera M_camera;
	public UICamera List_c;
	public UIDraggableCamera List_CD;
	
	public GameObject AchList_List;
	public UIGrid AchList_grid;
	
	/// <summary>
	/// Pool size; AchList and AchListSub use this length, and a slot number refers to the same row
	/// in both arrays.
	/// </summary>
	static int AchListLength = 6;
    public int AchieveMaxListLength = 0;
	
	private bool active;
	private UI_DynamicList_Controller dynamicListCtrl;
	
	public List<UI_Achieve_List_Sub_Data> Achieve_date_List = new List<UI_Achieve_List_Sub_Data>();
	
	GameObject[] AchList	 = new GameObject[AchListLength];
	UI_Achieve_List_Sub[] AchListSub = new UI_Achieve_List_Sub[AchListLength];
	
	void Update(){
		if(dynamicListCtrl.activeSelf)
			dynamicListCtrl.Refresh();
	}
	
	/// <summary>
	/// Callback for the dynamic list controller: showIndex selects a pooled row and dataIndex
	/// selects the entry it now shows.
	/// </summary>
	void UpdateItem(int showIndex, int dataIndex)
	{
		AchListSub[showIndex].SetState(Achieve_date_List[dataIndex]);
	}
	
	void Awake(){
		AchList.Initialize();
		AchListSub.Initialize();
		GameObject temp = null;
		UI_Achieve_List_Sub temp_data = null;
		
		for(int i=0;i<AchListLength;i++){
			// Names are two-digit and zero-padded: i = 3 gives "Ach_03".
			temp = UI_Manager.CreateObject(AchList_List,"Ach_" + (i/10 % 10).ToString() + (i % 10).ToString(),AchList_grid.transform);
			temp_data = temp.GetComponent<UI_Achieve_List_Sub>();
			
			AchList[i] = temp;
			AchListSub[i] = temp_data;
			temp.SetActive(false);
			AchList_grid.repositionNow = true;
		}
		
		
		dynamicListCtrl = new UI_DynamicList_Controller();
		
	}
	
	public void Show_Achieve_List(){
        List_CD.Press(true);
        // Shifts the list camera by half the height beyond 768: a screen height of 900 gives y =
        // (900 - 768) * -0.5 = -66.
        List_c.transform.localPosition = new Vector3(0, (UI_Manager.getInstance().GetScreenHeight(M_camera) - 768) * -0.5f, 0);
        // Six equals the pool size; up to six entries fit without recycling rows, so the
        // controller stays off.
        if (AchieveMaxListLength > 6)
        {
            active = true;
            dynamicListCtrl.SetActive(true);
            dynamicListCtrl.ConfigAvaliableCount(List_c.transform, AchList, AchListLength, AchieveMaxListLength, 2, AchList_grid);
            dynamicListCtrl.HookUpdateItem(UpdateItem);
        }
        else
        {
            active = false;
            dynamicListCtrl.SetActive(false);
        }

		int i;
		// Every row is first reset to its grid slot at -cellHeight * i, hidden and unbound (index
		// -1), so rows from an earlier showing do not keep stale data.
		for(i=0;i<AchListLength;i++){
			AchList[i].transform.localPosition = new Vector3(AchList[i].transform.localPosition.x,0 - AchList_grid.cellHeight *(i),AchList[i].transform.localPosition.z);
			AchList[i].SetActive(false);
			AchListSub[i].index = -1;
		}
		// Binds only the first min(AchieveMaxListLength, 6) entries. With 10 entries, rows 0 to 5
		// show entries 0 to 5, and the rest are left to the dynamic list controller.
		for(i=0;i<AchieveMaxListLength;i++){
			if(i >= AchListLength)break;
			AchList[i].SetActive(true);
			AchListSub[i].SetState(Achieve_date_List[i]);
		}
	}
	
	
	/// <summary>
	/// Appends length blank entries to whatever the list already holds and replaces
	/// AchieveMaxListLength. It must run before SetAchList or SetAchListButton, whose index checks
	/// use that count.
	/// </summary>
	public void SetAchlist_maxlength(int length){
		AchieveMaxListLength = length;
		for(int i=0;i<length;i++){
			UI_Achieve_List_Sub_Data temp = new UI_Achieve_List_Sub_Data();
			Achieve_date_List.Add(temp);
		}
	}
	
	public void SetAchList(int index,int Achieve_Name_ID,int Achieve_Info_ID,int present,int star_num,int Unlock_icon_Id,int jewel_num,bool isShowReward,bool is_max){
		if(index < AchieveMaxListLength){
			Achieve_date_List[index].index = index;
			Achieve_date_List[index].Name = UI_Manager.getInstance().Get_String(StringReader_Type_Enum.Quest_Text,Achieve_Name_ID);
			Achieve_date_List[index].Info = UI_Manager.getInstance().Get_String(StringReader_Type_Enum.Quest_Text,Achieve_Info_ID);
			Achieve_date_List[index].Star_number = star_num;
			Achieve_date_List[index].present = present;
			Achieve_date_List[index].Icon_ID = Unlock_icon_Id;
			Achieve_date_List[index].jew_num = jewel_num;
			Achieve_date_List[index].is_showReward = isShowReward;
			Achieve_date_List[index].is_max = is_max;
		}
	}
	
	public void SetAchListButton(int index,GameObject fun_target,string fun_name,object fun_par){
		if(index < AchieveMaxListLength){
			Achieve_date_List[index].fun_target = fun_target;
			Achieve_date_List[index].fun_name = fun_name;
			Achieve_date_List[index].fun_par = fun_par;
		}
	}
	
	public void ChangeAchList(int index,int Achieve_Name_ID,int Achieve_Info_ID,int present,int star_num,int Unlock_icon_Id,int jewel_num,bool isShowReward,bool is_max){
		if(index < AchieveMaxListLength){
			Achieve_date_List[index].index = index;
			Achieve_date_List[index].Name = UI_Manager.getInstance().Get_String(StringReader_Type_Enum.Quest_Text,Achieve_Name_ID);
			Achieve_date_List[index].Info = UI_Manager.getInstance().Get_String(StringReader_Type_Enum.Quest_Text,Achieve_Info_ID);
			Achieve_date_List[index].Star_number = star_num;
			Achieve_date_List[index].present = present;
			Achieve_date_List[index].Icon_ID = Unlock_icon_Id;
			Achieve_date_List[index].jew_num = jewel_num;
			Achieve_date_List[index].is_showReward = isShowReward;
			Achieve_date_List[index].is_max = is_max;
		}
		
		// Only the first pooled row whose index matches is refreshed. If no row is bound to this
		// index, the new data stays in the list until a row shows it.
		for(int i=0;i<AchListLength;i++){
			if(AchListSub[i].index == index){
				AchListSub[i].SetState(Achieve_date_List[index]);
				return;
			}
		}
	}
}
