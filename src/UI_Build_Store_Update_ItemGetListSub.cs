/*
 * Shows an obtained item. The item display is filled in, its sprite is hidden at zero scale and
 * its background is placed at x 1500. A coroutine then plays the background tween after 0.1 s and
 * the item scale tween 0.3 s later.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;
using System.Linq;

public class UI_Build_Store_Update_ItemGetListSub : MonoBehaviour
{
    public GameObject ItemGet_Table;
    public UI_ItemList_sub Sub;

    public TweenScale ItemGet_Item;
    public TweenPosition ItemGet_BG;
    public TweenPosition ItemGet_BGMain;
    public void Set_Show_Sprite(UI_Struct_ComplexItem ItmeStruct)
    {
        Sub.SetListItem(ItmeStruct);

        ItemGet_Item.transform.localScale = new Vector3(0f, 0f, 0f);

        ItemGet_BG.transform.localPosition = new Vector3(1500f, 0f, 0f);

        // Each call starts its own coroutine.
        StartCoroutine(Show_ItemGet_Item());
    }

    public IEnumerator Show_ItemGet_Item()
    {
        yield return new WaitForSeconds(0.1f);

        UI_Manager.PlayTween(ItemGet_BG, true, true);

        yield return new WaitForSeconds(0.3f);
        
        UI_Manager.PlayTween(ItemGet_Item, true, true);
    }

    public void moveup()
    {
        // The tween runs from the table's current position to 140 units above it.
        ItemGet_BGMain.from = ItemGet_Table.transform.localPosition;
        ItemGet_BGMain.to = new Vector3(ItemGet_Table.transform.localPosition.x, ItemGet_Table.transform.localPosition.y + 140f, ItemGet_Table.transform.localPosition.z);
        UI_Manager.PlayTween(ItemGet_BGMain, true, true);
    }
}
