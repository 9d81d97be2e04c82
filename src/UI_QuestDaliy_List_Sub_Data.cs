/*
 * Plain data for one daily-quest row: texts, reward items, per-item button handlers and the row's
 * own handler.
 */
using UnityEngine;

//Daliy list

public class UI_QuestDaliy_List_Sub_Data{
	public string Name;
	public string Info;
	public string Complete;
	public bool CanTakeReward;
    public UI_Struct_ComplexItem[] Reward;
	
    public GameObject[] item_Target;
    public string[] item_Name;
    public object[] item_Par;

    public int index = -1;
	
	public GameObject fun_target;
	public string fun_name;
	public object fun_par;
}
