/*
 * One row of the alliance list. SetData shows the highlight background only for the player's own
 * alliance, fills the icon, rank, name, points, member and broadcast labels, and wires the button;
 * move shifts the row vertically.
 */
using UnityEngine;

public class UI_Alliance_List_Sub : MonoBehaviour {
	
	public GameObject Self;
	public UISprite Icon;
	public UILabel Rank;
	public UILabel name;
	public UILabel point;
	public UILabel Member;
	public UILabel BCast;
	public GameObject SelfBg_Bg;  /// 自家帮会的底
	public UIButtonMessage_Plus botton;  //这个按钮是传简介的
	public int index = -1;
	
	public void SetData(UI_Alliance_List_Sub_Date Date)
	{
		if(Date.ISself)
			SelfBg_Bg.SetActive(true);
		else
			SelfBg_Bg.SetActive(false);
		
		index = Date.index;
		
		Icon.spriteName = UI_Manager.getInstance().Get_SpriteName(UI_Type_UIReader.Icon,Date.IconID);
		Rank.text = Date.Rank.ToString();
		name.text = Date.name;
		point.text = Date.Point.ToString();
		Member.text = Date.Member;
		BCast.text = Date.BroadCast;
		
		UI_Manager.SetButtonFunction( botton , Date.Button_Obj , Date.Button_fun , Date.Button_par );
		
	}
	
	// 移位
	public void move( float move )
	{
		// Relative shift: move is added to the current y, so repeated calls add up.
		Self.transform.localPosition = new Vector3( Self.transform.localPosition.x , Self.transform.localPosition.y + move , Self.transform.localPosition.z );
	}
}
