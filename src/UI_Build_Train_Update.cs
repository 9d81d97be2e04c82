/*
 * Drives the upgrade panel of a training building, which shows a unit's current and next stats,
 * its skill, and fragment counts. The owner calls the setters with ready values: SetTitle picks
 * the title text and the help page from the building type, the info setters fill labels and
 * sprites, and SetUnitLvMax and SetSkillLvMax switch between the upgrade layout and the max-level
 * layout. Button clicks are routed to handlers the caller names through
 * UI_Manager.SetButtonFunction, except the help button, which SetTitle points back at this
 * object's private ShowHelp methods.
 */
using UnityEngine;

public class UI_Build_Train_Update : MonoBehaviour {
	public UIButtonMessage_Plus Button_Close;
	public UIButtonMessage_Plus Button_Help;

	public UILabel Title;
	public UISprite Sprite_UnitIcon;
	public UILabel Label_UnitName;
	public UILabel Label_UnitLvCur;
	public UILabel Label_UnitHpCur;
	public UILabel Label_UnitAtkCur;
	public UILabel Label_UnitDefCur;
	public UILabel Label_UnitMagCur;
	public UILabel Label_UnitResistCur;
	public UILabel Label_UnitLvNext;
	public UILabel Label_UnitHpNext;
	public UILabel Label_UnitAtkNext;
	public UILabel Label_UnitDefNext;
	public UILabel Label_UnitMagNext;
	public UILabel Label_UnitResistNext;

	public UIButtonMessage_Plus Button_UpgradeUnit;

	public UISprite Sprite_UnitIconSM;
	public UILabel Label_UnitIconCount;
	public UILabel Label_SkillName;
	public UILabel Label_SkillLvCur;
	public UILabel Label_SkillLvNext;
	public UISprite Sprite_SkillIcon;

	public UILabel Label_SkillDesc;

	public UIButtonMessage_Plus Button_UpgradeSkill;
	public UISprite Sprite_SkillIconSM;
	public UILabel Label_SkillIconCount;

	public UIDraggableCamera_plus Unit_Camera;
	/// <summary>
	/// One fixed capacity of 10 sizes both the list objects and their row components, so the two
	/// arrays share the same indexes.
	/// </summary>
	private static  int    UnitListLength=10;
	GameObject[] UnitList=new GameObject[UnitListLength];
	UI_Build_Train_Update_UnitListSub[] UnitListSub=new UI_Build_Train_Update_UnitListSub[UnitListLength];

	public UIDragCamera_plus    MoveDrag;



	public GameObject GameObject_Arrow;
	public GameObject GameObject_NextNum;
	public GameObject GameObject_UpgradeUnit;
	public UISprite BackGround_Name;
	public GameObject GameObject_NameArrow;
	public GameObject GameObject_NameNextLv;
	public GameObject GameObject_UnitLvMax;

	public GameObject GameObject_UpgradeSkill;
	public UISprite BackGround_Skill;
	public GameObject GameObject_SkillArrow;
	public GameObject GameObject_SkillNextLv;
	public GameObject GameObject_SkillLvMax;

	public GameObject UnitList_Unit;

	public UIGrid UnitList_Table;

	#region SetFunction
	/// <summary>
	/// Only the attack, defence and trap technology types set a title; any other type keeps TitleID
	/// 0 and leaves the help button's handler as it was.
	/// </summary>
	public void SetTitle(BuildingDetailType_Enum buildType)
	{
		int TitleID = 0;
		if (buildType == BuildingDetailType_Enum.BuildingDType_AttackTechnology)
		{
			TitleID = 1850;

			// The handler is registered by method name on this GameObject, which is how the
			// private ShowHelpUnit gets called without a direct reference.
			UI_Manager.SetButtonFunction(Button_Help, this.gameObject, "ShowHelpUnit", 0);
		}
		else if (buildType == BuildingDetailType_Enum.BuildingDType_DefenceTechnology)
		{
			TitleID = 1851;

			UI_Manager.SetButtonFunction(Button_Help, this.gameObject, "ShowHelpDef", 0);
		}
		else if (buildType == BuildingDetailType_Enum.BuildingDType_TrapTechnology)
		{
			TitleID = 1866;

			UI_Manager.SetButtonFunction(Button_Help, this.gameObject, "ShowHelpTrap", 0);
		}
		Title.text = UI_Manager.getInstance().Get_String(StringReader_Type_Enum.UserInterface, TitleID);


		// Puts the help button half the title's width right and half its height up from the
		// title's position; a 200 by 40 title at (0, 100) places it at (100, 120).
		Button_Help.transform.localPosition = new Vector3(Title.transform.localPosition.x + Title.width/2, Title.transform.localPosition.y + Title.height/2, Title.transform.localPosition.z);
	}



	/// <summary>
	/// Creates a help window, shows it, loads the unit-training page and sets camera 0; ShowHelpDef
	/// and ShowHelpTrap follow the same steps with another page type.
	/// </summary>
	private void ShowHelpUnit()
	{
		GameObject help = UI_Manager.getInstance().Create_Help();
		UI_Help_Manager.Display(help);
		UI_Help_Manager.LoadHelp(help, UI_Type_Help.Unit_Trian);
		UI_Help_Manager.SetCam(help, 0);
	}
	private void ShowHelpDef()
	{
		GameObject help = UI_Manager.getInstance().Create_Help();
		UI_Help_Manager.Display(help);
		UI_Help_Manager.LoadHelp(help, UI_Type_Help.Defence_Up);
		UI_Help_Manager.SetCam(help, 0);
	}
	private void ShowHelpTrap()
	{
		GameObject help = UI_Manager.getInstance().Create_Help();
		UI_Help_Manager.Display(help);
		UI_Help_Manager.LoadHelp(help, UI_Type_Help.Trap_Up);
		UI_Help_Manager.SetCam(help, 0);
	}


	public void SetSpriteUnit(int unitID)
	{
		// The large portrait uses the Bust icon type, while the fragment row in
		// SetUnitFragmentInfo uses the Little type for the same unit ID.
		Sprite_UnitIcon.spriteName =UI_Manager.getInstance().Get_UnitInfo_HeadIcon_SpriteName(UI_Type_UnitIconType.Bust, unitID);
	}

	public void   SetUnitInfo( string unitName ,int curLv , int nextLv)
	{
		Label_UnitName.text = unitName;
		// UI string 1869 is put in front of both levels, so curLv 3 and nextLv 4 show as that
		// prefix followed by 3 and 4.
		string LvPreString = UI_Manager.getInstance().Get_String(StringReader_Type_Enum.UserInterface,1869);
		Label_UnitLvCur.text = string.Format("{0}{1}", LvPreString,curLv.ToString());
		Label_UnitLvNext.text = string.Format("{0}{1}", LvPreString, nextLv.ToString());
	}

	public void   SetUnitCurInfo( int hp ,int atk ,int def,int mag,int resist)
	{
		Label_UnitHpCur.text = hp.ToString();
		Label_UnitAtkCur.text = atk.ToString();
		Label_UnitDefCur.text = def.ToString();
		Label_UnitMagCur.text = mag.ToString();
		Label_UnitResistCur.text = resist.ToString();
	}

	public void   SetUnitNextInfo( int hp ,int atk ,int def,int mag,int resist)
	{
		Label_UnitHpNext.text = hp.ToString();
		Label_UnitAtkNext.text = atk.ToString();
		Label_UnitDefNext.text = def.ToString();
		Label_UnitMagNext.text = mag.ToString();
		Label_UnitResistNext.text = resist.ToString();
	}

	public void   SetSkillInfo(string skillName , int curLv , int nextLv,  string skillIntro)
	{
		Label_SkillName.text = skillName;
		string LvPreString = UI_Manager.getInstance().Get_String(StringReader_Type_Enum.UserInterface, 1869);
		Label_SkillLvCur.text = string.Format("{0}{1}", LvPreString, curLv.ToString());
		Label_SkillLvNext.text = string.Format("{0}{1}", LvPreString, nextLv.ToString());
		Label_SkillDesc.text = skillIntro;
	}

	public  void SetUnitFragmentInfo(int unitID,int curNum,int maxNum)
	{
		Sprite_UnitIconSM.spriteName =UI_Manager.getInstance().Get_UnitInfo_HeadIcon_SpriteName(UI_Type_UnitIconType.Little,unitID);
		// Shows the count as current over required, for example 5 and 10 become "5/10".
		Label_UnitIconCount.text = string.Format("{0}{1}{2}", curNum.ToString(), "/", maxNum.ToString());
	}

	public  void SetSkillFragmentInfo(int skillID,int curNum,int maxNum)
	{
		Sprite_SkillIcon.spriteName = UI_Manager.getInstance().Get_Skillinfo_SpriteName(UI_Type_UnitIconType.Little,skillID);
		// The small fragment icon copies the name just set on the large skill icon, so both show
		// the same Little-type skill sprite.
		Sprite_SkillIconSM.spriteName = Sprite_SkillIcon.spriteName; 
		Label_SkillIconCount.text = string.Format("{0}{1}{2}", curNum.ToString(), "/", maxNum.ToString());
	}


	/// <summary>
	/// At max level the name background shrinks from 392 to 268 and every next-level and upgrade
	/// element is hidden in favour of the max marker; passing false restores them.
	/// </summary>
	public void SetUnitLvMax(bool isMax)
	{
		BackGround_Name.width = isMax? 268:392;
		GameObject_Arrow.SetActive(!isMax);
		GameObject_NextNum.SetActive(!isMax);
		GameObject_UpgradeUnit.SetActive(!isMax);
		GameObject_NameArrow.SetActive(!isMax);
		GameObject_NameNextLv.SetActive(!isMax);
		GameObject_UnitLvMax.SetActive(isMax);
	}
	
	public void SetSkillLvMax(bool isMax)
	{
		// The skill background narrows to 292 at max level, otherwise it is 392, matching the
		// controls this method hides or shows.
		BackGround_Skill.width = isMax? 292:392;
		GameObject_UpgradeSkill.SetActive(!isMax);
		GameObject_SkillArrow.SetActive(!isMax);
		GameObject_SkillNextLv.SetActive(!isMax);
		GameObject_SkillLvMax.SetActive(isMax);
	}

	/// <summary>
	/// The three button setters differ only in which button they bind; target, method name and
	/// parameter are passed to UI_Manager unchanged.
	/// </summary>
	public void SetButton_Close(GameObject funTarget,string funName,int funPar)
	{
		UI_Manager.SetButtonFunction(Button_Close, funTarget, funName, funPar);
	}
	
	public void SetButtonUpgradeUnit(GameObject funTarget,string funName,int funPar)
	{
		UI_Manager.SetButtonFunction(Button_UpgradeUnit, funTarget, funName, funPar);
	}
	public void SetButtonUpgradeSkill(GameObject funTarget,string funName,int funPar)
	{
		UI_Manager.SetButtonFunction(Button_UpgradeSkill, funTarget, funName, funPar);
	}
	#endregion
}
