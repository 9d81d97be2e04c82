/*
 * Holds one reward slot's references; SetInfo hands its item to Sub.SetListItem with the fixed
 * value 64.
 */
using UnityEngine;

public class UI_Quest_Update_TrophyListSub : MonoBehaviour {

    public GameObject Self;

    public UI_ItemList_sub Sub;

    public UIButtonMessage_Plus Button;

    public void SetInfo(UI_Struct_ComplexItem ItemStrurt)
    {
        Sub.SetListItem(ItemStrurt, 64);
    }
}
