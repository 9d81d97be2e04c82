/*
 * A mail list row that shows one message's title and content, binds its delete button from a data
 * record, and shifts itself vertically, either at once with move or animated with moveup, by
 * adding an offset to its local y.
 */
using UnityEngine;

public class UI_MailList_Update_Sub_Msg : MonoBehaviour
{
	public GameObject		Self;
	public TweenPosition	MoveUp;
	
	public UIButtonMessage_Plus	Button_Delete;
	
	public UILabel				Title;
	public UILabel				Content;
	/// <summary>
	/// Stays -1 until Set_Button copies the record's index in.
	/// </summary>
	public int					index = -1;
	
	public void Set_Button(UI_MailList_Update_MailList_Data date)
	{
		index = date.index;
		Title.text = date.Title;
		Content.text = date.Content;
		UI_Manager.SetButtonFunction(Button_Delete, date.Button_Delete_Obj, date.Button_Delete_fun, date.Button_Delete_par);
	}
	
	public void move(float move)
	{
		Self.transform.localPosition = new Vector3(Self.transform.localPosition.x, Self.transform.localPosition.y + move, Self.transform.localPosition.z);
	}
	
	public void moveup(float move)
	{
		// The tween starts from wherever the row is when called, so moveup(20) from y 100 animates
		// to y 120, even if an earlier tween is mid-way.
		MoveUp.from = Self.transform.localPosition;
		MoveUp.to = new Vector3(Self.transform.localPosition.x, Self.transform.localPosition.y + move, Self.transform.localPosition.z);
		UI_Manager.PlayTween(MoveUp, true, true);
	}
}
