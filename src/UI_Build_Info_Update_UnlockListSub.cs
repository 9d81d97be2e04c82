/*
 * Holds one unlock-list row's root, head sprite, level label and new marker, which
 * SetBulidingList_Create writes.
 */
using UnityEngine;

public class UI_Build_Info_Update_UnlockListSub : MonoBehaviour
{
    public GameObject Image;
    public UISprite Sprite_Head;
    public UILabel Label;
    public GameObject New;
}
