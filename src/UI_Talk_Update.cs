using UnityEngine;

/// <summary>
/// View of the dialogue screen: a character picture on the left and on the right, each with a
/// speech line and a touch tip, and a background that can catch a tap. The character not speaking
/// is dimmed.
/// </summary>
public class UI_Talk_Update : MonoBehaviour
{
	public GameObject Background;
	public UIButtonMessage_Plus Background_Button;
	public BoxCollider Background_Collider;

	public UISprite Left_Pic;
	public UISprite Right_Pic;
	public GameObject Left_Dialogue;
	public GameObject Right_Dialogue;
	public UILabel Left_Label;
	public UILabel Right_Label;

	public UILabel Left_TouchTips_Label;
	public UILabel Right_TouchTips_Label;
	public TweenAlpha Left_TouchTips_Tween;
	public TweenAlpha Right_TouchTips_Tween;

	public void SetBackground_Display()
	{
		Background.SetActive(true);
	}

	public void SetBackground_Disappear()
	{
		Background.SetActive(false);
	}

	public void SetBackground_Collider_Button(GameObject fun_target, string fun_name, int fun_par)
	{
		UI_Manager.SetButtonFunction(Background_Button, fun_target, fun_name, fun_par);
	}

	public void SetBackground_Collider_isEnabled(bool isEnabled)
	{
		Background_Collider.enabled = isEnabled;
	}

	/// <summary>
	/// The pictures are the characters' bust icons.
	/// </summary>
	public void SetCharacters_Pic(int LeftCharacter_ID, int RightCharacter_ID)
	{
		Left_Pic.spriteName = UI_Manager.getInstance().Get_UnitInfo_HeadIcon_SpriteName(UI_Type_UnitIconType.Bust, LeftCharacter_ID);
		Right_Pic.spriteName = UI_Manager.getInstance().Get_UnitInfo_HeadIcon_SpriteName(UI_Type_UnitIconType.Bust, RightCharacter_ID);
	}

	public void Set_SpeakingCharacter(UI_Type_Position Loc)
	{
		bool left = Loc == UI_Type_Position.Left;
		Left_Dialogue.SetActive(left);
		Right_Dialogue.SetActive(!left);
		UI_Manager.SetSpriteColorState(Left_Pic, left ? UI_Type_SpriteColorState.Default : UI_Type_SpriteColorState.Disabled);
		UI_Manager.SetSpriteColorState(Right_Pic, left ? UI_Type_SpriteColorState.Disabled : UI_Type_SpriteColorState.Default);
	}

	/// <summary>
	/// The speech is a text of the other-text table, as on the 3D dialogue.
	/// </summary>
	public void Change_dialogue(UI_Type_Position Loc, int dialogueID)
	{
		Set_SpeakingCharacter(Loc);
		SetLabel_Text(Loc, UI_Manager.getInstance().Get_String(StringReader_Type_Enum.Other_Text, dialogueID));
	}

	public void SetLabel_Text(UI_Type_Position Loc, string text)
	{
		(Loc == UI_Type_Position.Left ? Left_Label : Right_Label).text = text;
	}

	public void SetTouchTips_Text(UI_Type_Position Loc, string text)
	{
		(Loc == UI_Type_Position.Left ? Left_TouchTips_Label : Right_TouchTips_Label).text = text;
	}

	public void SetTouchTips_Display(UI_Type_Position Loc, GameObject eventReceiver, string callWhenFinished)
	{
		TweenAlpha tween = Loc == UI_Type_Position.Left ? Left_TouchTips_Tween : Right_TouchTips_Tween;
		tween.gameObject.SetActive(true);
		UI_Manager.PlayTween(tween, true, true, eventReceiver, callWhenFinished);
	}

	public void SetTouchTips_Disappear(UI_Type_Position Loc, GameObject eventReceiver, string callWhenFinished)
	{
		TweenAlpha tween = Loc == UI_Type_Position.Left ? Left_TouchTips_Tween : Right_TouchTips_Tween;
		UI_Manager.PlayTween(tween, false, false, eventReceiver, callWhenFinished);
	}
}
