/*
 * Fills one achievement row from a UI_Achieve_List_Sub_Data record. SetState copies the texts,
 * chooses between the reward button and the progress bar, hides the bar and the reward area once
 * the achievement is maxed, scales the bar to the percentage and shows up to three stars. Each
 * call overwrites the widgets it touches, so a row can be refilled with another record, and move
 * shifts the whole row vertically.
 */
using UnityEngine;

/// <summary>
/// Plain record read by SetState; fun_target, fun_name and fun_par are only used when is_showReward
/// is true.
/// </summary>
public class UI_Achieve_List_Sub_Data{
	// すたーすう
	public int Star_number;
	public string Name;
	public string Info;
	public int present;
	public int Icon_ID;
	public int jew_num;
	public bool is_showReward;
	public bool is_max;
	public GameObject fun_target;
	public string fun_name;
	public object fun_par;
	public int index = -1;
}

public class UI_Achieve_List_Sub : MonoBehaviour {
	public GameObject Self;
	public UIButtonMessage_Plus Button;
	public UILabel Label_name;
	public UILabel Label_info;
	public GameObject bar;
	public GameObject flag;
	public GameObject rewarde;
	public UISprite Sprite_Star1;
	public UISprite Sprite_Star2;
	public UISprite Sprite_Star3;
	public UISprite Sprite_BarBg;
	public UISprite Sprite_Bar;
	public UILabel  Label_Bar;
	public UISprite Sprite_unlock;

	public UILabel  Label_Domc;
	public UILabel  Label_Star;
	
	public int index = -1;
	private string Large = "_Large";

	public void SetState( UI_Achieve_List_Sub_Data data){
		index = data.index;
		Label_Bar.text = data.present + "%";
		Label_name.text = data.Name;
		Label_info.text = data.Info;
		Label_Domc.text = "x"+ data.jew_num.ToString();
		// Takes the icon sprite name from UI_Manager and appends "_Large", picking the sprite
		// whose name carries that suffix.
		Sprite_unlock.spriteName =  UI_Manager.getInstance().Get_SpriteName(UI_Type_UIReader.Icon,data.Icon_ID) +  Large;
		if(data.is_showReward == true){
			bar.SetActive(false);
			Button.gameObject.SetActive(true);
			UI_Manager.SetButtonFunction(Button, data.fun_target, data.fun_name, data.fun_par);
		}else{
			bar.SetActive(true);
			Button.gameObject.SetActive(false);
		}

		// Runs after the reward branch, so a maxed row hides the bar even when is_showReward was
		// false, while the reward button keeps the state set above.
		if(data.is_max == true){
			flag.SetActive(true);
			bar.SetActive(false);
			rewarde.SetActive(false);
		}else{
			flag.SetActive(false);
			rewarde.SetActive(true);
		}

		// Only 0 to 99 scale the bar, e.g. 45 gives a width of 0.45; 100, anything above it or a
		// negative value draws it full, while the label still shows the raw number.
		if(data.present < 100 && data.present >= 0){
			Sprite_Bar.transform.localScale = new Vector3( data.present / 100f ,1 ,1 );
		}else{
			Sprite_Bar.transform.localScale = new Vector3(1 ,1 ,1 );
		}

		
		// Values outside 0 to 3 match no case and leave the stars as a previous call set them.
		switch( data.Star_number ){
		case 0: 
			Sprite_Star1.gameObject.SetActive(false);
			Sprite_Star2.gameObject.SetActive(false);
			Sprite_Star3.gameObject.SetActive(false);
			break;
		case 1: 
			Sprite_Star1.gameObject.SetActive(true);
			Sprite_Star2.gameObject.SetActive(false);
			Sprite_Star3.gameObject.SetActive(false);
			break;
		case 2: 
			Sprite_Star1.gameObject.SetActive(true);
			Sprite_Star2.gameObject.SetActive(true);
			Sprite_Star3.gameObject.SetActive(false);
			break;
		case 3: 
			Sprite_Star1.gameObject.SetActive(true);
			Sprite_Star2.gameObject.SetActive(true);
			Sprite_Star3.gameObject.SetActive(true);
			break;
		}
	}

	/// <summary>
	/// Adds move to Self's local y, e.g. y 100 with move -30 ends at 70, and keeps x and z.
	/// </summary>
	public void move( float move){
		Self.transform.localPosition = new Vector3( Self.transform.localPosition.x, Self.transform.localPosition.y + move, Self.transform.localPosition.z);
	}
}
