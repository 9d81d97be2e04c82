using UnityEngine;

/// <summary>
/// One card of the mall's main menu: icon, title, description, the New and Hot marks and its
/// button. Its place on the menu depends on the package region.
/// </summary>
public class UI_Mall_Update_List_Main : MonoBehaviour
{
	public GameObject Self;
	public UISprite Icon;
	public UILabel Label_Name;
	public UILabel Label_Info;
	public UIButtonMessage_Plus ButtonMessage;
	public GameObject New;
	public GameObject Hot;

	/// <summary>
	/// The card's position for each region, in PkgRegionType order; the package with no region
	/// (NONE) shows the same cards as the default region NA and takes its place.
	/// </summary>
	public Vector3[] MenuPos;

	public void SetMenuPosByType(PkgRegionType type)
	{
		Self.transform.localPosition = MenuPos[type == PkgRegionType.NONE ? (int)PkgRegionType.NA : (int)type];
	}
}
