using UnityEngine;

/// <summary>
/// Every per-skill array holds three slots, and every index argument must be between 0 and 2.
/// </summary>
public class UI_Hero_ExclusiveEquip : MonoBehaviour {

	/// <summary>
	/// 相機
	/// </summary>
	public Camera Cam;
	
	/// <summary>
	/// 專屬裝備 exclusiveEquipPage
	/// </summary>
	public GameObject ExclusiveEquipPage;
	
	/// <summary>
	/// 專屬裝備 Lable名稱
	/// </summary>
	public UILabel LabelName;
	
	/// <summary>
	/// 專屬裝備 Lable詳細說明
	/// </summary>
	public UILabel LabelDesc;
	
	/// <summary>
	/// 專屬裝備 圖示
	/// </summary>
	public UISprite ExEquipIcon;
	
	/// <summary>
	/// 專屬裝備 解鎖技能名稱 unlockSkills_name
	/// </summary>
	public UILabel[] UnlockSkillsName = new UILabel[3] ;

	/// <summary>
	/// 專屬裝備  未解鎖技能名稱 lockSkills_name  
	/// </summary>
	public UILabel[] LockSkillsName = new UILabel[3] ;
	
	/// <summary>
	/// 專屬裝備 技能等級 skillLv
	/// </summary>
	public UILabel[] SkillLvs = new UILabel[3] ; 
	
	/// <summary>
	/// 專屬裝備 解鎖技能說明 unlockSkill_desc
	/// </summary>
	public UILabel[] UnlockSkillDescs = new UILabel[3] ; 
	
	/// <summary>
	/// 專屬裝備 未解鎖技能說明 lockSkill_desc
	/// </summary>
	public UILabel[] LockSkillDescs = new UILabel[3] ; 
	
	/// <summary>
	/// 專屬裝備 解鎖技能   unlockSkill
	/// </summary>
	public GameObject[] UnlockObjs = new GameObject[3] ;
	
	/// <summary>
	/// 專屬裝備 未解鎖技能  lockSkill
	/// </summary>
	public GameObject[] LockObjs = new GameObject[3] ; 
	
	/// <summary>
	/// 專屬裝備 - 技能 按鈕列表 skillbtns
	/// </summary>
	public GameObject[] SkillBtns = new GameObject[3] ;
	
	/// <summary>
	/// 專屬裝備 - 技能升級按鈕列表
	/// </summary>
	public UIButtonMessage_Plus[] SkillLvupBtns = new UIButtonMessage_Plus[3] ;

	/// <summary>
	/// 技能升級花費
	/// </summary>
	public UILabel[] LvupCost = new UILabel[3] ;	
	
	/// <summary>
	/// 技能開通狀態
	/// </summary>
	private bool[] SkillState = new bool[3] ;
	
	/// <summary>
	/// 技能開通提示
	/// </summary>
	public UILabel[] UnlockTips = new UILabel[3] ;
	
	/// <summary>
	/// MAX Icon 等級
	/// </summary>
	public UISprite[] MaxIcon = new UISprite[3] ;
	
	
	/// <summary>
	/// 設定專屬裝備資訊
	/// </summary>
	public void SetExclusiveEquipInfo( int iconId , int nameId , int descId )
	{		
		UI_Manager mng = UI_Manager.getInstance() ;
		ExEquipIcon.spriteName = mng.Get_SpriteName(UI_Type_UIReader.Icon, iconId) ;
		LabelName.text = mng.Get_String(StringReader_Type_Enum.Item_Text,nameId) ;
		LabelDesc.text = mng.Get_String(StringReader_Type_Enum.Item_Text,descId ) ; 	
	}
		
	/// <summary>
	/// 設定專屬裝備技能開通狀態
	/// </summary>
	/// <param name="index"></param>
	/// <param name="unlock"></param>
	public void SetPassiveSkillsState( int index , bool unlock )
	{
		// The unlocked and locked objects are exclusive: exactly one of the pair is active for a
		// slot.
		UnlockObjs[index].SetActive(unlock) ;
		LockObjs[index].SetActive(!unlock) ;		
		// Cached here so SetPassiveSkillsInfo knows which set of labels to fill.
		SkillState[index] = unlock ;
	}
	
	/// <summary>
	/// 設定技能是否已經達到最大等級
	/// </summary>
	/// <param name="index"></param>
	/// <param name="maxLv"></param>
	public void SetPassiveSkillMaxLv( int index , bool maxLv )
	{
		MaxIcon[index].gameObject.SetActive(maxLv) ;
	}		
	
	
	/// <summary>
	/// 設定專屬裝備被動技能內容訊息
	/// </summary>
	public void SetPassiveSkillsInfo( int index , string name , int lv , string desc , int unlockLv) 
	{
		// Reads the state stored by SetPassiveSkillsState, so that call must come first for the
		// same index; until then every slot counts as locked and the text goes to the locked
		// labels.
		if( SkillState[index] )//unlocked
		{
			UnlockSkillsName[index].text = name ;
			UnlockSkillDescs[index].text = desc ;
			// The level is put into the format string from the UI text table, so that string must
			// hold a {0} slot.
			SkillLvs[index].text = string.Format(UI_Manager.getInstance().Get_String(StringReader_Type_Enum.UserInterface,3715) ,lv) ;
		}
		else //locked
		{
			LockSkillsName[index].text = name ;
			LockSkillDescs[index].text = desc ;	
			UI_Manager mng = UI_Manager.getInstance();
			// not unlocked
			UnlockTips[index].text = string.Format(mng.Get_String(StringReader_Type_Enum.UserInterface,353),unlockLv) ;
		}
	}
		
	
	/// <summary>
	/// 設定專屬裝備被動技能升級按鈕
	/// </summary>
	public void SetPassiveSkillButtons( int index ,bool show , int cost , bool enough , GameObject funcTarget , string funcName , object funcPara )
	{
		SkillBtns[index].SetActive(show) ;
		// When hidden, the cost label and button callback are left as they were and only refreshed
		// on the next call with show set to true.
		if(show) 
		{
			LvupCost[index].text = cost.ToString() ;
			// White when the player can afford the upgrade, red when not.
			if(enough) LvupCost[index].color = new Color(1f,1f,1f) ;
			else LvupCost[index].color = new Color(1f,0f,0f) ;	
			UI_Manager.SetButtonFunction(SkillLvupBtns[index] , funcTarget , funcName , funcPara ) ;				
		}
	}
	
	/// <summary>
	/// 顯示英雄專屬裝備或不顯示 : true顯示/ false不顯示 
	/// </summary>
	public void SetHeroExclusiveEquipUIDisplay( bool display ) 
	{
		ExclusiveEquipPage.SetActive(display) ;
	}
		
	/// <summary>
	/// 專屬裝備技能升級按鈕
	/// </summary>
	/// <returns></returns>
	public GameObject GetHeroExclusiveEquipSkillUpgradeBtn_Obj(int index )
	{
		return SkillLvupBtns[index].gameObject ;
	}
	
	/// <summary>
	/// 顯示專屬裝備升級演出
	/// </summary>
	public void ShowExEquipSkillLvupEfx(int index)
	{
		// An index of -1 means no skill leveled up and no effect is shown; any other value must be
		// 0 to 2.
		if(index==-1) return ;
		
		Vector3 worldPos = UnlockObjs[index].transform.position ;		
		// The effect manager takes screen coordinates, so the unlocked skill object's world
		// position is projected through Cam first.
		Vector3 screenPos = Cam.WorldToScreenPoint(worldPos); 
		UIEfxManager.getInstance().ShowExEquipSkillLvupEfx(screenPos );
	}	
	
	
}
