/*
 * Wraps a popup's GameObject: it forwards button and resource-loss setup to the linked Update
 * component and controls the popup camera's depth and visibility.
 */
using UnityEngine;
public class UI_Root_AttackMessage_Data : MonoBehaviour
{
	public UI_Root_AttackMessage_Update Update;
	public Camera Cam;
	
	public void SetCameraDepth (int Depth)
	{
		Cam.depth = Depth;
	}
	
	public void SetButton_Late (GameObject fun_target, string fun_name, int fun_par)
	{
		Update.SetButton_Late(fun_target, fun_name, fun_par);
	}
	
	public void SetButton_Comfire (GameObject fun_target, string fun_name, int fun_par)
	{
		Update.SetButton_Comfire(fun_target, fun_name, fun_par);
	}
	
	public void SetResLost(string res1, string res2, string star)
	{
		Update.SetResLost(res1, res2, star);	
	}
	
	public void Display ()
	{
		gameObject.SetActive(true);	
	}
	/// <summary>
	/// Destroys the whole popup, whereas Close only deactivates it so that Open can show it again.
	/// </summary>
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
}
