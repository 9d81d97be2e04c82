/*
 * Plain data for one alliance list row, plus its click target, function name and parameter; index
 * defaults to -1.
 */
using UnityEngine;

public class UI_Alliance_List_Sub_Date {
	public bool ISself;
	public int Rank;
	public int index = -1;
	public int IconID;
	public string name;
	public string Member;
	public string BroadCast;
	public int Point;
	
	public GameObject Button_Obj;
	public string Button_fun;
	public object Button_par = 0;
}
