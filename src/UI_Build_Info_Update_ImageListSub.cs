/*
 * Holds references to one image row: its root object, head sprite and label.
 */
using UnityEngine;

public class UI_Build_Info_Update_ImageListSub : MonoBehaviour
{
    public GameObject Image;
    public UISprite Sprite_Head;
    public UILabel Label;
}
