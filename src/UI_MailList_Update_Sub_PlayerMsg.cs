/*
 * A player-message row in the mail list that fills title and content from a data record, binds
 * delete and replay buttons, and shows the replay button only when the record allows sharing. Rows
 * shift vertically by an offset, either instantly with move or through the TweenPosition with
 * moveup.
 */
using UnityEngine;

public class UI_MailList_Update_Sub_PlayerMsg : MonoBehaviour
{
	public GameObject	Self;
	public TweenPosition	MoveUp;
	
	public UIButtonMessage_Plus	Button_Delete;
	public UIButtonMessage_Plus Button_Replay;
	
	public UILabel		Title;
	public UILabel		Content;
	/// <summary>
	/// Stays -1 until Set_Button copies the record's index in.
	/// </summary>
	public int			index = -1;
	
	
	public void Set_Button(UI_MailList_Update_MailList_Data date)
	{
		index = date.index;
		Title.text = date.Title;
		Content.text = date.Content;
		// The replay button is hidden unless ShareReplay is true, though its handler is still
		// bound below.
		Button_Replay.gameObject.SetActive(date.ShareReplay);
		
		UI_Manager.SetButtonFunction(Button_Delete, date.Button_Delete_Obj, date.Button_Delete_fun, date.Button_Delete_par);
		UI_Manager.SetButtonFunction(Button_Replay, date.Button_Replay_Obj, date.Button_Replay_fun, date.Button_Replay_par);
	}
	
	public void move(float move)
	{
		// Only y changes; x and z are kept, so move(-30) from y 50 places the row at y 20.
		Self.transform.localPosition = new Vector3(Self.transform.localPosition.x, Self.transform.localPosition.y + move, Self.transform.localPosition.z);
	}
	
	public void moveup(float move)
	{
		// The tween starts from the current position, so repeated calls add their offsets.
		MoveUp.from = Self.transform.localPosition;
		MoveUp.to = new Vector3(Self.transform.localPosition.x, Self.transform.localPosition.y + move, Self.transform.localPosition.z);
		UI_Manager.PlayTween(MoveUp, true, true);
	}
}
