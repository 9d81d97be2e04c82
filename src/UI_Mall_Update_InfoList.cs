/*
 * Inspector-filled references to one info entry's root, name label, icon and text.
 */
using UnityEngine;

public class UI_Mall_Update_InfoList : MonoBehaviour 
{
	public GameObject Self;
	public UILabel Name;
		
	public UISprite Icon;
	public UILabel Info;
	
}
