using UnityEngine;

/// <summary>
/// One server entry of the login server page; UI_Login_Update_ServerPage fills it.
/// </summary>
public class UI_Login_Update_ServerList_Sub : MonoBehaviour
{
	public UIButtonMessage_Plus Button;
	public UILabel Label_Server_name;
	public UILabel Label_Server_Area;
	public UILabel Label_Server_State;
	public GameObject New;
}
