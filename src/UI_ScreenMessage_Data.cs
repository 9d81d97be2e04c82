/*
 * Thin wrapper for an on-screen message overlay. Each hint, tip, info and error call is passed
 * straight to the attached UI_ScreenMessage_Update component with its text and duration or delay.
 * The wrapper itself only sets the overlay's camera depth and shows, hides or destroys its own
 * object.
 */
using UnityEngine;

public class UI_ScreenMessage_Data : MonoBehaviour
{
	// ===== Variables =====
	public UI_ScreenMessage_Update Component_Update;
	public Camera Cam;

	// ===== Initialization =====
	public void SetCameraDepth(int Depth){
		Cam.depth = Depth;
	}

	// ===== Set Hint / Error =====
	public void Set_Hint_Text(string Text, float Duration){
		Component_Update.Set_Hint_Text(Text, Duration);
	}
	
	public void Set_Hint_Tip_Text(string Text, float Duration){
		Component_Update.Set_Hint_Tip_Text(Text, Duration);
	}
	
	public void Set_Hint_Disappear(float Delay){
		Component_Update.Set_Hint_Disappear(Delay);
	}
	
	public void Set_Hint_DisappearImmediate(){
		Component_Update.Set_Hint_DisappearImmediate();
	}
	
	public void Set_Info_Text(string Text, float Duration){
		Component_Update.Set_Info_Text(Text, Duration);
	}
	
	public void Set_Info_Disappear(float Delay){
		Component_Update.Set_Info_Disappear(Delay);
	}
	
	public void Set_Info_DisappearImmediate(){
		Component_Update.Set_Info_DisappearImmediate();
	}
	
	public void Set_Error_Text(string Text, float Duration){
		Component_Update.Set_Error_Text(Text, Duration);
	}

	/// <summary>
	/// Showing always just activates the object. When hiding, isDestroyWhenFinish picks between
	/// destroying the object and deactivating it.
	/// </summary>
	public void Display( bool isDisplay, bool isDestroyWhenFinish ) 
	{
		if( isDisplay )
		{
			gameObject.SetActive( true );
		}
		else 
		{
			if( isDestroyWhenFinish ) 
			{
				Destroy( gameObject );
			}
			else 
			{
				gameObject.SetActive( false );
			}
		}
	}

	/// <summary>
	/// Only deactivates, so the object can later be shown again with Open.
	/// </summary>
	public void Close() 
	{
		gameObject.SetActive( false );
	}

	public void Open() 
	{
		gameObject.SetActive( true );
	}
}
