using UnityEngine;

/// <summary>
/// One row of the smithy store's equipment list. The rows are recycled while the list scrolls:
/// move shifts a row by whole list lengths and Set_Button gives it the entry now under it.
/// </summary>
public class UI_Smithy_Update_Store_Sub2 : MonoBehaviour
{
	public UIButtonMessage_Plus Button;
	public UICheckbox_Plus Check;
	public UI_EquipList_sub Equipment;

	/// <summary>
	/// The entry shown, -1 before the first one.
	/// </summary>
	public int index = -1;

	/// <summary>
	/// A red level marks an entry that cannot be used.
	/// </summary>
	public void Set_Button(UI_Equip_Sub_Date date)
	{
		this.index = date.index;
		Equipment.Set_Equipment_Info(date.Struct);
		UI_Manager.SetButtonFunction(Button, date.Button_Obj, date.Button_fun, date.Button_par);
		Equipment.label_Level.color = (date.Red ? Color.red : Color.white);
	}

	public void move(float move)
	{
		this.transform.localPosition = new Vector3(
			this.transform.localPosition.x,
			this.transform.localPosition.y + move,
			this.transform.localPosition.z);
	}

	public void UnCheck()
	{
		Check.checkSprite.alpha = 0f;
	}

	public void BeCheck()
	{
		Check.checkSprite.alpha = 1f;
	}
}
