/*
 * Forwards world-map UI calls to the UI_WorldMap_Update held in Update, and also sets its own
 * camera depth and shows or hides its GameObject. Every setter and getter passes its arguments
 * through unchanged, so Update must be assigned before any of them is called. Showing and hiding
 * play no tween here: the object is only activated, deactivated or destroyed.
 */
using UnityEngine;
using System;

public class UI_WorldMap_Data: MonoBehaviour 
{
	#region UpdateInstance
	public UI_WorldMap_Update Update;
	public Camera Cam;
	#endregion UpdateInstance

	#region General Function
	/// <summary>
	/// The int becomes the camera's float depth, and cameras with a higher depth render after, so
	/// over, lower ones; for example, depth 5 draws above depth 2.
	/// </summary>
	public void SetCameraDepth(int Depth)
	{
		this.Cam.depth = Depth;	
	}
	#endregion General Function

//**************************************************************************	
	#region UpdateFunction
	
	#region Left Top
	
	public void SetButton_Back_TouchTips_Display(bool isDisplay)
	{
		this.Update.SetButton_Back_TouchTips_Display(isDisplay);	
	}

	public void SetButton_Back_Display(bool isDisplay)
	{
		this.Update.SetButton_Back_Display(isDisplay);	
	}
	
	/// <summary>
	/// A button is wired by a target object, a method name and one int argument, all passed on as
	/// given, and Update decides how they are used.
	/// </summary>
	public void SetButton_Back(GameObject fun_target, string fun_name, int fun_par)
	{
		this.Update.SetButton_Back(fun_target, fun_name, fun_par);	
	}
	
	public void SetButton_Back_Enable( bool enabled )
	{
		this.Update.SetButton_Back_Enable( enabled );
	}
	
	public GameObject GetButton_Back_Obj()
	{
		return this.Update.GetButton_Back_Obj();
	}
	
	public UnityEngine.Camera GetButton_Back_Cam()
	{
		return this.Update.GetButton_Back_Cam();	
	}

	public Vector3 GetButton_Back_Position()
	{
		return this.Update.GetButton_Back_Position();		
	}

	#endregion Left Top

//**************************************************************************
	#region Right Top
	
	public void Setinfo_Pass(int now_pass, int all_pass)
	{
		this.Update.Setinfo_Pass(now_pass, all_pass);			
	}

	public void Setinfo_name(string name)
	{
		this.Update.Setinfo_name(name);			
	}
	
	#endregion Right Top
	
//**************************************************************************
	#region Right Mid
	
	public void SetButton_Train(GameObject fun_target, string fun_name, int fun_par)	
	{
		this.Update.SetButton_Train(fun_target, fun_name, fun_par);			
	}

	public void SetButton_Hero(GameObject fun_target, string fun_name, int fun_par)	
	{
		this.Update.SetButton_Hero(fun_target, fun_name, fun_par);			
	}
	
	public void SetButton_Hero_Enable( bool enabled )
	{
		this.Update.SetButton_Hero_Enable( enabled );	
	}
	
	/// <summary>
	/// Type picks the resource entry; present and max are passed through with no clamping or check
	/// here.
	/// </summary>
	public void SetPlayerInfo_Self_Res(UI_Type_Resources Type, int present, int max)
	{
		this.Update.SetPlayerInfo_Self_Res(Type, present, max);	
	}
	
	#endregion Right Mid

//**************************************************************************
	#region Right Bottom	
	
	public void SetPveStamina(int curValue, int maxValue)
	{
		this.Update.SetPveStamina(curValue, maxValue);				
	}
	
	public void SetButton_AddStamina(GameObject fun_target, string fun_name, int fun_par)
	{
		this.Update.SetButton_AddStamina(fun_target, fun_name, fun_par);					
	}
	
	public void SetButton_Addstamina_Enable( bool enabled )
	{
		this.Update.SetButton_AddStamina_Enable( enabled );
	}
	#endregion Right Bottom
	

	#endregion UpdateFunction
//**************************************************************************
	//使用者Class 取得Sub物件的暫存方法

	public GameObject GetInstanceHeroButton_Obj()
	{
		// Nothing is cached here, so each call asks Update for the object again.
		return this.Update.GetInstanceHeroButton_Obj();	
	}
	
//**************************************************************************
	#region tween play function

	#region AlphaPanel
	public void Display()
	{
		// Display and Open behave identically: both only activate the object.
		gameObject.SetActive(true);
	}
	
	public void Disappear()
	{
		// Destroy removes the whole GameObject after the current frame, so this component and its
		// references are gone; use Close and Open to hide and reshow instead.
		GameObject.Destroy(gameObject);
	}	

	public void Open()
	{
		gameObject.SetActive(true);	
	}
	
	public void Close()
	{
		gameObject.SetActive(false);		
	}
	#endregion AlphaPanel

	#endregion tween play function	
//**************************************************************************
}
