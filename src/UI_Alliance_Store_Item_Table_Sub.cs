/*
 * Plays the reveal of one obtained item. Set_Show_Sprite fills the item row, shifts the name and
 * icon group left, shrinks the item to zero scale and parks the background at x 1500. The
 * coroutine then tweens the background in after 0.1 s, and the item 0.3 s after that. moveup
 * separately tweens the whole table 140 units up from where it stands.
 */
using UnityEngine;
using System.Collections;

public class UI_Alliance_Store_Item_Table_Sub : MonoBehaviour {
	public GameObject ItemGet_Table;
	public UI_ItemList_sub Sub;
	public TweenScale ItemGet_Item;
	public TweenPosition ItemGet_BG;
	public TweenPosition ItemGet_BGMain;
	
	public UI_Alliance_Store_Item_Table_Sub()
	{
	}
	
	public void Set_Show_Sprite(UI_Struct_ComplexItem ItmeStruct)
	{
		Sub.SetListItem(ItmeStruct );
		
		// name 跟 icon置中
		int LWidth = Sub.Label.width;
		int iWidth = Sub.sprite_icon.width;
		// The shift is half the combined widths; a label of 100 and an icon of 40 move the group
		// 70 left. The shift is relative to the current position, so a second call moves the group
		// again.
		float totalLength = ( LWidth + iWidth ) / 2.0f;
		Transform pTran = Sub.Label.transform.parent;
		Vector3 LPos = pTran.localPosition;
		pTran.localPosition = new Vector3( LPos.x - totalLength , LPos.y , LPos.z );
		
		ItemGet_Item.transform.localScale = new Vector3( 0.0f , 0.0f , 0.0f );
		ItemGet_BG.transform.localPosition = new Vector3( 1500.0f , 0 , 0 );
		StartCoroutine( Show_ItemGet_Item() );
	}
	
	public IEnumerator Show_ItemGet_Item( )
	{
		yield return new WaitForSeconds(0.1f);	
		UI_Manager.PlayTween( ItemGet_BG, true, true );
		yield return new WaitForSeconds(0.3f);
		UI_Manager.PlayTween( ItemGet_Item, true, true );
	}
	
	public void moveup()
	{
		// The tween starts from the table's current position, so each call adds another 140 units
		// on top of earlier moves.
		ItemGet_BGMain.from = ItemGet_Table.transform.localPosition;
		ItemGet_BGMain.to = new Vector3(ItemGet_Table.transform.localPosition.x,
										ItemGet_Table.transform.localPosition.y + 140.0f,
										ItemGet_Table.transform.localPosition.z);
		UI_Manager.PlayTween( ItemGet_BGMain, true, true );
	}
}
