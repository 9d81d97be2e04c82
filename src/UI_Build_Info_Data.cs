/*
 * Drives a Unity building-info panel that forwards nearly every setter to one of two child views:
 * Update for the main info page and Update_Denfend for the defence page. Change_to_DenfendType and
 * Change_to_MainType switch which of the two is open, and PlayDisplay always starts on the main
 * page. Showing activates the object and plays alpha and scale tweens. Hiding plays reverse
 * tweens, handing the alpha tween this object and the name DestroySelf. Close plays a sound and
 * destroys the object outright.
 */
using UnityEngine;

public class UI_Build_Info_Data : UI_Base_Data
{

	public  UI_Build_Info_Update Update;
	public UI_Build_Info_Update_Defence Update_Denfend;
	public Camera Cam;
	public UITween_AlphaPanel Tween_Panel;
	public UITween_Scale Tween_Scale;
	/// <summary>
	/// These initializers read the UI_Manager values once, when the component is created, so later
	/// changes there do not reach an existing panel.
	/// </summary>
	float tween_AlphaPanel_Display_duration = UI_Manager.tween_AlphaPanel_Display_duration;
	float tween_AlphaPanel_Disappear_duration = UI_Manager.tween_AlphaPanel_Disappear_duration;
	float tween_Scale_Display_duration = UI_Manager.tween_Scale_Display_duration;
	float tween_Scale_Disappear_duration = UI_Manager.tween_Scale_Disappear_duration;

	public void SetCameraDepth( int Depth )
	{
		Cam.depth = Depth;
	}

	/// <summary>
	/// The target object, method name and int argument all go to the main view; Initialize passes
	/// this object, "CloseSelf" and 0.
	/// </summary>
	public void SetButton_Close( GameObject fun_target, string fun_name , int fun_par )
	{
		Update.SetButton_Close( fun_target, fun_name , fun_par );
	}

	public void SetUIto_Info()
	{
		Update.SetUIto_Info();
	}
	public void SetInfo_Buildname( int build_id , int level)
	{
		Update.SetInfo_Buildname(build_id , level );
	}
	public void SetCastleModle( int ModelId )
	{
		Update.SetCastleModle( ModelId );
	}
	public void SetInfo_BuildisMaxLevel()
	{
		Update.SetInfo_BuildisMaxLevel();
	}
	


	public void SetInfo_Denfence_Level( int level )
	{
		Update.SetInfo_Denfence_Level( level );
	}
	
	public void SetInfo_DenfenceisMaxLevel()
	{
		Update.SetInfo_DenfenceisMaxLevel();
	}
	public void SetInfo_presentation( int level )
	{
		Update.SetInfo_presentation( level );
	}

	public void SetMain_Info_Text( string Info_Text )
	{
		Update.SetMain_Info_Text( Info_Text );
	}
	//*************************
	//清單資訊方格
	public void Barlistshow( int bar_number )
	{
		Update.Barlistshow(bar_number );
	}
	public void SetBarList_Head( int index , string head_name )
	{
		Update.SetBarList_Head( index , head_name );
	}
	
	public void SetBarList_Label( int index , string info )
	{
		Update.SetBarList_Label( index , info );
	}


	public void SetNumberList_Number( int index , int now_value , int Max_value )
	{
		Update.SetNumberList_Number( index , now_value , Max_value );
	}
	
	public void SetNumberList_Number_UP( int index , int now_value , int up_value , int Max_value )
	{
		Update.SetNumberList_Number_UP( index , now_value , up_value , Max_value );
	}
	
	public void SetCastleIsMaxLevel( bool Max )
	{
		Update.SetCastleIsMaxLevel( Max );
	}

	public void SetBulidingList_Create( int Index , int buildType , int Level , bool New_Building )
	{
		Update.SetBulidingList_Create(Index , buildType ,Level , New_Building );
	}

	/// <summary>
	/// The main view is set to its main page and then closed, and only then is the defence view
	/// opened.
	/// </summary>
	public void Change_to_DenfendType()
	{
		Update.Open_MainPage();
		Update.Close_Page();
		Update_Denfend.Open_Page();
	}
	
	/// <summary>
	/// Reverse of Change_to_DenfendType: the main view is opened on its main page and the defence
	/// view is closed.
	/// </summary>
	public void Change_to_MainType()
	{
		Update.Open_MainPage();
		Update.Open_Page();
		Update_Denfend.Close_Page();
	}


	public void Set_Outarea_Lock( bool Lock )
	{
		Update_Denfend.Set_Outarea_Lock( Lock );
	}
	public void Set_OutSide_unLock_Level( int UnLock )
	{
		Update_Denfend.Set_OutSide_unLock_Level( UnLock );
	}

	public void Set_Mainarea_Info_pop( int Pop , int Popadd )
	{
		Update_Denfend.Set_Mainarea_Info_pop( Pop , Popadd );
	}
	public void Set_Mainarea_Info_Buildpop( int Pop , int Popadd )
	{
		Update_Denfend.Set_Mainarea_Info_Buildpop( Pop , Popadd );
	}
	public void Set_Mainarea_Info_Area(  int Area , int Area_add )
	{
		Update_Denfend.Set_Mainarea_Info_Area( Area ,Area_add );
	}
	
	public void Set_Outarea_Info_pop( int Pop , int Popadd )
	{
		Update_Denfend.Set_Outarea_Info_pop( Pop , Popadd );
	}
	public void Set_Outarea_Info_Buildpop( int Pop , int Popadd )
	{
		Update_Denfend.Set_Outarea_Info_Buildpop( Pop , Popadd );
	}
	public void Set_Outarea_Info_Area(  int Area , int Area_add )
	{
		Update_Denfend.Set_Outarea_Info_Area( Area ,Area_add );
	}

	public void Display( )
	{
		// The object is activated before PlayDisplay, so the tweens and view calls run on an
		// active object.
		gameObject.SetActive( true );
		PlayDisplay();
	}
	
	public void Disappear( )
	{
		PlayDisappear();
	}
	
	
	public void Open()
	{
		gameObject.SetActive( true );
	}
	
	public void Close()
	{
		UI_Manager.getInstance().UI_Play_Sound( UI_Type_Sound.UI_Close);
		// Unlike Disappear, this destroys the object instead of deactivating it.
		Object.Destroy( gameObject );
	}
	
	public void PlayDisplay()
	{
		UI_Manager.getInstance().UI_Play_Sound( UI_Type_Sound.UI_Open);
		Tween_Panel.Play( true ,true, tween_AlphaPanel_Display_duration, 0f,
		                 null, null);
		
		Tween_Scale.Play( true ,true, tween_Scale_Display_duration, 0f,
		                 null, null );
		// The main view is restarted, then its page and main page are opened and the defence page
		// is closed, so each display starts on the main page.
		Update.restart();
		Update.Open_Page();
		Update.Open_MainPage();
		Update_Denfend.Close_Page();
	}
	
	public void PlayDisappear()
	{
		UI_Manager.getInstance().UI_Play_Sound( UI_Type_Sound.UI_Close);
		Tween_Panel.Play( false ,false, tween_AlphaPanel_Disappear_duration, 0f,
		                 gameObject, "DestroySelf");
		
		Tween_Scale.Play( false ,false, tween_Scale_Disappear_duration, 0f,
		                 null, null );

		// destorylist runs at once, while the fade-out tweens are still playing.
		Update.destorylist();
	}
	
	public void DestroySelf()
	{
		// Only deactivates the object, so Display or Open can show the same panel again.
		gameObject.SetActive(false);
	}
	
	
	public override void Initialize ()
	{
		SetButton_Close( gameObject , "CloseSelf" , 0 );
	}
	
	/// <summary>
	/// Base-class show and hide hooks map to the animated Display and Disappear paths, not to Open
	/// and Close.
	/// </summary>
	protected override void ShowImp()
	{
		Display();
	}
	
	protected override void HideImp()
	{
		Disappear();
	}
	
}
