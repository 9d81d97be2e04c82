/*
 * Groups the parts of one main-list button for other code to set. It has no behaviour of its own.
 */
using UnityEngine;
using ICSharpCode.SharpZipLib.Zip;
using inch.dramevo;

public class UI_Building_Update_List_ButtonMain:MonoBehaviour
{
	public int Index;
	
	public UIButtonMessage_Plus ButtonMessage;
	
	public UISprite Icon;
	public UISprite New;
	
	public UILabel Name;
	public UILabel Label_New;
	
	public UILabel Label_Info;
	
	public UISprite Bak;
	public UISprite Bak_2;
	public UISprite Bak_title;
	public GameObject TouchTips;
}
