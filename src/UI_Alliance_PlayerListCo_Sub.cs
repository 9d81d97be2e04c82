/*
 * One player card with a job label. SetData fills the icon, name, points, localized level and job,
 * and wires its single button; move shifts the card vertically by the given amount.
 */
using UnityEngine;

public class UI_Alliance_PlayerListCo_Sub : MonoBehaviour {
	
	public GameObject Self;
	public UISprite Player_Icon;
	public UILabel Player_name;
	public UILabel Player_point;
	public UILabel Player_Level;
	public UILabel Player_Job;
	public UIButtonMessage_Plus botton;  //这个按钮是传简介的
	public int index = -1;
	
	public void SetData(UI_Alliance_PlayerListCo_Sub_Date Date)
	{
		index = Date.index;
		
		// An IconID of 0 is replaced by the fixed ID 8000 rather than looked up as 0.
		if(Date.Player_IconID != 0)
			Player_Icon.spriteName = UI_Manager.getInstance().Get_SpriteName(UI_Type_UIReader.Icon,Date.Player_IconID);
		else
			Player_Icon.spriteName = UI_Manager.getInstance().Get_SpriteName(UI_Type_UIReader.Icon,8000);
		
		Player_name.text   =  Date.Player_name;
		Player_point.text  =  Date.Player_Point.ToString();
		Player_Level.text  = UI_Manager.getInstance().Get_String(StringReader_Type_Enum.UserInterface, 89)/* 等级 */ +　Date.Player_Level.ToString();
		Player_Job.text    =  Date.Player_Job;
		
		UI_Manager.SetButtonFunction( botton , Date.Button_Obj , Date.Button_fun , Date.Button_par );
	}
	
	// 移位
	public void move( float move )
	{
		// The offset is added to the current y, so repeated calls accumulate.
		Self.transform.localPosition = new Vector3( Self.transform.localPosition.x , Self.transform.localPosition.y + move , Self.transform.localPosition.z );
	}
}
