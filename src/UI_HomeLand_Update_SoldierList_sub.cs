/*
 * Plain MonoBehaviour with no logic that only holds inspector-assigned references to one list
 * row's sprite, two labels, button and drag component.
 */
using UnityEngine;

public class UI_HomeLand_Update_SoldierList_sub : MonoBehaviour
{   
    public GameObject Main;
    public UISprite Sprite_Icon;
    public UILabel_SetContent Label_Name;
    public UILabel_SetContent Label_Level;
    public UIButtonMessage_Plus Button;
    public UIDragCamera_plus DragCamera;

}
