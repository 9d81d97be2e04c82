/*
 * Drives a hero detail screen built from NGUI widgets. Awake builds five equipment slots under
 * Equipment_Table and wires the story, skill and close-story buttons; the owner then fills the
 * screen through the Set* methods and binds the escape, share, gift and equipment buttons to its
 * own handlers. SetMain_Info loads the hero's 3D model and keeps its AnimController, which Update
 * then advances every frame. SecendScreen is the shared backdrop for the story, skill and gift
 * panels, and CloseStroy hides all of them together. Equipment slots should be set with
 * Set_HeroEquipment_MaxNumber before Set_HeroEquipment_List, because the former resets every slot.
 */
using UnityEngine;
using inch.dramevo;

public class UI_Heroinfo_Update : MonoBehaviour
{

    //Logic
    public UIButtonMessage_Plus Button_esc;
    public UIButtonMessage_Plus Open_Story;
    public UIButtonMessage_Plus Open_SkillInfo;
	public UIButtonMessage_Plus Close_Story;
    public UIButtonMessage_Plus Share_Hero;
    /// <summary>
    /// Three gift buttons; SetGiftButton indexes this array, so valid indexes are 0 to 2.
    /// </summary>
    public UIButtonMessage_Plus[] GiftBtn = new UIButtonMessage_Plus[3];

    public UISprite unitskill;
    public UISprite unitskillIcon_Info;
    public UILabel unitname;
    public UILabel unitLevel;
    public UISprite unitHeroBK;
    public UISprite unitHeroLeveLBK;
    public UISprite unitHeroStar;
    public UISprite unitImage;
    public UILabel unitinfo;
    public UILabel unitinfoname;

    public UILabel unitskillinfo;
    public UILabel unitskillinfo_name;
    public UILabel unitskillinfo_CD;
    public UILabel unitskillname;
    public UILabel unitskillCD;

    /// <summary>
    /// Backdrop shown under whichever of the story, skill or gift panels is open.
    /// </summary>
    public GameObject SecendScreen;

    public GameObject HeroStroy;
    public TweenScale HeroStroy_S;
    public GameObject HeroSkill;
    public TweenScale HeroSkill_S;

    public UILabel unitatk;
    public UILabel unithp;
    public UILabel unitMatk;
    public UILabel unitDef;
    public UILabel unitMDef;

    public UILabel unitatkap;
    public UILabel unithpap;
    public UILabel unitMatkap;
    public UILabel unitDefap;
    public UILabel unitMDefap;

    public UILabel unitrange;
    public UILabel unitview;
    public UILabel unitAspd;
    public UILabel unitspeed;
    public UILabel unittaget;
    public UILabel unitMoveType;
    public UILabel unitPTY;

    public UILabel unitStun;
    public UILabel unitAntiStun;

    public UISprite[] GiftSp; //0~2
    public UILabel[] GiffLevel;

    public GameObject main_info;
    public GameObject Obj;
    public Animation Anime;
    /// <summary>
    /// Null until SetMain_Info finds a controller on a loaded model; Update skips animation while
    /// it is null.
    /// </summary>
    public AnimController animCtlr;

    public GameObject Equipment;
    public UIGrid Equipment_Table;
    /// <summary>
    /// Number of equipment slots; it sizes EquipmentListSub and bounds every slot loop and index
    /// check below.
    /// </summary>
    private static int EquipmentLength = 5;
    private UI_Heroinfo_Equip_Sub[] EquipmentListSub = new UI_Heroinfo_Equip_Sub[EquipmentLength];
	
	//Story
	public UIDraggableCamera StoryCamera;

    //Gift
    public UISprite Gift_Icon;
    public UILabel Gift_Name;
    public UILabel Gift_Desc;

    public GameObject Gift_Obj;

    void Awake()
    {
        EquipmentListSub.Initialize();

        GameObject sub = null;
        UI_Heroinfo_Equip_Sub sub_temp = null;

        for (int i = 0; i < EquipmentLength; ++i)
        {
            // The slot name is "Eq_" plus the index as two digits, so i = 3 gives "Eq_03".
            sub = UI_Manager.CreateObject(Equipment, "Eq_" + ((i / 10) % 10).ToString() + (i % 10).ToString(), Equipment_Table.transform);
            sub_temp = sub.GetComponent<UI_Heroinfo_Equip_Sub>();
            EquipmentListSub[i] = sub_temp;
            // Slots start with no equipment shown; Set_HeroEquipment_List turns the Equip object
            // on.
            EquipmentListSub[i].Equip.SetActive(false);
            // The lock label is a localized format string filled with the slot index.
            EquipmentListSub[i].Lock_Label.text = string.Format(
                UI_Manager.getInstance().Get_String(StringReader_Type_Enum.UserInterface, 3920), i.ToString());
            sub.SetActive(true);
            // Asks the grid to lay out its children again now that a new slot has been added.
            Equipment_Table.repositionNow = true;
        }

        // These three buttons call back into this component by method name, so renaming OpenStroy,
        // OpenSkill or CloseStroy breaks the binding.
        UI_Manager.SetButtonFunction(this.Open_Story, gameObject, "OpenStroy");
        UI_Manager.SetButtonFunction(this.Open_SkillInfo, gameObject, "OpenSkill");
		UI_Manager.SetButtonFunction(this.Close_Story, gameObject, "CloseStroy");
    }

    /// <summary>
    /// Binds one gift button to a caller's handler; index must be within the three-element GiftBtn
    /// array.
    /// </summary>
    public void SetGiftButton(int index, GameObject fun_target, string fun_name, object fun_par)
    {
        UI_Manager.SetButtonFunction(this.GiftBtn[index], fun_target, fun_name, fun_par);
    }

    /// <summary>
    /// Opens the gift panel over the shared backdrop, with the name from the gift text table and
    /// the icon looked up by giftId. CloseStroy hides it again.
    /// </summary>
    public void ShowGiftInfo(int giftId, int iconId, int nameId, string desc)
    {
		SecendScreen.SetActive(true);
		Gift_Obj.SetActive(true);
		
        Gift_Name.text = UI_Manager.getInstance().Get_String(StringReader_Type_Enum.Gift_Text, nameId);
        Gift_Icon.spriteName = UI_Manager.getInstance().Get_GiftInfo_SpriteName(UI_Type_GiftType.Middle, giftId);
        Gift_Desc.text = desc;    
    }

    /// <summary>
    /// The escape button gets no handler in Awake, so the owner must bind it here to close the
    /// screen.
    /// </summary>
    public void SetButton_Close(GameObject fun_target, string fun_name, int fun_par)
    {
        UI_Manager.SetButtonFunction(Button_esc, fun_target, fun_name, fun_par);
    }

    public void SetButton_Share_Hero(GameObject fun_target, string fun_name, object fun_par)
    {
        UI_Manager.SetButtonFunction(Share_Hero, fun_target, fun_name, fun_par);
    }

    public void SetButton_Share_Hero_Visable(bool Visable)
    {
        Share_Hero.gameObject.SetActive(Visable);
    }

    /// <summary>
    /// Fills the header and description and loads the hero's model. unitname and unitinfoname show
    /// the same text, built as the class string, a space and the unit name. The description is
    /// picked by unit id and level.
    /// </summary>
    public void SetMain_Info(int unit_id, int Hero_modelId, int level, string hero_class, ItemQualityEnum HeroQuality, byte Star)
    {
        unitinfoname.text = hero_class + " " + UI_Manager.getInstance().Get_UnitInfo_UnitName(unit_id);
        unitname.text = unitinfoname.text;
        unitinfo.text = UI_Manager.getInstance().Get_String(StringReader_Type_Enum.Unit_Text, BuildingInfoSpot.getUnitDescID(unit_id, level));
        unitImage.spriteName = UI_Manager.getInstance().Get_UnitInfo_HeadIcon_SpriteName(UI_Type_UnitIconType.Bust, unit_id);
        unitLevel.text = string.Format(UI_Manager.getInstance().Get_String(StringReader_Type_Enum.UserInterface, 75), level.ToString());

        unitHeroBK.spriteName = UI_Manager.getInstance().GetHeroHeadBackByQuality(HeroQuality);
        unitHeroLeveLBK.spriteName = UI_Manager.getInstance().GetHeroLvBackByQuality(HeroQuality);
        // The star strip widens by 32 units per star, so Star = 3 gives a width of 96.
        unitHeroStar.width = Star * 32;

        {
            // If no model record matches Hero_modelId, the rest is skipped, and Obj, Anime and
            // animCtlr keep whatever values they had before.
            ModelBaseInfo m_ModelBaseInfo = DataReaderClassEx<ModelBaseInfo, ModelBaseInfo_Reader>.getInstance().getInfo(Hero_modelId);

            if (m_ModelBaseInfo != null)
            {
                string tempstring2 = m_ModelBaseInfo.prefabName.GetValue();
                // The prefab path is "Unit/Heroes/" plus the prefab name from the model record.
                // The model is placed under main_info with a fixed position, rotation and scale.
                Obj = UI_Manager.Set_UI_3DModel("Unit/Heroes/" + tempstring2, main_info.transform,
                                                     new Vector3(-320, -200, 250),
                                                     Quaternion.Euler(16, 159, 354),
                                                     new Vector3(96, 96, 96));
                Anime = Obj.animation;
                // The controller is searched for in the model's children; without one, the model
                // is not animated by Update.
                animCtlr = Anime.GetComponentInChildren<AnimController>();
                if (animCtlr != null)
                {
                    animCtlr.PlayFixedIdle(0);
                }
            }
        }
    }

    /// <summary>
    /// Advances the hero model's animation by the frame time; this happens only after SetMain_Info
    /// has found a controller.
    /// </summary>
    public void Update()
    {
        if (animCtlr == null)
        {
            return;
        }
        animCtlr.UpdateAnim(Time.deltaTime);
    }

    /// <summary>
    /// Shows the story panel over the backdrop and plays its scale tween. It then moves the story
    /// camera to local x = 1500 and presses it.
    /// </summary>
    public void OpenStroy()
    {
        UI_Manager.getInstance().UI_Play_Sound(UI_Type_Sound.UI_Open, 1.0f);
        SecendScreen.SetActive(true);        
        HeroStroy.SetActive(true);
        UI_Manager.PlayTween(HeroStroy_S, true, true);
        StoryCamera.transform.localPosition = new Vector3(1500f,0f,0f);
        StoryCamera.Press(true);
    }
    /// <summary>
    /// Same as OpenStroy for the skill panel, without the camera reset.
    /// </summary>
    public void OpenSkill()
    {
        UI_Manager.getInstance().UI_Play_Sound(UI_Type_Sound.UI_Open, 1.0f);
        SecendScreen.SetActive(true);
        HeroSkill.SetActive(true);
        UI_Manager.PlayTween(HeroSkill_S, true, true);
    }
	/// <summary>
	/// One close handler for every panel on the backdrop. It hides the story, skill and gift panels
	/// at once, whichever one was opened.
	/// </summary>
	public void CloseStroy()
    {
        UI_Manager.getInstance().UI_Play_Sound(UI_Type_Sound.UI_Close, 1.0f);
		SecendScreen.SetActive(false);
        Gift_Obj.SetActive(false);
        
		HeroStroy.SetActive(false);
        HeroSkill.SetActive(false);
	}

    /// <summary>
    /// Fills both the skill summary and the skill detail panel. Each pair of icon, name and
    /// cooldown widgets shows the same value.
    /// </summary>
    public void SetSkillinfo(int SkillID, byte level)
    {
        unitskill.spriteName = UI_Manager.getInstance().Get_Skillinfo_SpriteName(UI_Type_UnitIconType.Large,SkillID);
        unitskillIcon_Info.spriteName = unitskill.spriteName;

        string temp = UI_Manager.getInstance().Get_Skillinfo_String(SkillID);

        // The raw description string is passed through the skill effect calculator with the skill
        // id, narrowed to ushort, and the level; the result is what is displayed.
        temp = SkillEfxCalculator.GetEfxString(temp, (ushort)SkillID, level);
        
        unitskillinfo.text = temp;

        unitskillname.text = UI_Manager.getInstance().Get_Skillinfo_NameString(SkillID);
        unitskillinfo_name.text = unitskillname.text;

        SkillInfoC m_SkillInfoC = DataReaderClassEx<SkillInfoC, SkillInfoC_Reader>.getInstance().getInfo(SkillID);

        // The cooldown text is a localized prefix, the cooldown value, then a localized suffix.
        // With no SkillInfoC record, both cooldown labels keep their earlier text.
        if (m_SkillInfoC != null)
        {
            unitskillCD.text = UI_Manager.getInstance().Get_String(StringReader_Type_Enum.UserInterface, 3915) + m_SkillInfoC.CoolDown.GetValue().ToString() + UI_Manager.getInstance().Get_String(StringReader_Type_Enum.UserInterface, 85);
            unitskillinfo_CD.text = unitskillCD.text;
        }
    }

    /// <summary>
    /// Icons are updated only when giftId has exactly three entries, and levels only when GiftLevel
    /// has exactly three. An array of any other length leaves its part of the display unchanged.
    /// </summary>
    public void SetGiftinfo(int[] giftId, int[] GiftLevel)
    {
        if (giftId.Length == 3)
        {
            GiftSp[0].spriteName = UI_Manager.getInstance().Get_GiftInfo_SpriteName(UI_Type_GiftType.Middle, giftId[0]);
            GiftSp[1].spriteName = UI_Manager.getInstance().Get_GiftInfo_SpriteName(UI_Type_GiftType.Middle, giftId[1]);
            GiftSp[2].spriteName = UI_Manager.getInstance().Get_GiftInfo_SpriteName(UI_Type_GiftType.Middle, giftId[2]);
        }
        if (GiftLevel.Length == 3)
        {
            for (int i = 0; i < 3; i++)
            {
                GiffLevel[i].text = UI_Manager.getInstance().Get_String(StringReader_Type_Enum.UserInterface, 89) + GiftLevel[i].ToString();
                // A level of 0 hides the level label and shows the gift icon in the disabled color
                // state; any other level shows the label and the default color.
                if (GiftLevel[i] == 0)
                {
                    GiffLevel[i].gameObject.SetActive(false);
                    UI_Manager.SetSpriteColorState(GiftSp[i], UI_Type_SpriteColorState.Disabled);
                }
                else
                {
                    GiffLevel[i].gameObject.SetActive(true);
                    UI_Manager.SetSpriteColorState(GiftSp[i], UI_Type_SpriteColorState.Default);
                }
            }
        }
    }
    
    /// <summary>
    /// Each stat label is a localized prefix followed by the value from UnitState.
    /// </summary>
    public void SetUnitState(UI_Hero_State UnitState)
    {
        unitatk.text = UI_Manager.getInstance().Get_String(StringReader_Type_Enum.UserInterface, 6201) + UnitState.m_Atk.ToString();
        unitMatk.text = UI_Manager.getInstance().Get_String(StringReader_Type_Enum.UserInterface, 6216) + UnitState.m_MAtk.ToString();
        unithp.text = UI_Manager.getInstance().Get_String(StringReader_Type_Enum.UserInterface, 6202) + UnitState.m_Hp.ToString();
        unitDef.text = UI_Manager.getInstance().Get_String(StringReader_Type_Enum.UserInterface, 6217) + UnitState.m_Def.ToString();
        unitMDef.text = UI_Manager.getInstance().Get_String(StringReader_Type_Enum.UserInterface, 6218) + UnitState.m_MDef.ToString();

        unitatkap.text = UI_Manager.getInstance().Get_String(StringReader_Type_Enum.UserInterface, 6220) + UnitState.m_Atkap.ToString();
        unitMatkap.text = UI_Manager.getInstance().Get_String(StringReader_Type_Enum.UserInterface, 6221) + UnitState.m_MAtkap.ToString();
        unithpap.text = UI_Manager.getInstance().Get_String(StringReader_Type_Enum.UserInterface, 6224) + UnitState.m_Hpap.ToString();
        unitDefap.text = UI_Manager.getInstance().Get_String(StringReader_Type_Enum.UserInterface, 6222) + UnitState.m_Defap.ToString();
        unitMDefap.text = UI_Manager.getInstance().Get_String(StringReader_Type_Enum.UserInterface, 6223) + UnitState.m_MDefap.ToString();

        unitrange.text = UI_Manager.getInstance().Get_String(StringReader_Type_Enum.UserInterface, 6204) + UnitState.m_Range.ToString();
        unitview.text = UI_Manager.getInstance().Get_String(StringReader_Type_Enum.UserInterface, 6206) + UnitState.m_View.ToString();
        unitspeed.text = UI_Manager.getInstance().Get_String(StringReader_Type_Enum.UserInterface, 6207) + UnitState.m_Speed.ToString();
        unitAspd.text = UI_Manager.getInstance().Get_String(StringReader_Type_Enum.UserInterface, 6208) + UnitState.m_ASpeed.ToString();

        unitStun.text = UI_Manager.getInstance().Get_String(StringReader_Type_Enum.UserInterface, 6225) + UnitState.m_Stun.ToString();
        unitAntiStun.text = UI_Manager.getInstance().Get_String(StringReader_Type_Enum.UserInterface, 6226) + UnitState.m_AntiStun.ToString();

        // Only target values 1, 2 and 3 set unittaget; any other value leaves the label's earlier
        // text.
        if (UnitState.m_Taget == 1)
        {
            unittaget.text = UI_Manager.getInstance().Get_String(StringReader_Type_Enum.UserInterface, 6205) + UI_Manager.getInstance().Get_String(StringReader_Type_Enum.UserInterface, 3911);
        }
        if (UnitState.m_Taget == 2)
        {
            unittaget.text = UI_Manager.getInstance().Get_String(StringReader_Type_Enum.UserInterface, 6205) + UI_Manager.getInstance().Get_String(StringReader_Type_Enum.UserInterface, 3910);
        }
        if (UnitState.m_Taget == 3)
        {
            unittaget.text = UI_Manager.getInstance().Get_String(StringReader_Type_Enum.UserInterface, 6205) + UI_Manager.getInstance().Get_String(StringReader_Type_Enum.UserInterface, 3912);
        }

        // Only move types 1 and 2 set unitMoveType; other values leave the label's earlier text.
        if (UnitState.m_MoveType == 1)
        {
            unitMoveType.text = UI_Manager.getInstance().Get_String(StringReader_Type_Enum.UserInterface, 6214) + UI_Manager.getInstance().Get_String(StringReader_Type_Enum.UserInterface, 3911);
        }
        if (UnitState.m_MoveType == 2)
        {
            unitMoveType.text = UI_Manager.getInstance().Get_String(StringReader_Type_Enum.UserInterface, 6214) + UI_Manager.getInstance().Get_String(StringReader_Type_Enum.UserInterface, 3910);
        }

        // Values 1 to 8 append a localized name after the prefix; any other value shows the prefix
        // alone.
        switch (UnitState.m_PTY)
        {
            case (byte)1:
                unitPTY.text = UI_Manager.getInstance().Get_String(StringReader_Type_Enum.UserInterface, 6219) + UI_Manager.getInstance().Get_String(StringReader_Type_Enum.UserInterface, 3922);
                break;
            case (byte)2:
                unitPTY.text = UI_Manager.getInstance().Get_String(StringReader_Type_Enum.UserInterface, 6219) + UI_Manager.getInstance().Get_String(StringReader_Type_Enum.UserInterface, 3923);
                break;
            case (byte)3:
                unitPTY.text = UI_Manager.getInstance().Get_String(StringReader_Type_Enum.UserInterface, 6219) + UI_Manager.getInstance().Get_String(StringReader_Type_Enum.UserInterface, 3924);
                break;
            case (byte)4:
                unitPTY.text = UI_Manager.getInstance().Get_String(StringReader_Type_Enum.UserInterface, 6219) + UI_Manager.getInstance().Get_String(StringReader_Type_Enum.UserInterface, 3925);
                break;
            case (byte)5:
                unitPTY.text = UI_Manager.getInstance().Get_String(StringReader_Type_Enum.UserInterface, 6219) + UI_Manager.getInstance().Get_String(StringReader_Type_Enum.UserInterface, 3922);
                break;
            case (byte)6:
                unitPTY.text = UI_Manager.getInstance().Get_String(StringReader_Type_Enum.UserInterface, 6219) + UI_Manager.getInstance().Get_String(StringReader_Type_Enum.UserInterface, 3926);
                break;
            case (byte)7:
                unitPTY.text = UI_Manager.getInstance().Get_String(StringReader_Type_Enum.UserInterface, 6219) + UI_Manager.getInstance().Get_String(StringReader_Type_Enum.UserInterface, 3927);
                break;
            case (byte)8:
                unitPTY.text = UI_Manager.getInstance().Get_String(StringReader_Type_Enum.UserInterface, 6219) + UI_Manager.getInstance().Get_String(StringReader_Type_Enum.UserInterface, 3927);
                break;
            default:
                unitPTY.text = UI_Manager.getInstance().Get_String(StringReader_Type_Enum.UserInterface, 6219);
                break;
        }
    }

    /// <summary>
    /// Resets all five slots to locked, empty and not clickable, then unlocks the first number
    /// slots. For number = 3, slots 0 to 2 show unlocked and slots 3 and 4 stay locked. A number
    /// above EquipmentLength changes nothing.
    /// </summary>
    public void Set_HeroEquipment_MaxNumber(int number)
    {
        if (number <= EquipmentLength)
        {
            for (int i = 0; i < EquipmentLength; ++i)
            { 
                EquipmentListSub[i].UnlockObj.SetActive(false);
                EquipmentListSub[i].LockObj.SetActive(true);
                EquipmentListSub[i].Equip.SetActive(false);
                // Colliders stay off until Set_HeroEquipment_List fills a slot, so empty slots
                // cannot be pressed.
                EquipmentListSub[i].Self.collider.enabled = false;
                if (i < number)
                {
                    EquipmentListSub[i].UnlockObj.SetActive(true);
                    EquipmentListSub[i].LockObj.SetActive(false);
                }
            }
        }
    }

    /// <summary>
    /// Fills one slot with its icon and a quality background, makes it clickable and binds its
    /// button. Indexes at or above EquipmentLength are ignored.
    /// </summary>
    public void Set_HeroEquipment_List(int index, UI_Struct_Equip EquipStruct, GameObject fun_target, string fun_name, object fun_par)
    {
        if (index < EquipmentLength)
        {
            EquipmentListSub[index].Self.collider.enabled = true;
            EquipmentListSub[index].EQ_Icon.spriteName = UI_Manager.getInstance().Get_SpriteName(UI_Type_UIReader.Icon, EquipStruct.equipIcon_ID);
            EquipmentListSub[index].EQ_Bg.spriteName = UI_Manager.getInstance().Get_EquipmentInfo_SpriteName_Background(EquipStruct.quality);
            EquipmentListSub[index].Equip.SetActive(true);
            UI_Manager.SetButtonFunction(EquipmentListSub[index].Button, fun_target, fun_name, fun_par);               
        }
    }
}
