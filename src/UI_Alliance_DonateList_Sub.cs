/*
 * One row of the donation list. SetData copies the row's index and two labels, then shows one slot
 * per SubList entry in either its owned or its locked state with the matching head sprite. It then
 * wires the row's button and greys it if asked; move shifts the row vertically.
 */
using UnityEngine;
using System;

/// <summary>
/// 捐獻的細項
/// </summary>
public class UI_Alliance_DonateList_Sub : MonoBehaviour {
	
	/// <summary> 自己 </summary>
	public GameObject Self;
	/// <summary> 第一格 </summary>
	public UILabel Label = null;
	/// <summary> 第二格 </summary>
	public UILabel Label2 = null;
	/// <summary> 按鈕 </summary>
	public UIButtonMessage_Plus Button;
	/// <summary> 有幾個捐獻 </summary>
	public UI_Alliance_Donate_Sub[] Sub;
	/// <summary> 位置 </summary>
	public int index = -1;

	/// <summary>  前面一排是灰色的話 matial 也必須改成灰色的</summary>
	public void Set_Button_GreyState( bool grey )
	{
		// The colour state is set on the UIButton found on the same object as Button.
		UIButton Temp = Button.gameObject.GetComponent<UIButton>();
		UI_Manager.SetButtonColorState( Temp, grey?UI_Type_ButtonState.Disabled:UI_Type_ButtonState.Enabled );	
	}

    public void SetData(UI_Alliance_DonateList_Date Date)
	{
		index = Date.Index;
		
		Label2.text = Date.Name;
		Label.text = Date.Count_Label;
		
		// All slots are hidden first so that a reused row keeps no slots from earlier data.
		// SubList must not be longer than Sub, or indexing Sub throws.
		for(int i = 0 ; i < Sub.Length ; i++ )
			Sub[i].Self.SetActive( false );
		
		UI_Manager UIM = UI_Manager.getInstance();
		
		for(int i = 0 ; i < Date.SubList.Length ; i++)
		{
			Sub[i].Self.SetActive( true );
			Sub[i].Have.SetActive( Date.SubList[i].Active );
			Sub[i].NoHave.SetActive( !Date.SubList[i].Active );
			Sub[i].Icon.spriteName = UIM.Get_SpriteName_WithSuffix(UI_Type_UIReader.Head,Date.SubList[i].IconID,UI_Type_SuffixType.Little);
			Sub[i].NoIcon.spriteName = UIM.Get_SpriteName_WithSuffix(UI_Type_UIReader.Head, Date.SubList[i].IconID,UI_Type_SuffixType.Lock);
			Sub[i].Label.enabled = false;
		}
		
		UI_Manager.SetButtonFunction( Button , Date.Button_Obj , Date.Button_fun , Date.Button_par );
		Set_Button_GreyState( Date.Button_Grey_State );
	}

	// 移位
	public void move( float move )
	{
		// Adds move to the current y, so repeated calls accumulate.
		Self.transform.localPosition = new Vector3( Self.transform.localPosition.x , Self.transform.localPosition.y + move , Self.transform.localPosition.z );
	}
	
	
}
