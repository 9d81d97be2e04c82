/*
 * Holds references, set in the inspector, for one store row: button, drag handler, count label,
 * sprites and marker objects.
 */
using UnityEngine;

public class UI_Build_Store_Update_Sub : MonoBehaviour
{
    public UIButtonMessage_Plus Button;
    public UIDragCamera_plus DragCamera;

    public UILabel Label_Count;

    public UISprite Sprite_Icon;
    public UISprite Sprite_BG;

    public GameObject Check;
    public GameObject Equip;
    public GameObject New;
}
