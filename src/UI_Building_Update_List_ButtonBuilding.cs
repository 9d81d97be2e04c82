/*
 * References to one building-grid row's parts, which the list controller toggles per state. Level
 * keeps the shown level so that the upgrading text can display Level + 1.
 */
using UnityEngine;
using ICSharpCode.SharpZipLib.Zip;
using inch.dramevo;

public class UI_Building_Update_List_ButtonBuilding:MonoBehaviour
{
	public GameObject Self;
	
	public UIButton Button;
	
	public UIButtonMessage_Plus ButtonMessage;
	public UIButtonMessage_Plus Info_Button_Message;
	
	public UIDragCamera_plus  DragCamera;
	public BoxCollider ButtonCollider;
	public UISprite Sprite_Background;
	
	//前置:鎖住
	public GameObject Lock;
	public UILabel UnlockLabel;
	
	//縣在升級
	public GameObject Upgarde;
	public UILabel Label_Level;
	public UISprite Sprite_Icon;
	public GameObject Level_Bak;
	
	//新建築
	public GameObject Front_Sprite_New;
	
	public UILabel Label_Name;
	
	//升級狀態
	public UISprite Upgrade_Bar;
	public UILabel Upgrade_Time;
	
	public int Level;
}
