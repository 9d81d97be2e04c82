/*
 * Display data for one donate row, with a click target, function name and parameter; Index
 * defaults to -1.
 */
using UnityEngine;

public class UI_Alliance_DonateList_Date : MonoBehaviour {
	public string Name = string.Empty;
	public string Count_Label = string.Empty;
	public UI_Donate_Unit[] SubList;
	
	public int Index = -1;
	public GameObject Button_Obj;
	public string Button_fun;
	public object Button_par = 0;
	
	public bool Button_Grey_State;
}
