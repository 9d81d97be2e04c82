/// <summary>
/// Row data for one attack report. Each button is a target object, method name and int argument,
/// the same triple given to UI_Manager.SetButtonFunction.
/// </summary>
public class UI_ReplayList_Update_Attack_List_Data
{

	/// <summary>
	/// Stays -1 until a row number is assigned.
	/// </summary>
	public int index=-1;//每筆攻擊記錄戰報清單編號
	public string Time_L;//戰報儲存時間
	public string Player_name;//傳送給玩家的名稱
	public int Player_IconID;//傳送給玩家的大頭照ID;
	public int Player_Star;//傳送給玩家的星數;
	/// <summary>
	/// Defaults to S until a result is set.
	/// </summary>
	public UI_Type_BattleEvaluate win=UI_Type_BattleEvaluate.S;//判斷勝負
	public int Star_Change;//傳送給玩家進攻後星數差異;
	public int Res1_Change;//傳送給玩家進攻後掠取資源(錢)差異;
	public int Res2_Change;//傳送給玩家進攻後掠取資源(石油)差異;	
	public bool taget;//判斷是不是被報酬資源的上限;



	public UnityEngine.GameObject Button_Main_Obj;//替換主畫面物件
	public string Button_Main_fun;//替換主畫面函數名稱
	public int Button_Main_par;//替換主畫面參數	

	public UnityEngine.GameObject Button_Share_Obj;//分享物件
	public string Button_Share_fun;//分享函數名稱
	public int Button_Share_par;//分享參數

	public UnityEngine.GameObject Button_Replay_Obj;//重播物件
	public string Button_Replay_fun;//重播函數名稱
	public int Button_Replay_par;//重播參數

}
/// <summary>
/// Row data for one defence report, with an extra revenge button besides main, share and replay.
/// </summary>
public class UI_ReplayList_Update_Def_List_Data
{

	public int index=-1;//每筆被攻擊記錄戰報清單編號
	public string Time_L;//戰報儲存時間

	/// <summary>
	/// Revenge is allowed unless this is set false.
	/// </summary>
	public bool Can_Revenge=true;//判斷可不可以復仇
	public string Player_name;//傳送給玩家的名稱
	public int Player_Star;//傳送給玩家的星數;
	public int Player_IconID;//傳送給玩家的大頭照ID;
	public bool is_tager;//判斷我是不是被攻擊的目標
	public bool is_win;//判斷有沒有被打贏
	public int Star_Change;//傳送給玩家進攻後星數差異;
	public int Res1_Change;//傳送給玩家進攻後掠取資源(錢)差異;
	public int Res2_Change;//傳送給玩家進攻後掠取資源(石油)差異;	




	public UnityEngine.GameObject Button_Main_Obj;//替換主畫面物件
	public string Button_Main_fun;//替換主畫面函數名稱
	public int Button_Main_par;//替換主畫面參數	
	public UnityEngine.GameObject Button_Share_Obj;//分享物件
	public string Button_Share_fun;//分享函數名稱
	public int Button_Share_par;//分享參數
	public UnityEngine.GameObject Button_Revenge_Obj;//復仇物件
	public string Button_Revenge_fun;//復仇函數名稱
	public int Button_Revenge_par;//復仇參數

	public UnityEngine.GameObject Button_Replay_Obj;//重播物件
	public string Button_Replay_fun;//重播函數名稱
	public int Button_Replay_par;//重播參數
}
