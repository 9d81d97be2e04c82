/*
 * Holds the background, icon and count label of one unit entry.
 */
using UnityEngine;
public class UI_Account_Update_SoldierList_sub : MonoBehaviour {
    public UISprite Bak;
    public UISprite Icon;
    public UILabel Label;
}
