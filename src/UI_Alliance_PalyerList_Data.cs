/*
 * Window controller for the alliance join-request list: it forwards sizing, row data and display
 * calls to UI_Alliance_PalyerList_Update. ShowImp opens the window and rebuilds the rows from
 * AllianceWaitFinList.JoinApplyListContanier, giving each request accept and refuse handlers that
 * call back into this object; HideImp destroys the window. The handlers send the applicant's
 * charID in a ReplyJoinConfraternity message. An error dialog can be pushed and popped through
 * HomelandUIMnger.
 */
using UnityEngine;
using inch.dramevo;

public class UI_Alliance_PalyerList_Data : UI_Base_Data
{
	public UI_Alliance_PalyerList_Update Update;

	public Camera Cam;

	public void SetCameraDepth(int Depth)
	{
		Cam.depth = Depth;
	}
	/*============================================================
	 * 設定 關閉按鈕 
	 * -- fun_par:功能
	 *============================================================*/
	public  void SetButton_Close(GameObject fun_target,string fun_name,int fun_par)
	{
		Update.SetButton_Close(fun_target,fun_name,fun_par);
	}
	//=============================================================
	//=============================================================
	public void Set_AllianceListLength(int number)
	{
		Update.Set_AllianceListLength(number);
	}
	/*============================================================
	 * 設定工會申請成員容器
	 * -- index:指定位置
	 * -- IsSelf:是否為本人
	 * -- PlayerName:玩家名稱
	 * -- PlayerIconID:玩家Icon
	 * -- PlayerPoint:玩家Point
	 * -- Player_Level:玩家Level
	 * -- ApplyFun_Target:承認Button
	 * -- ApplyFun_fun_name:承認功能
	 * -- ApplyFun_par:承認功能ID
	 * -- RefuseFun_Target:拒絕Button
	 * -- RefuseFun_fun_name:拒絕功能
	 * -- RefuseFun_par:拒絕功能ID
	 *============================================================*/
	public  void Set_Alliance_PalyerListItemData(int index,bool IsSelf,string PlayerName,int PlayerIconID,int PlayerPoint,int Player_Level,GameObject Apply_fun_target,string Apply_fun_name,int Apply_fun_par,GameObject Refuse_fun_target,string Refuse_fun_name,int Refuse_fun_par)
	{
		Update.Set_Alliance_PalyerListItemData(index,IsSelf,PlayerName,PlayerIconID,PlayerPoint,Player_Level,Apply_fun_target,Apply_fun_name,Apply_fun_par,Refuse_fun_target,Refuse_fun_name,Refuse_fun_par);
	}
	/*============================================================
	 * 呼叫工會申請成員容器顯示 
	 *============================================================*/
	public void ShowAllianceList()
	{
		Update.ShowAllianceList();
	}

	/*============================================================
	 * 視窗渐现
	 *============================================================*/
	public  void Display()
	{
		// Display and Open both play the open sound and activate the object. Disappear only
		// deactivates it, while Close destroys it.
		UI_Manager.getInstance().UI_Play_Sound(UI_Type_Sound.UI_Open,1);
		gameObject.SetActive(true);
	}
	/*============================================================
	 * 视窗渐隐
	 *============================================================*/
	public  void Disappear()
	{
		UI_Manager.getInstance().UI_Play_Sound(UI_Type_Sound.UI_Close,1);
		gameObject.SetActive(false);
	}
	/*============================================================
	 * 视窗浮现
	 *============================================================*/
	public	void Open()
	{
		UI_Manager.getInstance().UI_Play_Sound(UI_Type_Sound.UI_Open,1);
		gameObject.SetActive(true);
	}
	/*============================================================
	 * 视窗消失
	 *============================================================*/
	public	void Close()
	{
		UI_Manager.getInstance().UI_Play_Sound(UI_Type_Sound.UI_Close,1);
		Destroy(gameObject);
	}

	//=============================================================//
	public override void Initialize()
	{
		// Binds the close button to CloseSelf on this same object.
		SetButton_Close(gameObject,"CloseSelf",0);
	}
	/*============================================================
	 * 開啟         
	 *============================================================*/
	protected override void ShowImp()
	{
		Open();
		ShowAlliancePlayerListUI();
	}
	/*============================================================
	 * 隱藏         
	 *============================================================*/
	protected override void HideImp()
	{
		// Hiding destroys the window rather than deactivating it, so the window must be created
		// again to show it.
		Close();
	}

	/*============================================================
	 * 顯示工會申請人員清單        
	 *============================================================*/
	public void ShowAlliancePlayerListUI()
	{
		var ListContanier = AllianceWaitFinList.JoinApplyListContanier.GetInfos();
		int length = ListContanier.Count;
		// Sizing runs first so every index below the count has an entry to fill. An empty
		// container gives no entries, and ShowAllianceList then leaves every row hidden.
		Set_AllianceListLength(length);
		
		for( int i =0; i<length;i++)
		{
			var joinConfraternityInfo = ListContanier[i];
			
			bool IsSelf = false;
			string PlayerName = joinConfraternityInfo.name.GetValue();
			// charID serves as both the icon id and the parameter passed to the accept and refuse
			// handlers, converted to int.
			int PlayerIconID = (int)joinConfraternityInfo.charID.GetValue();
			int PlayerChar = (int)joinConfraternityInfo.charID.GetValue();
			int PlayerPoint = (int)joinConfraternityInfo.power.GetValue();
			int PlayerLevel = (int)joinConfraternityInfo.castleLevel.GetValue();
			
			// Both handlers target this object, so a click calls ApplyFun or RefuseFun here with
			// the applicant's charID.
			Set_Alliance_PalyerListItemData(i,IsSelf,PlayerName, PlayerIconID, PlayerPoint, PlayerLevel, gameObject, "ApplyFun", PlayerChar, gameObject,"RefuseFun",PlayerChar);
		}
		
		ShowAllianceList();
	}
	/*============================================================
	 * 錯誤訊息 
	 *============================================================*/
	void OnReplyJoinConfraternityError()
	{
		// Pushes a BM-type information box whose title and body come from hint text entries 593
		// and 594; its button calls CloseReplyJoinErrorDialog, which pops one window.
		UI_InformationBox_Data ReadyData = HomelandUIMnger.Push(UI_Manager.UI_ObjectType.ResObject_InformationBox,UIOpenOption.None) as UI_InformationBox_Data;
		ReadyData.SetType(UI_Type_Message.BM);
		String_Hits_Reader hit_reader = DataReaderClassEx<TextInfo,String_Hits_Reader>.getInstance();
		ReadyData.Set_BM_TitleText(hit_reader.getInfo(593).content.GetValue());
		ReadyData.Set_BM_Text(hit_reader.getInfo(594).content.GetValue());
		ReadyData.Set_BM_ButtonFunction(gameObject,"CloseReplyJoinErrorDialog");
		ReadyData.Display();
	}
	/*============================================================
	 * 關閉錯誤訊息 
	 *============================================================*/
	void CloseReplyJoinErrorDialog()
	{
		HomelandUIMnger.Pop(1);
	}
	/*============================================================
	 * 工會申請人員清單_申請容納     
	 *============================================================*/
	void ApplyFun(int charID)
	{
		// The int parameter is cast back to uint for the message; true accepts the request, while
		// RefuseFun sends false.
		Message.Message_Confraternity.ReplyJoinConfraternity((uint)charID, true);
	}
	/*============================================================
	 * 工會申請人員清單_申請拒絕      
	 *============================================================*/
	void RefuseFun(int charID)
	{
		Message.Message_Confraternity.ReplyJoinConfraternity((uint)charID, false);
	}
}
