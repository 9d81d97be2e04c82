/*
 * Animates one received-item popup: Set_Show_Sprite fills the item view, shrinks the item to zero
 * scale and pushes the background 1500 units right, then a coroutine plays the background tween
 * after 0.1 s and the item scale tween 0.3 s later. moveup tweens the popup 140 units upward so a
 * newer one fits below.
 */
using UnityEngine;
using System.Collections;

public class UI_Build_BlackMarket_Update_ItemGetListSub : MonoBehaviour
{

    public GameObject ItemGet_Table;
    public UI_ItemList_sub Sub;

    public TweenScale ItemGet_Item;
    public TweenPosition ItemGet_BG;
    public TweenPosition ItemGet_BGMain;

    public void Set_Show_Sprite(UI_Struct_ComplexItem ItmeStruct)
    {
        Sub.SetListItem(ItmeStruct);
        ItemGet_Item.transform.localScale = new Vector3(0, 0, 0);
        ItemGet_BG.transform.localPosition = new Vector3(1500, 0, 0);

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
        // from is read at call time, so the tween starts wherever the table is now rather than at
        // a fixed spot.
        ItemGet_BGMain.from = ItemGet_Table.transform.localPosition;
        ItemGet_BGMain.to = new Vector3(ItemGet_Table.transform.localPosition.x, ItemGet_Table.transform.localPosition.y + 140, ItemGet_Table.transform.localPosition.z);

        UI_Manager.PlayTween(ItemGet_BGMain, true, true);
    }
}
