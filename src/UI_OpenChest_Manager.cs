using UnityEngine;

/// <summary>
/// Singleton that UI_Manager uses when it creates the chest opening screen.
/// </summary>
public class UI_OpenChest_Manager
{
	private static UI_OpenChest_Manager ms_this;

	public static UI_OpenChest_Manager getInstance()
	{
		if (ms_this == null)
		{
			ms_this = new UI_OpenChest_Manager();
		}
		return ms_this;
	}

	/// <summary>
	/// Called by UI_Manager right after the screen is instantiated. Its widgets come set up from
	/// the prefab, so there is nothing to prepare here.
	/// </summary>
	public void InitData(GameObject TargetObject)
	{
	}
}
