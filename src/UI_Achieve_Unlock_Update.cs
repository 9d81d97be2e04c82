/*
 * Owns a fixed pool of 30 icon-picker rows, built once in Awake from the AchList_List template
 * under AchList_grid; all rows start inactive. SetAchList fills a row as unlocked (clickable,
 * normal colour) or locked (renamed, alternate background and label, collider off, disabled
 * colour). SetUnitList_Button attaches a handler and SetAchList_Using ticks a row. These three
 * ignore indices of 30 or more. The title text and the camera reset are handled separately.
 */
using UnityEngine;

public class UI_Achieve_Unlock_Update : MonoBehaviour {
	public UIButtonMessage_Plus Button_Close;
	public UILabel Title;
	public UIDraggableCamera DraggableCamera;
	
	public GameObject AchList_List;
	public UIGrid AchList_grid;
	/// <summary>
	/// Pool size shared by both arrays and the bounds checks; rows beyond it are never created.
	/// </summary>
	private static int AchListLength = 30;
	private GameObject[] AchList = new GameObject[AchListLength];
	private UI_Achieve_Unlock_List_Sub[] AchListSub = new UI_Achieve_Unlock_List_Sub[AchListLength];

	private void Awake(){
		AchList.Initialize();
		AchListSub.Initialize();
		GameObject New_Ach;
		UI_Achieve_Unlock_List_Sub Ach_Sub;

		for( int i = 0 ; i < AchListLength ; i++){
			// Names are "Ach_" plus two digits, e.g. i 7 gives Ach_07 and i 23 gives Ach_23.
			New_Ach = UI_Manager.CreateObject( AchList_List, "Ach_" + ((i/10)%10).ToString() + (i%10).ToString(), AchList_grid.transform);
			Ach_Sub = New_Ach.GetComponent<UI_Achieve_Unlock_List_Sub>();
			AchList[i] = New_Ach;
			AchListSub[i] = Ach_Sub;
			New_Ach.SetActive(false);
			AchList_grid.repositionNow = true;
		}

	}
	
	public void SetButton_Close( GameObject fun_target, string fun_name, int fun_par){
		UI_Manager.SetButtonFunction(Button_Close, fun_target, fun_name, fun_par);
	}

	public void SetAchList( int index, int Icon_id, int NameID , bool unlock){
		if( index < AchListLength ){
			AchListSub[index].Button.gameObject.SetActive( true );
			AchListSub[index].Label_name.text = UI_Manager.getInstance().Get_String( StringReader_Type_Enum.Quest_Text ,NameID );
			AchListSub[index].Label_name2.text = UI_Manager.getInstance().Get_String( StringReader_Type_Enum.Quest_Text ,NameID );
			AchListSub[index].Sprite_unlock.spriteName = UI_Manager.getInstance().Get_SpriteName( UI_Type_UIReader.Icon , Icon_id) ;
			if(unlock){
				AchListSub[index].Sprite_backgf.gameObject.SetActive( true );
				AchListSub[index].Sprite_backgf2.gameObject.SetActive( false );
				AchListSub[index].Label_name.gameObject.SetActive( true );
				AchListSub[index].Label_name2.gameObject.SetActive( false );
				AchListSub[index].Button.collider.enabled = true;
				UI_Manager.SetSpriteColorState( AchListSub[index].Sprite_unlock , UI_Type_SpriteColorState.Default);
			}else{
				// Locked rows take index plus 30 in their name, e.g. index 5 becomes Ach_35, so
				// their names sort after every unlocked row's name.
				AchList[index].name = "Ach_" + (((index +AchListLength)/10)%10).ToString() + ((index + AchListLength)%10).ToString();
				AchListSub[index].Sprite_backgf.gameObject.SetActive( false);
				AchListSub[index].Sprite_backgf2.gameObject.SetActive( true );
				AchListSub[index].Label_name.gameObject.SetActive( false);
				AchListSub[index].Label_name2.gameObject.SetActive( true );
				// Turning the collider off keeps a locked row from receiving clicks.
				AchListSub[index].Button.collider.enabled = false;
				UI_Manager.SetSpriteColorState( AchListSub[index].Sprite_unlock , UI_Type_SpriteColorState.Disabled);
			}
			AchList_grid.repositionNow = true;
		} 
	}

	public void SetAchList_Using(int index){
		if( index < AchListLength ){
			AchListSub[index].check.isChecked = true;
		}
	}

	public void SetAch_UnLockNumber( int unlock , int max){
		// UI string 4075 is used as a format, with the unlocked count and the total as its two
		// arguments.
		Title.text = string.Format( UI_Manager.getInstance().Get_String( StringReader_Type_Enum.UserInterface ,4075 ), unlock.ToString(), max.ToString() );
	}
	
	public void SetUnitList_Button( int index, GameObject fun_target, string fun_name , object fun_par){
		if( index < AchListLength ){
			UI_Manager.SetButtonFunction( AchListSub[index].Button, fun_target, fun_name , fun_par);
		}
	}

	public void SetAchList_Cancel_select( int index){
		AchListSub[index].check.isChecked = false;
	}

	public void RestUI(){
		// Returns the draggable list camera to its local origin; Disappear calls this before
		// hiding the screen.
		DraggableCamera.transform.localPosition = new Vector3(0,0,0);
	}
}
