using UnityEngine;

/// <summary>
/// Singleton that UI_Manager and the game scripts use for the alchemy screen. Each call forwards to
/// the UI_Build_Alchemy_Data on the screen object it is given; a null object is skipped.
/// </summary>
public class UI_Build_Alchemy_Manager
{
	private static UI_Build_Alchemy_Manager ms_this;

	public static UI_Build_Alchemy_Manager getInstance()
	{
		if (ms_this == null)
		{
			ms_this = new UI_Build_Alchemy_Manager();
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
