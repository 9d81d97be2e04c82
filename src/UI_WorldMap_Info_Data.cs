/*
 * Forwards card, trophy, item-list, label and page calls unchanged to the UI_WorldMap_Info_Update
 * in Update, and runs showing and hiding itself with an alpha-panel tween and a scale tween.
 * Opening activates the object, has Update reset its UI, then plays both tweens forward. Closing
 * resets the same way and plays both in reverse, passing this object and the DestroySelf name to
 * the alpha tween. Tween lengths are copied from UI_Manager when the component is created. Update,
 * Tween_Panel and Tween_Scale must be assigned before showing or hiding.
 */
using UnityEngine;
using inch.dramevo;

public class UI_WorldMap_Info_Data : MonoBehaviour 
{
	#region UpdateInstance
	public UI_WorldMap_Info_Update Update;
	public Camera Cam;

	public UITween_AlphaPanel Tween_Panel;
	
	public UITween_Scale Tween_Scale;	
	#endregion UpdateInstance
	
//**************************************************************************
	#region Tween var

		#region Tween Duration Time
		private float tween_AlphaPanel_Display_duration = UI_Manager. tween_AlphaPanel_Display_duration;
		/// <summary>
		/// These floats copy UI_Manager's duration values once, at field initialization when the
		/// component is created. Changing the UI_Manager values later does not affect a panel that
		/// already exists.
		/// </summary>
		private float tween_AlphaPanel_Disappear_duration = UI_Manager.tween_AlphaPanel_Disappear_duration;	
		
		private float tween_Scale_Display_duration = UI_Manager.tween_Scale_Display_duration;
		private float tween_Scale_Disappear_duration = UI_Manager.tween_Scale_Disappear_duration;	
		#endregion Tween Duration Time
	#endregion Tween var

	#region General Function
	/// <summary>
	/// The int is stored as the camera's float depth; a higher depth renders over a lower one.
	/// </summary>
	public void SetCameraDepth(int Depth)
	{
		this.Cam.depth = Depth;	
	}
	#endregion General Function
	
//**************************************************************************
	#region UpdateFunction
	
	public void SetButton_Close(GameObject fun_target, string fun_name, int fun_par)
	{
		this.Update.SetButton_Close(fun_target, fun_name, fun_par);	
	}	

	public void SetButton_Close_Active(bool active)
	{
		this.Update.SetButton_Close_Active(active);		
	}
//**************************************************************************

	public void Set_Instance_Number(int number)
	{
		this.Update.Set_Instance_Number(number);		
	}
	
//**************************************************************************
	public void Normal_Pass(bool Pass)
	{
		this.Update.Normal_Pass(Pass);			
	}

	/// <summary>
	/// This overload takes an int where the other takes a bool, and each forwards to the matching
	/// overload on Update.
	/// </summary>
	public void Normal_Pass(int Pass)
	{
		this.Update.Normal_Pass(Pass);
	}
	
	public void SetLabel(int TitleID, int DescID, int Elite_TitleID, int Elite_DescID)
	{
		this.Update.SetLabel(TitleID, DescID, Elite_TitleID, Elite_DescID);	
	}

	/// <summary>
	/// index selects the normal card slot and is passed as is; no bounds check happens here.
	/// </summary>
	public void Set_Nomarl_Card(int index, int PicID, bool Lock, bool Pass)
	{	
		this.Update.Set_Nomarl_Card(index, PicID, Lock, Pass);
	}
	
	public UI_WorldMap_Info_CardSub Get_Normal_Card_Object(int index)
	{
		return this.Update.Get_Normal_Card_Object(index);	
	}
	
	public void Set_Nomarl_Trophie_F(int index, bool HaveGet, UI_Struct_ComplexItem[] Item)
	{
		this.Update.Set_Nomarl_Trophie_F(index, HaveGet, Item);			
	}

	public void Set_Nomarl_Trophie_Ramdon(int index, UI_Struct_ComplexItem[] Item)
	{
		this.Update.Set_Nomarl_Trophie_Ramdon(index, Item);			
	}	
	
	public void Set_Nomarl_card_EnterButton(int index, GameObject fun_target, string fun_name, int fun_par)
	{
		this.Update.Set_Nomarl_card_EnterButton(index, fun_target, fun_name, fun_par);			
	}

	public void Set_Normal_Card_ChangeCardEventHandler(int index, GameObject fun_target, string fun_name, int fun_par)
	{
		this.Update.Set_Normal_Card_ChangeCardEventHandler(index, fun_target, fun_name, fun_par);
	}
//**************************************************************************

	public void Set_Elite_Card(int index, int PicID, bool Lock, bool Pass)
	{
		this.Update.Set_Elite_Card(index, PicID, Lock, Pass);			
	}

	public GameObject Get_Instance_Card_Obj(int index, bool isNormal)
	{
		return this.Update.Get_Instance_Card_Obj(index, isNormal);	
	}
	
	public UnityEngine.Camera Get_Instance_Cam()
	{
		return this.Update.Get_Instance_Cam();		
	}
	
	public GameObject Get_Hard_Instance_Button_Obj()
	{
		return this.Update.Get_Hard_Instance_Button_Obj();	
	}
	
	/// <summary>
	/// Unlike the normal-card version, the argument here is an object, so any value, boxed if it is
	/// a value type, is forwarded.
	/// </summary>
	public void Set_Elite_card_EnterButton(int index, GameObject fun_target, string fun_name, object fun_par)
	{
		this.Update.Set_Elite_card_EnterButton( index, fun_target, fun_name, fun_par);
	}
	
	public void Set_Elite_card_PassTime(int index, int NowTime, int FullTime)
	{
		this.Update.Set_Elite_card_PassTime(index, NowTime, FullTime);					
	}
	
	public void Set_Elite_Trophie_F(int index, bool HaveGet, UI_Struct_ComplexItem[] Item)
	{
		this.Update.Set_Elite_Trophie_F(index, HaveGet, Item);			
	}
	
	/// <summary>
	/// Button_index picks a button within card index, and the item type, target, method name and
	/// argument are forwarded as given.
	/// </summary>
	public void Set_Elite_Trophie_Ramdon(int index, int Button_index, RewardContentType Item_type, GameObject fun_target, string fun_name, object fun_par)
	{
		this.Update.Set_Elite_Trophie_Ramdon(index, Button_index, Item_type, fun_target, fun_name, fun_par);		
	}
	
	public void Set_Elite_Trophie_Ramdon_HaveTrophie(int index, int Button_index, bool HaveTrophie)
	{
		this.Update.Set_Elite_Trophie_Ramdon_HaveTrophie(index, Button_index, HaveTrophie);		
	}
		
//**************************************************************************

	public void Show_ItemList(int index, int Button_index)
	{
		//index card 或 1 2 3
		this.Update.Show_ItemList(index, Button_index);	
	}
	
	public void Hide_ItemList()
	{
		this.Update.Hide_ItemList();			
	}

	public void Set_ItemList_Item(UI_Struct_ComplexItem[] Item)
	{
		this.Update.Set_ItemList_Item(Item);		
	}
	
//**************************************************************************
	public void SetButton_Next(GameObject fun_target, string fun_name, int fun_par)
	{
		this.Update.SetButton_Next(fun_target, fun_name, fun_par);			
	}

	public void SetButton_Back(GameObject fun_target, string fun_name, int fun_par)
	{
		this.Update.SetButton_Back(fun_target, fun_name, fun_par);				
	}
	
	/// <summary>
	/// The page switch happens entirely inside Update; this class plays no tween for it.
	/// </summary>
	public void UI_MoveTo_Elitepage()
	{
		this.Update.UI_MoveTo_Elitepage();		
	}
	
	public void UI_MoveTo_Normpage()
	{
		this.Update.UI_MoveTo_Normpage();	
	}
//**************************************************************************
	#endregion UpdateFunction

//**************************************************************************
	#region tween play function

	#region AlphaPanel(play all UI tween)
	public void Display()
	{
		// The object is activated first, so the tweens start on an active object.
		gameObject.SetActive(true);
		PlayDisplay();
	}
 	
	public void Disappear()
	{
		// The object is destroyed at once with no fade, unlike Close, which animates and then only
		// deactivates it.
		Destroy(gameObject); 	
	}

	public void Open()
	{
		gameObject.SetActive(true);
		PlayDisplay();
	}

	public void Close()
	{
		// The object is not deactivated here; it stays active while the disappear tweens run.
		PlayDisappear();
	}

	public void PlayDisplay()
	{
		// UI_Reset runs before each tween start, so Update's state is reset both when showing and
		// when hiding.
		Update.UI_Reset();
		this.Tween_Panel.Play(true, true, this.tween_AlphaPanel_Display_duration, 0f, null, null);
		this.Tween_Scale.Play(true, true, this.tween_Scale_Display_duration, 0f, null, null);
	}

	public void PlayDisappear()
	{
		Update.UI_Reset();
		// The false, false flags mirror the true, true of PlayDisplay, and the disappear durations
		// are used. Only the alpha tween gets a target and method name, this object and
		// DestroySelf; the scale tween gets null for both.
		this.Tween_Panel.Play(false, false, this.tween_AlphaPanel_Disappear_duration, 0f, this.gameObject, "DestroySelf");
		this.Tween_Scale.Play(false, false, this.tween_Scale_Disappear_duration, 0f, null, null);
	}
	
	public void DestroySelf()
	{
		// The object is only deactivated, so it and its state survive and Open or Display can show
		// it again.
		gameObject.SetActive(false);
	}
	#endregion AlphaPanel
	#endregion tween play function	

}
