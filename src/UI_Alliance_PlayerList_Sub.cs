using UnityEngine;

public class UI_Alliance_PlayerList_Sub : MonoBehaviour {
	/// <summary> 自身的Object </summary>
	public GameObject Self;
	/// <summary> 玩家的icon</summary>
	public UISprite Player_Icon;
	/// <summary> 玩家的名字 </summary>
	public UILabel Player_name;
	/// <summary> 玩家的积分 </summary>
	public UILabel Player_point;
	/// <summary> 特别的底色 </summary>
	public GameObject SelfBg_Bg;  
	/// <summary> 玩家的等级 </summary>
	public UILabel Player_Level;
	/// <summary> 上一次登入时间 </summary>
	public UILabel Player_Login;
	/// <summary> 显示玩家简介的button </summary>
	public UIButtonMessage_Plus botton;
	/// <summary> 注明它是首领的Icon </summary>
	public GameObject MasterIcon;
	/// <summary> 玩家的职业 </summary>
	public UILabel Job;
	/// <summary> 这个卡片的index </summary>
	public int index = -1;
	
	public void SetData(UI_Alliance_PlayerList_Sub_Date Date)
	{
		// The else branch turns the background off, so a reused card stops marking an earlier own
		// entry.
		if(Date.ISself)
			SelfBg_Bg.SetActive(true);
		else
			SelfBg_Bg.SetActive(false);
		
		
		index = Date.index;
		
		// An icon ID of 0 gets the fixed sprite 8000 instead.
		if(Date.Player_IconID != 0)
			Player_Icon.spriteName = UI_Manager.getInstance().Get_SpriteName(UI_Type_UIReader.Icon,Date.Player_IconID);
		else
			Player_Icon.spriteName = UI_Manager.getInstance().Get_SpriteName(UI_Type_UIReader.Icon,8000);
		
		Player_name.text   =  Date.Player_name;
		Player_point.text  =  Date.Player_Point.ToString();
		Player_Level.text  =  UI_Manager.getInstance().Get_String(StringReader_Type_Enum.UserInterface, 89)/* 等级 */ +　Date.Player_Level.ToString();
		Player_Login.text  =  Date.Player_LoginTime;
		
		UI_Manager.SetButtonFunction( botton , Date.Button_Obj , Date.Button_fun , Date.Button_par );
	
		// Set on every call, so a card reused from a leader's row loses the icon.
		MasterIcon.SetActive( Date.Master );   /// 设定首领的Icon
		
		Job.text = Date.Player_Job;
		
	}
	
	// 移位
	public void move( float move )
	{
		// Adds to the current y, so calls add up.
		Self.transform.localPosition = new Vector3( Self.transform.localPosition.x , Self.transform.localPosition.y + move , Self.transform.localPosition.z );
	}
}
