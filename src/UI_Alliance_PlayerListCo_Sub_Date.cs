/*
 * Plain data for one player row, with a job string and one button binding; index defaults to -1.
 */
using UnityEngine;

public class UI_Alliance_PlayerListCo_Sub_Date
{
	public int Player_IconID;
	public string Player_name;
	public int Player_Level;
	public int Player_Point; // 貢獻上限值
	public string Player_Job;
	public int index = -1;
	
	public GameObject Button_Obj;
	public string Button_fun;
	public int Button_par=0;
	
}
