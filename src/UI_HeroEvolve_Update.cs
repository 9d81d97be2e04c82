//
// UI_HeroEvolve_Update.cs
//

using UnityEngine;
using System;
using inch.dramevo;


public class UI_Heroevolve_Update : MonoBehaviour
{
	public UIButtonMessage_Plus	Button_esc;							//關閉按鈕
	public UILabel						Dmg_add;							//加攻說明
	public UILabel						Hp_add;								//加血說明
	public UILabel						Def_add;							//加盾說明
	public UILabel						Enh_add;							//加強說明
    public UIButtonMessage_Plus Button_Help;
    public UILabel Title;
    public UISprite Eq_icon;
	public UILabel						Eq_Label;

	public UILabel						Leader_Label;						//統御力

	public UISprite						Nd_Eq_Icon;							//條件icon level
	public UILabel						Nd_Eq_Level;						//物品名、最低等級名

	public UIButtonMessage_Plus	EQ_Click_Button;					//到裝備頁面方便材料用

	public UISprite						Nd_Hero_Icon;						//英雄icon
	public UILabel						Nd_Hero_Level;						//英雄等級

	public UILabel						ClassInfoB;							//教職類型
	public UILabel						ClassInfoA;							//教職類型

	public UILabel						Time_Label;							//時間

	public UIButtonMessage_Plus	Up_Button;							//升級按鈕
	public UILabel						Up_Button_Cost;						//升級花費

	public GameObject					Model_Info;	


	#region Model
	
	public GameObject Model_A_Obj; 
	public Animation Anime_A; 
	public AnimController animCtlr_A;
	
	public GameObject Model_B_Obj; 
	public Animation Anime_B; 
	public AnimController animCtlr_B;
	#endregion

    private void Awake()
    {
        // Binds the help button to ShowHelp by method name, so renaming ShowHelp silently breaks
        // this binding.
        UI_Manager.SetButtonFunction(Button_Help, gameObject, "ShowHelp", 0);
    }
    private void ShowHelp()
    {
        // Creates the help panel, shows it, loads the hero help content into it, then sets its
        // camera; each call works on the same created object.
        GameObject go = UI_Manager.getInstance().Create_Help();
        UI_Help_Manager.Display(go);

        UI_Help_Manager.LoadHelp(go, UI_Type_Help.Hero);
        UI_Help_Manager.SetCam(go, -3240);
    }
	public void SetButton_Close( GameObject fun_target , string fun_name , int fun_par )
	{
		// Clicks on the close button call fun_name on fun_target with fun_par, so the owner of
		// this panel decides what closing does.
		UI_Manager.SetButtonFunction( Button_esc , fun_target , fun_name , fun_par );
	}

	public void SetButton_Advanced( GameObject fun_target , string fun_name , int fun_par )
	{
		// Like the close button, the advance button only forwards clicks; this panel never
		// performs the advancement itself.
		UI_Manager.SetButtonFunction( Up_Button ,fun_target , fun_name , fun_par );
	}



	//設置英雄 教職 顯示內容
	public void SetHero_NowAdvanced_Class(int Class)
	{
		// Each case shows two consecutive string entries, with B one entry below A. For example,
		// Class 2 puts entry 6216 in ClassInfoB and 6217 in ClassInfoA. Any value outside 1 to 3
		// leaves both labels with their previous text.
		switch (Class) {
		case 1:
			ClassInfoB.text = UI_Manager.getInstance().Get_String(StringReader_Type_Enum.UserInterface,6215);
			ClassInfoA.text = UI_Manager.getInstance().Get_String(StringReader_Type_Enum.UserInterface,6216);
			break;
		case 2:
			ClassInfoB.text = UI_Manager.getInstance().Get_String(StringReader_Type_Enum.UserInterface,6216);
			ClassInfoA.text = UI_Manager.getInstance().Get_String(StringReader_Type_Enum.UserInterface,6217);
			break;
		case 3:
			ClassInfoB.text = UI_Manager.getInstance().Get_String(StringReader_Type_Enum.UserInterface,6217);
			ClassInfoA.text = UI_Manager.getInstance().Get_String(StringReader_Type_Enum.UserInterface,6218);
			break;
		}
	}
	//設置英雄 升級按鈕 花費 
	public void SetButton_Advanced_Cost( int Cost , bool Enough )
	{
		//設置投入金額
		Up_Button_Cost.text = Cost.ToString();
		
		//色號:餘額夠/不夠
		if( Enough )
			Up_Button_Cost.color = Color.white;
		else 
			Up_Button_Cost.color = Color.red;
	}
	
	//設置英雄 升級按鈕 鎖
	public void SetHero_CanAdvanced( bool CanAdvanced )
	{
		// Both branches change the tint and the collider together, so a disabled button looks grey
		// and also cannot receive clicks.
		if( CanAdvanced )
		{
			UI_Manager.SetButtonColorState(Up_Button.GetComponent<UIButton>(),UI_Type_ButtonState.Enabled);
			
			// Turning the collider back on is what makes the button clickable again after a
			// Disabled state.
			Up_Button.collider.enabled = true ;
		}
		else 
		{
			UI_Manager.SetButtonColorState(Up_Button.GetComponent<UIButton>(),UI_Type_ButtonState.Disabled);
			
			Up_Button.collider.enabled = false ;
		}
	}
	
	//設置條件滿足顯示
	public void Set_Condition_Equipment( int Icon_ID ,int Name_ID , bool Meet  )
	{
		//圖片
		Nd_Eq_Icon.spriteName = UI_Manager.getInstance().Get_SpriteName( UI_Type_UIReader.Icon , Icon_ID );
		
		//名字
		Nd_Eq_Level.text = UI_Manager.getInstance().Get_String(StringReader_Type_Enum.Item_Text,Name_ID) ;
		
		//色號:條件滿足/不滿足
		if( Meet )
			Nd_Eq_Level.color = Color.white;
		else 
			Nd_Eq_Level.color = Color.red;
	}
	
	//設置鍵綁定
	public void Set_EQ_Click_Button( GameObject fun_target , string fun_name , System.Object fun_par )
	{
		// The parameter is a System.Object rather than an int, so the caller can pass any payload
		// to the equipment page handler.
		UI_Manager.SetButtonFunction( EQ_Click_Button , fun_target , fun_name , fun_par );
	}
	
	//設置條件滿足顯示
	public void Set_Condition_Hero( int Icon_ID , int Level , bool Meet  )
	{
		//圖片
		Nd_Hero_Icon.spriteName = UI_Manager.getInstance().Get_SpriteName_WithSuffix( UI_Type_UIReader.Head , Icon_ID , UI_Type_SuffixType.Little );
		
		//等級
		Nd_Hero_Level.text = Level.ToString() ;
		
		//色號:條件滿足/不滿足
		if( Meet )
			Nd_Hero_Level.color = Color.white;
		else 
			Nd_Hero_Level.color = Color.red;
	}
	
	//設置激髮增加分量
	public void Set_State_Up( UI_Hero_Advanced_State StateUp )
	{
		//分量:攻擊
		Dmg_add.text = UI_Manager.getInstance().Get_String(StringReader_Type_Enum.UserInterface,6201) 
			+ StateUp.m_Atk.ToString() + "[33FF00] + " + StateUp.m_AtkUp.ToString() + "[-]" ;
		
		//分量:生命
		Hp_add.text = UI_Manager.getInstance().Get_String(StringReader_Type_Enum.UserInterface,6202) 
			+ StateUp.m_Hp.ToString() + "[33FF00] + " + StateUp.m_HpUp.ToString() + "[-]" ;
		
		//分量:防禦
		Def_add.text = UI_Manager.getInstance().Get_String(StringReader_Type_Enum.UserInterface,6203) 
			+ StateUp.m_Def.ToString() + "[33FF00] + " + StateUp.m_DefUp.ToString() + "[-]" ;
		
		//功能:精通
		Enh_add.text = UI_Manager.getInstance().Get_String(StringReader_Type_Enum.UserInterface,6213) 
			+ StateUp.m_Enhance.ToString() + "[33FF00] + " + StateUp.m_EnhanceUp.ToString() + "[-]" ;	

		
		//設置部位方便鍵能找到 複寫讓玩家知道裝備部位
		switch( StateUp.m_EqType )
		{
		// Each slot pairs its own interface icon with string 402 formatted around that slot's
		// name. An m_EqType not listed here leaves Eq_icon and Eq_Label showing the previous
		// hero's slot.
		case EquipTypeEnum.ET_SWORD :
			Eq_icon.spriteName = UI_Manager.getInstance().Get_SpriteName( UI_Type_UIReader.Interface , 8017 );
			Eq_Label.text = string.Format(UI_Manager.getInstance().Get_String(StringReader_Type_Enum.UserInterface,402),UI_Manager.getInstance().Get_String(StringReader_Type_Enum.UserInterface,41) );
			break;
		case EquipTypeEnum.ET_ARMOR :
			Eq_icon.spriteName = UI_Manager.getInstance().Get_SpriteName( UI_Type_UIReader.Interface , 8018 );
			Eq_Label.text = string.Format(UI_Manager.getInstance().Get_String(StringReader_Type_Enum.UserInterface,402),UI_Manager.getInstance().Get_String(StringReader_Type_Enum.UserInterface,42) );
			break;
		case EquipTypeEnum.ET_SHIELD :
			Eq_icon.spriteName = UI_Manager.getInstance().Get_SpriteName( UI_Type_UIReader.Interface , 8019 );
			Eq_Label.text = string.Format(UI_Manager.getInstance().Get_String(StringReader_Type_Enum.UserInterface,402),UI_Manager.getInstance().Get_String(StringReader_Type_Enum.UserInterface,43) );
			break;
		case EquipTypeEnum.ET_HORN :
			Eq_icon.spriteName = UI_Manager.getInstance().Get_SpriteName( UI_Type_UIReader.Interface , 8020 );
			Eq_Label.text = string.Format(UI_Manager.getInstance().Get_String(StringReader_Type_Enum.UserInterface,402),UI_Manager.getInstance().Get_String(StringReader_Type_Enum.UserInterface,44) );
			break;
		case EquipTypeEnum.ET_BADGE :
			Eq_icon.spriteName = UI_Manager.getInstance().Get_SpriteName( UI_Type_UIReader.Interface , 8021 );
			Eq_Label.text = string.Format(UI_Manager.getInstance().Get_String(StringReader_Type_Enum.UserInterface,402),UI_Manager.getInstance().Get_String(StringReader_Type_Enum.UserInterface,45) );
			break;	
		}
		
		//設置增長統御力
		Leader_Label.text = string.Format(UI_Manager.getInstance().Get_String(StringReader_Type_Enum.UserInterface,403), StateUp.m_LeaderShipMaxLevel.ToString()) ;
		
		//消耗時間
		Time_Label.text = StateUp.m_CostTime;
		
		
	}


	/// <summary>
	/// Model A is the form before evolving and goes on the left (x = -350); model B is the form
	/// after and goes on the right (x = 350). Both share the same rotation, scale and parent. A
	/// model whose info is missing is skipped, and its field keeps whatever object it held before.
	/// </summary>
	public void Set_Model(int ModelId_Before, int ModelId_after)
	{
		// Model A

		ModelBaseInfo info = DataReaderClassEx<ModelBaseInfo, ModelBaseInfo_Reader>.getInstance().getInfo(ModelId_Before);
		if( info != null )
		{
			string modelName = info.prefabName.GetValue();
			Model_A_Obj =UI_Manager.Set_UI_3DModel("Unit/Heroes/" + modelName, Model_Info.transform , new Vector3(-350, -120, 250) , Quaternion.Euler(16,159,354), new Vector3(82f, 82f, 82f)); 
			// The controller is searched for under the model's Animation component, so a model
			// without one leaves the controller null and that model's Update calls are skipped.
			Anime_A = Model_A_Obj.animation ;  
			animCtlr_A = Anime_A.GetComponentInChildren<AnimController>();
			// Starts the idle loop once. Update then advances it every frame, because the
			// controller is driven by hand rather than by Unity.
			if(animCtlr_A != null) animCtlr_A.PlayFixedIdle(0);
		}

		// Model B
		info = DataReaderClassEx<ModelBaseInfo, ModelBaseInfo_Reader>.getInstance().getInfo(ModelId_after);
		if( info != null )
		{
			string modelName = info.prefabName.GetValue();
			Model_B_Obj =UI_Manager.Set_UI_3DModel("Unit/Heroes/" + modelName, Model_Info.transform , new Vector3(350, -120, 250) , Quaternion.Euler(16,159,354), new Vector3(82f, 82f, 82f)); 
			Anime_B = Model_B_Obj.animation ;  
			animCtlr_B = Anime_B.GetComponentInChildren<AnimController>();
			if(animCtlr_B != null) animCtlr_B.PlayFixedIdle(0);
		}
	}

	public void DestroyModel()
	{
		// Called by the owner when the panel closes, so the models built by Set_Model do not stay
		// under Model_Info.
		Destroy(Model_A_Obj);
		Destroy(Model_B_Obj);
	}

	public void Update()
	{
		// Returning early here also skips model B, so B animates only while A's controller exists
		// too.
		if( animCtlr_A == null ) return;
		// Passes the frame time so the idle animation plays at the same speed whatever the frame
		// rate.
		animCtlr_A.UpdateAnim( Time.deltaTime );

		if( animCtlr_B == null ) return;
		animCtlr_B.UpdateAnim( Time.deltaTime );
	}
}
