/*
 * Holds references to one stat row's parts, which UI_Build_Info_Update fills after spawning the
 * row.
 */
using UnityEngine;

public class UI_Build_Info_Update_BarListSub : MonoBehaviour
{
    public GameObject Bar;
    public UISprite Sprite_head;
    public UILabel Label_name;
    public UILabel Label_number;
    public UISprite Sprite_Bar;
    public UISprite Sprite_Bar2;
   
}
