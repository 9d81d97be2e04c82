/*
 * Passes this popup's button setup to its Update component and fills in UI_Base_Data's show and
 * hide hooks, where showing activates the object and hiding destroys it.
 */
using UnityEngine;
public class UI_Root_BeingAttackMessage_Data : UI_Base_Data
{
	public UI_Root_BeingAttackMessage_Update Update;
	public Camera Cam;
	
	public void SetCameraDepth (int Depth)
	{
		Cam.depth = Depth;
	}
	public void SetButton_Late (int seconds)
	{
		Update.SetButton_Late(seconds);
	}
	
	public void SetButton_Confirm (GameObject fun_target, string fun_name, int fun_par)
	{
		Update.SetButton_Confirm(fun_target, fun_name, fun_par);
	}
	
	public void Display ()
	{
		gameObject.SetActive(true);	
	}
	public void Disappear()
	{
		GameObject.Destroy(gameObject);
	}
	public void Open ()
	{
		gameObject.SetActive(true);	
	}
	public void Close()
	{
		gameObject.SetActive(false);	
	}
	
	protected override void ShowImp ()
	{
		Display();	
	}
	
	protected override void HideImp ()
	{
		Disappear();	
	}
	
	/// <summary>
	/// Wires the confirm button to call "CloseSelf" with argument 0 on this popup's own GameObject.
	/// </summary>
	public override void Initialize ()
	{
		SetButton_Confirm(gameObject, "CloseSelf", 0);	
	}
}
