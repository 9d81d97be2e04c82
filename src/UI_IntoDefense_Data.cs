/*
 * Forwards animation-time and fade requests to a linked update component, sets its camera's draw
 * order, and shows, hides or destroys its own GameObject.
 */
using UnityEngine;

public class UI_IntoDefense_Data : MonoBehaviour {
	/// <summary>
	/// Must be assigned before the fade or anime-time calls, which forward to it unchecked.
	/// </summary>
	public UI_IntoDefense_Update Update;
	

	public Camera Cam;

	
	public UI_IntoDefense_Data() {
	}

	/// <summary>
	/// Cameras with higher depth render later, drawing over lower ones.
	/// </summary>
	public void SetCameraDepth(int Depth){
		Cam.depth = Depth;
	}

	public void SetAnimeTime(float t){
		Update.SetAnimeTime (t);
	}

	public void SetFadeOut(float duration, float delay, GameObject fun_target, string fun_name, object fun_par) {
		Update.SetFadeOut (duration, delay, fun_target, fun_name, fun_par);
	}

	public void SetFadeIn(float duration, float delay, GameObject fun_target, string fun_name, object fun_par) {
		Update.SetFadeIn (duration, delay, fun_target, fun_name, fun_par);
	}

	public void Display()
	{
		this.gameObject.SetActive (true);

	}
	
	/// <summary>
	/// Unlike Close, this destroys the object for good rather than hiding it.
	/// </summary>
	public void Disappear()
	{
		Destroy(this.gameObject);
	}

	public void Open(){
		this.gameObject.SetActive (true);
	}
	
	public void Close(){
		this.gameObject.SetActive (false);
	}
}
