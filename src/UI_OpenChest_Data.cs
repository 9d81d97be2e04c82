using UnityEngine;

/// <summary>
/// The chest shown while a draw in the mall is resolved. The parameter is the chest type (0 for a
/// single reward, 1 for several), which picks the chest shown closed; OpenChest then shows it
/// open. The reward window that follows replaces this screen.
/// </summary>
public class UI_OpenChest_Data : UI_Base_Data
{
	public Camera Cam;

	/// <summary>
	/// One closed and one open chest per chest type.
	/// </summary>
	public GameObject[] Chest_Closed;
	public GameObject[] Chest_Open;

	private int mChestType;

	public override object Parameter
	{
		set
		{
			mChestType = (int)value;
		}
	}

	protected override void ShowImp()
	{
		this.gameObject.SetActive(true);
		for (int i = 0; i < Chest_Closed.Length; i++)
		{
			Chest_Closed[i].SetActive(i == mChestType);
			Chest_Open[i].SetActive(false);
		}
	}


	public void OpenChest()
	{
		UI_Manager.getInstance().UI_Play_Sound(UI_Type_Sound.UI_GetItem, 1f);
		Chest_Closed[mChestType].SetActive(false);
		Chest_Open[mChestType].SetActive(true);
	}
}
