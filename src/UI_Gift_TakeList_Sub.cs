/*
 * Plays the received-gift banner. ShowReceiveInfo fills the item slot, resets positions and
 * scales, and then the Show_Receive coroutine starts the tweens one after another.
 * ShowReceiveInfo_getall does the same for the take-all label instead of the item. moveup tweens
 * the main table 140 units up from where it currently is.
 */
using UnityEngine;
using System.Collections;

// 用來執行 UI 顯示與更新的程式;
public class UI_Gift_TakeList_Sub : MonoBehaviour // 定義 UI_Gift_TakeList_Sub;
{
	public GameObject InfoUI_table; // 設定
	public TweenPosition InfoUI_bg_move;
	public TweenPosition InfoUI_main_move;

	public UI_ItemList_sub Sub;

	public TweenScale InfoUI_table_get_Scale;

	public GameObject InfoUI_item_table; // 設定
	public TweenScale InfoUI_item_Scale;


	public UILabel InfoUI_table_getall;
	public TweenScale InfoUI_table_getall_Scale;

    public void ShowReceiveInfo(UI_Struct_ComplexItem ItemStruct, int conut)
    {
        Sub.SetListItem(ItemStruct);
		InfoUI_item_table.SetActive(true);

		// Puts the background back at x = -1500, so its move tween plays from the same start on
		// every call.
		InfoUI_bg_move.gameObject.transform.localPosition = new Vector3(-1500, 0, 0);

		InfoUI_table_get_Scale.gameObject.SetActive(true);

        // A zero scale hides both parts until their scale tweens play.
        InfoUI_table_get_Scale.gameObject.transform.localScale = new Vector3(0, 0, 0);
		InfoUI_item_Scale.gameObject.transform.localScale = new Vector3(0, 0, 0);
		InfoUI_table_getall.gameObject.SetActive(false);
		 
		StartCoroutine(Show_Receive());
    }

	public IEnumerator Show_Receive()
	{
		// The delays add up: the background starts at 0.1 s, the received table at 0.3 s and the
		// item at 0.8 s after the coroutine starts.
		yield return new WaitForSeconds(0.1f);
		UI_Manager.PlayTween(InfoUI_bg_move, true);

		yield return new WaitForSeconds(0.2f);
		UI_Manager.PlayTween(InfoUI_table_get_Scale, true);

		yield return new WaitForSeconds(0.5f);
		UI_Manager.PlayTween(InfoUI_item_Scale, true);
	}




	public void ShowReceiveInfo_getall()
	{
		InfoUI_item_table.SetActive(false);
		InfoUI_table_getall.gameObject.SetActive(true);

		InfoUI_table_get_Scale.gameObject.SetActive(false);
		InfoUI_bg_move.gameObject.transform.localPosition = new Vector3(-1500, 0, 0);
		InfoUI_table_getall.gameObject.transform.localScale = new Vector3(0, 0, 0);

		StartCoroutine(Show_Receive_GetAll());
	}
	
	public IEnumerator Show_Receive_GetAll()
	{
		// The background starts at 0.1 s and the take-all label at 0.5 s.
		yield return new WaitForSeconds(0.1f);
		UI_Manager.PlayTween(InfoUI_bg_move, true);
		
		yield return new WaitForSeconds(0.4f);
		UI_Manager.PlayTween(InfoUI_table_getall_Scale, true);
	}



	public void moveup()
	{
		// The tween runs from the table's current position to 140 higher in y, so repeated calls
		// keep moving the table upward.
		InfoUI_main_move.from = InfoUI_table.transform.localPosition;
		InfoUI_main_move.to = new Vector3(InfoUI_table.transform.localPosition.x, InfoUI_table.transform.localPosition.y + 140, InfoUI_table.transform.localPosition.z);
		
		UI_Manager.PlayTween(InfoUI_main_move, true);
	}


}
