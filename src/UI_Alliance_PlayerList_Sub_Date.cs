/*
 * Plain data for one member row: self and master flags, login time text, job, points, and one
 * button binding with an int parameter.
 */
using UnityEngine;

public class UI_Alliance_PlayerList_Sub_Date {
	public bool ISself;
	public int Player_IconID;
	public string Player_name;
	public string Player_LoginTime;
	public int Player_Level;
	public bool Master;
	public string Player_Job;
	public int Player_Point;
	
	public int index = -1;
	
	public GameObject Button_Obj;
	public string Button_fun;
	public int Button_par=0;
}
