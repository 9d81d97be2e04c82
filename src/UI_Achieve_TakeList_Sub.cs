/*
 * Plays the reward-received panel animation. ShowReceiveInfo writes the count, resets the tweened
 * parts to their start poses and starts a coroutine that fires three tweens in sequence, while
 * moveup raises the main panel by one step.
 */
using UnityEngine;
using System.Collections;

public class UI_Achieve_TakeList_Sub : MonoBehaviour {
	
	public GameObject InfoUI_table;
	public TweenPosition InfoUI_bg_move;
	public TweenPosition InfoUI_main_move;
	public UILabel InfoUI_table_get;
	public TweenScale InfoUI_table_get_Scale;
	public TweenScale InfoUI_item_Scale;// 左右のアイテム情報

	// INFO画面の表示処理。
	public void ShowReceiveInfo( int conut ){
		InfoUI_table_get.text = conut.ToString();
		
		// Parks the background 1500 units to the left and shrinks both scale targets to zero, so
		// nothing shows before the coroutine's tweens run.
		InfoUI_bg_move.gameObject.transform.localPosition = new Vector3( -1500 ,0 ,0);
		
		InfoUI_table_get_Scale.gameObject.SetActive(true);
		InfoUI_table_get_Scale.gameObject.transform.localScale = new Vector3( 0.0f ,0.0f ,0 );
		InfoUI_item_Scale.gameObject.transform.localScale = new Vector3( 0.0f ,0.0f ,0 );
		
		StartCoroutine( Show_Receive() );
	}	
	
	// スライドアニメーション
	public IEnumerator Show_Receive(){
		// The delays add up: the background tween starts at 0.1 s, the count scale at 0.3 s and
		// the item scale at 0.8 s after the call.
		yield return new WaitForSeconds ( 0.1f );
		UI_Manager.PlayTween(InfoUI_bg_move,true,true);
		
		yield return new WaitForSeconds ( 0.2f );
		UI_Manager.PlayTween(InfoUI_table_get_Scale,true,true);
		
		yield return new WaitForSeconds ( 0.5f );
		UI_Manager.PlayTween(InfoUI_item_Scale,true,true);
	}
	
	
	public void moveup(){
		// The tween goes from the table's current local position to 140 units higher, e.g. y 20 to
		// 160.
		InfoUI_main_move.from = InfoUI_table.transform.localPosition;
		InfoUI_main_move.to = new Vector3( InfoUI_table.transform.localPosition.x , InfoUI_table.transform.localPosition.y + 140  , InfoUI_table.transform.localPosition.z);
		UI_Manager.PlayTween(InfoUI_main_move,true,true);
	}
	
}
