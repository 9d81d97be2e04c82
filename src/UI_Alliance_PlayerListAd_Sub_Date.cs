/*
 * Plain data for one player row, with two separate button bindings; each binding is a target
 * object, a function name and an int parameter.
 */
using UnityEngine;

public class UI_Alliance_PlayerListAd_Sub_Date
{
	public int Player_IconID;
	public string Player_name;
	public int Player_Level;
	public int Player_Point; // 貢獻上限值
	public int index = -1;
	
	public GameObject Button_Obj;
	public string Button_fun;
	public int Button_par=0;
	
	public GameObject Button_Obj2;
	public string Button_fun2;
	public int Button_par2=0;
	
}
