using UnityEngine;

/// <summary>
/// Everything one row of the event list shows: the goal text and progress, the reward items with
/// their buttons, and the state of the take-reward button.
/// </summary>
public class UI_Event_List_Sub_Data
{
	public int index;
	public string Info;
	public string Complete;
	public bool CanTakeReward;
	public bool Finish;

	public GameObject fun_target;
	public string fun_name;
	public object fun_par;

	public UI_Struct_ComplexItem[] Reward;
	public GameObject[] item_Target;
	public string[] item_Name;
	public object[] item_Par;
}
