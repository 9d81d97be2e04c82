/*
 * Holds the level label and icon for one unlocked-building row.
 */
using UnityEngine;

public class UI_Alliance_BuildingInfo_Sub : MonoBehaviour {
	public UILabel	LabelLv				= null ;
	public UISprite	Icon				= null ;
}
