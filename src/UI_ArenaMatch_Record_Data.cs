/*
 * Arena battle-history panel. The record list arrives through Parameter, then ShowImp opens the
 * panel and ShowRecordUI sorts the list newest id first. ShowRecordUI builds one text line per
 * record and hands it to SetRecordInfoList. Row objects are pooled in recordSubList and grown on
 * demand from the GameObject_Record prefab. ClearRecordList hides every row before a refill so
 * rows from a longer earlier list do not linger, and Close destroys the whole panel rather than
 * hiding it.
 */
using UnityEngine;
using System.Collections.Generic;
using inch.dramevo;

public class UI_ArenaMatch_Record_Data: UI_Base_Data {

	public Camera Camera_Main;						//主镜头
	//标题
	public UILabel		Title;											//标题名
	public UIButtonMessage_Plus	Button_Help;					//按钮 ---->ShowHelp
	//按钮-关闭
	public UIButtonMessage_Plus	Button_Close;

	//格子预制
	public GameObject	GameObject_Record;

	//格子容器
	public UIGrid Grid_Record;

	/// <summary>
	/// Pool of row components, indexed by each record's position in the sorted list.
	/// </summary>
	public BetterList<UI_ArenaMatch_Record_Sub> recordSubList = new BetterList<UI_ArenaMatch_Record_Sub>();

    //真实数据
	private List<ArenaRecordData> mArenaRecordData;

	void Awake() {
	}

    //清空记录列表
    public void ClearRecordList()
    {
		for (int i = 0; i < recordSubList.size; i++) {
			recordSubList[i].gameObject.SetActive(false);
		}
    }
	
	//设置记录列表数据
	public void SetRecordInfoList(int index, bool isWin, string info, int rank, int rankChange) {
		if (index >= recordSubList.size) {
			// Row names use two digits of index, so index 12 gives Record_12 and index 5 gives
			// Record_05. New rows stay hidden until filled.
			for (int i = 0; i < index-recordSubList.size+1; i++) {
				//创建历史记录子物体
				GameObject tmp_Obj = UI_Manager.CreateObject(GameObject_Record, 
				                                             "Record_" +((index/10)%10).ToString()+(index%10).ToString(), Grid_Record.transform);
				tmp_Obj.SetActive(false);
				recordSubList.Add(tmp_Obj.GetComponent<UI_ArenaMatch_Record_Sub>());
			}
			//排列历史记录
			Grid_Record.repositionNow = true;
		}
		UI_ArenaMatch_Record_Sub recordSub = recordSubList[index];
		recordSub.gameObject.SetActive(true);
		recordSub.SetRecordInfo(isWin, info, rank, rankChange);
	}

	//设置按钮功能：------->文本确认		UI_Manager.SetButtonFunction(按钮, 目标物体, 对应得方法名)
	public void SetButton_Close(GameObject funTarget, string funName, object funPar){
		UI_Manager.SetButtonFunction(Button_Close, funTarget, funName, funPar);
	}

	//设置按钮功能：------->帮助按钮
	public void SetButton_Help(GameObject funTarget, string funName, object funPar){
		UI_Manager.SetButtonFunction(Button_Help, funTarget, funName, funPar);
	}

	//界面打开与关闭
	public void Open()
	{
		UI_Manager.getInstance().UI_Play_Sound(UI_Type_Sound.UI_Open);
		gameObject.SetActive(true);
	}
	public void Close()
	{
		UI_Manager.getInstance().UI_Play_Sound(UI_Type_Sound.UI_Close);
		Destroy(gameObject);
	}
	
	#region UI_Base_Data 成员

	public override object  Parameter {
		set {
			// as leaves the field null for anything but a List<ArenaRecordData>. ShowRecordUI
			// sorts this list, so it must be set before the panel is shown.
			mArenaRecordData = value as List<ArenaRecordData>;
		}
	}

	public override void Initialize () {
		SetButton_Close(gameObject, "CloseSelf", 0);
	}

	protected override void ShowImp () {
		Open();
		ShowRecordUI();
	}

	protected override void HideImp () {
		Close();
	}

	#endregion

	private void ShowRecordUI(){
		ClearRecordList();
		int index = 0;
		mArenaRecordData.Sort(SortRecord);
		foreach(var data in mArenaRecordData){
			uint recordId = data.recordID.GetValue();
			string nickName = data.opponentNickname.GetValue();
			uint before = data.beforeRank.GetValue();
			uint after = data.afterRank.GetValue();
			bool isWin = data.result.GetValue() == 1;
			// Absolute rank change, computed without subtracting the larger uint from the smaller,
			// which would wrap. before 12 and after 8 give 4.
			uint distance = before >= after ? before - after : after - before;
			bool isAttacker = data.isAttacker.GetValue() == 1;
			
			// Of the four string ids chosen below, only 6002 and 6003 get the new rank as a second
			// format argument; the others get the nickname alone.
			int strId = 0;
			if(isAttacker){
				strId = isWin ? 6003 : 6004;
			}
			else{
				strId = isWin ? 6001 : 6002;
			}
			string strResult = UI_Manager.getInstance().Get_String(StringReader_Type_Enum.Other_Text, strId);
			string info;
			if(strId == 6002 || strId == 6003){
				info = string.Format(strResult, nickName, after);	
			}
			else{
				info = string.Format(strResult, nickName);
			}
			
			SetRecordInfoList(index, isWin, info, (int)after, (int)distance);
			index++;
		}
	}
	
	/// <summary>
	/// Comparison for List.Sort that orders by recordID descending, so ids 5, 9, 7 end up as 9, 7,
	/// 5.
	/// </summary>
	private int SortRecord(ArenaRecordData a, ArenaRecordData b){
		uint recordA = a.recordID.GetValue();
		uint recordB = b.recordID.GetValue();
		if(recordA == recordB)
			return 0;
		return recordA > recordB ? -1 : 1;
	}
}
