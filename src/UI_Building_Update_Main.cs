/*
 * Drives the building-upgrade window: a controller calls its setters to fill labels, switch pages
 * and wire buttons, and its getters to get cameras, button objects and screen positions. The
 * window has a building-list page with three tabs and an upgrade page with main and branch tabs.
 * Set_To_BuildingList or Set_To_UpgardeList picks the page, and the tab setters pick the sub-view
 * inside it. Awake builds a row of 18 level entries in a grid, and SetListLevel later styles each
 * entry and scrolls the grid to the current level. Buttons get their target object, method name
 * and integer parameter through UI_Manager.SetButtonFunction.
 */
using UnityEngine;
using inch.dramevo;

public class UI_Building_Update_Main : MonoBehaviour 
{
    /// <summary>
    /// Hidden together with the two upgrade tab buttons and the level grid by BlockchangeCards.
    /// </summary>
    public GameObject			Change_button;
	public UIButtonMessage_Plus	Button_To_UpgardePage;
    public UIButtonMessage_Plus Button_To_BuildingListPage;
    public UIButtonMessage_Plus Button_Close;
    public UIButtonMessage_Plus Button_Help;

    public Camera UpCam;
    public Camera MainCam;

	public UILabel				Main_Title;
	//上面的界面文字
	public UILabel				Title;
	public UILabel				Title2;

	public GameObject			Worker;
	public UISprite				WorkerBar;
	public UILabel				WorkerLabel;
	public UILabel				Label_Buff;


	//---------------------------------------------------------------
	//右上角资源
	public UILabel				Res_Gold;
	public UILabel				Res_Stone;
	public UILabel				Res_Gem;
	public UIButtonMessage_Plus AddGem;
	public UIButtonMessage_Plus AddWorker;

	/// <summary>
	/// Second set of resource labels and gem button; SetGold, SetStone, SetGem, SetAddGemActive and
	/// Set_Button_AddGem write both sets with the same value.
	/// </summary>
	public UILabel				Res_Gold2;
	public UILabel				Res_Stone2;
	public UILabel				Res_Gem2;
	public UIButtonMessage_Plus AddGem2;
	//---------------------------------------------------------------
	//主城model
	public GameObject 			Castle_Mode;
	public GameObject			Castle_Mode_T;
	public GameObject			UpCastle_Mode;
	public GameObject			UpCastle_Mode_T;

    //---------------------------------------------------------------
    //list界面等级提示lines

    public Camera               ListC;
    /// <summary>
    /// Parent of the level row; the upgrade tab setters show it and Set_To_BuildingList hides it.
    /// </summary>
    public GameObject           UpgradeList_M;
	public UIGrid				Grid_UpgradeList;
	/// <summary>
	/// Template that Awake clones once per level entry, parenting each clone under
	/// Grid_UpgradeList.
	/// </summary>
	public GameObject			UpgradeList;

	public GameObject 			BuildingLsit_Type;
	public GameObject 			Upgarde_Type;
    public GameObject           Upgarde_Main;
    public GameObject           Upgarde_Branch;


    
	public UIButtonMessage_Plus	Button_List1;
	public UILabel				List1_Label;
    public GameObject           List1New;
	public UIButtonMessage_Plus	Button_List2;
	public UILabel				List2_Label;
    public GameObject           List2New;
	public UIButtonMessage_Plus	Button_List3;
	public UILabel				List3_Label;
    public GameObject           List3New;

    public UIButtonMessage_Plus Button_MainUpgarde;
    public UILabel              MainUpgarde_Label;
    public UIButtonMessage_Plus Button_BranchUpgarde;
    public UILabel              BranchUpgarde_Label;



	//---------------------------------------------------------------
	//主城升级
	public GameObject			Castle_Upgarde_Main;
	public UIButtonMessage_Plus	Castle_Upgarde_B;
	public UISprite 			Castle_Upgarde_Icon;
	public UILabel				Castle_Upgarde_Cost;
	public UILabel				Castle_Level;
	//--------------------------
	public GameObject			M_Time;
	public UILabel				Castle_Upgrade_Time;
	public UILabel				Castle_Upgrade_Time2;

	public GameObject			Castle_Upgrade_Info;
	//--------------------------
	public GameObject			Castle_Upgrading_Info;
	public UIButtonMessage_Plus	Castle_Upgarding_Speed;
	public UILabel				Castle_Upgarding_SpeedCost;

	public UISprite				Castle_Upgarding_Bar;
	//---------------------------------------------------------------
	//主城鼠标点击
	public UIButtonMessage_Plus Castle_Modle_Touch;
	/// <summary>
	/// Set_Castle_Modle_Touch wires both touch targets to the same call.
	/// </summary>
	public UIButtonMessage_Plus Castle_Modle_TouchM;

	//---------------------------------------------------------------
	//主城显示
	public GameObject			Castle_UpgradingMain;
	public GameObject			Castle_UpgradingMax;
	public GameObject			MainListTL;

    public UISprite             CastleIocn;


    #region 元件界面列表控制元件

    /// <summary>
    /// Entry count. It sizes the entry array, bounds the loops in Awake and SetListLevel, and feeds
    /// the scroll clamp in SetListLevel.
    /// </summary>
    static int List_UpgradeList_Length = 18;

    /// <summary>
    /// Entry i shows level i + 1. The array is filled in Awake, so SetListLevel and
    /// Set_LevelList_button must not run before Awake.
    /// </summary>
    UI_Building_Update_UpgradeList_Level[] List_Upgrade_Level_Sub = new UI_Building_Update_UpgradeList_Level[List_UpgradeList_Length];

    #endregion

    

    void Awake()
    {
        List_Upgrade_Level_Sub.Initialize();
        GameObject Obj = null;

        for (int i = 0; i < List_UpgradeList_Length; i++ )
        {
            // Names are two digits from i: i = 5 gives "List_05" and i = 17 gives "List_17".
            Obj = UI_Manager.CreateObject(UpgradeList, "List_" + ((i / 10) % 10).ToString() + (i % 10).ToString(), Grid_UpgradeList.transform);

            UI_Building_Update_UpgradeList_Level  Sub = Obj.GetComponent<UI_Building_Update_UpgradeList_Level>();
            List_Upgrade_Level_Sub[i] = Sub;

            Obj.SetActive(true);

            // The first entry has nothing before it, so its left connecting line is hidden.
            if (i == 0)
            {
                List_Upgrade_Level_Sub[i].HideLeftLine();
            }

            List_Upgrade_Level_Sub[i].Label_level.text = (i + 1).ToString();
            // Asks the grid to lay out the new children on its next update.
            Grid_UpgradeList.repositionNow = true;
        }
    }

    //添加一个外部接口，用于设置等级的显示，当前N/MAX
    public void SetLevel(int Level, int Max_Level)
    {
        // Prefixes UI string 51 to the count: Level 3 and Max_Level 10 give that string followed
        // by "  3 / 10".
        Title.text = UI_Manager.getInstance().Get_String(StringReader_Type_Enum.UserInterface, 51) + "  " + Level.ToString() + " / " + Max_Level.ToString();
        Title2.text = UI_Manager.getInstance().Get_String(StringReader_Type_Enum.UserInterface, 51) + "  " + Level.ToString() + " / " + Max_Level.ToString();
    }

    //添加一个外部接口，用于设置左上角的等级生成
    public void SetListLevel(int Level)
    {
        // Levels below the given one get a circle, the current level is highlighted, the next one
        // is marked as next, and the rest are grey. Level 0 marks only entry 0 as next. With Level
        // above 18, every entry gets a circle and the grid is not moved.
        for (int i = 0; i < List_UpgradeList_Length; i++)
        {
   
            if((i + 1) < Level)
            {
                List_Upgrade_Level_Sub[i].SetCircle();
            }
            else if ((i + 1) == Level)
            {
                List_Upgrade_Level_Sub[i].Now_Level();
                // Scrolls so the current entry sits near x = 563. With cellWidth 100 and Level 8,
                // i = 7 and 700 > 563, so the grid x becomes 563 - 700 = -137.
                if(i * Grid_UpgradeList.cellWidth > 563)
                {
                    Grid_UpgradeList.transform.localPosition = new Vector3(563 - i * Grid_UpgradeList.cellWidth,
                                                                            Grid_UpgradeList.transform.localPosition.y,
                                                                            Grid_UpgradeList.transform.localPosition.z);

                    // Clamp near the end of the row. With cellWidth 100 the limit is 1800 - 100 -
                    // 563 = 1137. Level 18 gives i = 17 and 1700 > 1137, so x becomes 1126 - 1700
                    // = -574 instead of -1137.
                    if (i * Grid_UpgradeList.cellWidth > List_UpgradeList_Length * Grid_UpgradeList.cellWidth - 100 - 563)
                    {
                        Grid_UpgradeList.transform.localPosition = new Vector3(563 + 563 -(List_UpgradeList_Length*Grid_UpgradeList.cellWidth -100),
                                                                            Grid_UpgradeList.transform.localPosition.y,
                                                                            Grid_UpgradeList.transform.localPosition.z);
                    }
                }
                else
                {
                    // Early levels keep the row at its start. With cellWidth 100 and Level 3, i *
                    // 100 = 200 is not above 563, so x = 50.
                    Grid_UpgradeList.transform.localPosition = new Vector3(Grid_UpgradeList.cellWidth - 50,
                                                                            Grid_UpgradeList.transform.localPosition.y,
                                                                            Grid_UpgradeList.transform.localPosition.z);
                }
            }
            else if (i == Level)
            {
                List_Upgrade_Level_Sub[i].Set_Next();
            }
            else
            {
                List_Upgrade_Level_Sub[i].SetGray();
            }
        }
    }

    public void SetCastleIcon(int castleLv)
    {
        BuildingInfoC CInfo = BuildingInfoC_Reader.getInstance().getInfo(1);
        // The castle icon IDs follow one another from building 1's base icon: level 1 uses the
        // base ID and level 3 uses base + 2.
        int id = CInfo.IconID.GetValue() + castleLv - 1;
        CastleIocn.spriteName = UI_Manager.getInstance().Get_SpriteName(UI_Type_UIReader.Head, id);
    }

    public void Set_LevelList_button(int Index, GameObject fun_target, string fun_name, int fun_par)
    {
        // Index must be in 0..17; it selects the entry for level Index + 1.
        UI_Manager.SetButtonFunction(List_Upgrade_Level_Sub[Index].Button, fun_target, fun_name, fun_par);
    }

    public void Set_Button_To_UpgardePage(GameObject fun_target, string fun_name, int fun_par)
    {
        UI_Manager.SetButtonFunction(Button_To_UpgardePage, fun_target, fun_name, fun_par);
    }

    public void Set_Button_To_BuildingListPage(GameObject fun_target, string fun_name, int fun_par)
    {
        UI_Manager.SetButtonFunction(Button_To_BuildingListPage, fun_target, fun_name, fun_par);
    }

    public void SetButton_Close(GameObject fun_target, string fun_name, int fun_par)
    {
        UI_Manager.SetButtonFunction(Button_Close, fun_target, fun_name, fun_par);
    }

    public void SetGold(int count)
    {
        Res_Gold.text = count.ToString();
        Res_Gold2.text = count.ToString();
    }

    public void SetStone(int count)
    {
        Res_Stone.text = count.ToString();
        Res_Stone2.text = count.ToString();
    }

    public void SetGem(int count)
    {
        Res_Gem.text = count.ToString();
        Res_Gem2.text = count.ToString();
    }

    public void SetAddGemActive(bool active)
    {
        AddGem.gameObject.SetActive(active);
        AddGem2.gameObject.SetActive(active);
    }

    public void Set_Button_AddGem(GameObject fun_target, string fun_name, int fun_par)
    {
        UI_Manager.SetButtonFunction(AddGem, fun_target, fun_name, fun_par);
        UI_Manager.SetButtonFunction(AddGem2, fun_target, fun_name, fun_par);
    }
    
    public void SetWorkerNum(int haveNum,int MaxNum)
    {
        // When MaxNum is 0 the bar keeps its previous fill. For example, 2 of 5 workers gives 0.4.
        if(MaxNum!=0)
        WorkerBar.fillAmount = (float)haveNum / (float)MaxNum;
    }

    public void Set_Button_AddWorker(GameObject fun_target, string fun_name, int fun_par)
    {
        UI_Manager.SetButtonFunction(AddWorker, fun_target, fun_name, fun_par);
    }

    public void SetWorkerSpeed(float Persent)
    {
        // Truncates, not rounds: 0.255 gives (int)25.5 = 25, shown after UI string 2900 as ":
        // 25%".
        WorkerLabel.text = UI_Manager.getInstance().Get_String(StringReader_Type_Enum.UserInterface, 2900) + ": " + ((int)(Persent * 100)).ToString() + "%";
    }

    public void Set_Button_MainUpgarde(GameObject fun_target, string fun_name, int fun_par)
    {
        UI_Manager.SetButtonFunction(Button_MainUpgarde, fun_target, fun_name, fun_par);
    }

    public void Set_Button_BranchUpgarde(GameObject fun_target, string fun_name, int fun_par)
    {
        UI_Manager.SetButtonFunction(Button_BranchUpgarde, fun_target, fun_name, fun_par);
    }

    public Vector3 GetButton_MainUpgarde_Position()
    {
        Vector3 Pos = Vector3.zero;
        // Converts the button's world position to a MainCam screen point, moves it 20 pixels up
        // and zeroes z. The branch and castle upgrade getters do the same.
        Pos = MainCam.WorldToScreenPoint(Button_MainUpgarde.gameObject.transform.position);
        Pos.y += 20;
        Pos.z = 0;
        return Pos;
    }

    public Vector3 GetButton_BranchUpgarde_Position()
    {
        Vector3 Pos = Vector3.zero;
        Pos = MainCam.WorldToScreenPoint(Button_BranchUpgarde.gameObject.transform.position);
        Pos.y += 20;
        Pos.z = 0;
        return Pos;
    }

    public GameObject GetButton_BranchUpgarde_Obj()
    {
        return Button_BranchUpgarde.gameObject;
    }

    public Camera GetMainCam()
    {
        return MainCam;
    }

    public Vector3 GetButton_Close_Position()
    {
        Vector3 Pos = Vector3.zero;
        // Unlike the other position getters, this applies no offset and keeps z as the depth from
        // MainCam.
        Pos = MainCam.WorldToScreenPoint(Button_Close.gameObject.transform.position);
        return Pos;
    }

    public GameObject Get_Button_Close()
    {
        return Button_Close.gameObject;
    }

    public void Set_Button_List1(GameObject fun_target, string fun_name, int fun_par)
    {
        UI_Manager.SetButtonFunction(Button_List1, fun_target, fun_name, fun_par);
    }

    public void Set_Button_List2(GameObject fun_target, string fun_name, int fun_par)
    {
        UI_Manager.SetButtonFunction(Button_List2, fun_target, fun_name, fun_par);
    }

    public void Set_Button_List3(GameObject fun_target, string fun_name, int fun_par)
    {
        UI_Manager.SetButtonFunction(Button_List3, fun_target, fun_name, fun_par);
    }

    public void Set_Button_List1New(bool New)
    {
        List1New.SetActive(New);
    }

    public void Set_Button_List2New(bool New)
    {
        List2New.SetActive(New);
    }

    public void Set_Button_List3New(bool New)
    {
        List3New.SetActive(New);
    }

    public void Set_To_BuildingList()
    {
        BuildingLsit_Type.SetActive(true);
        Upgarde_Type.SetActive(false);
        // The level row belongs only to the upgrade page, so it is hidden here.
        UpgradeList_M.SetActive(false);

        // Both page-switch buttons are hidden on either page.
        Button_To_UpgardePage.gameObject.SetActive(false);
        Button_To_BuildingListPage.gameObject.SetActive(false);

        Main_Title.text = UI_Manager.getInstance().Get_String(StringReader_Type_Enum.UserInterface, 2911);
        // ShowHelp is reached through the button message by method name, so renaming it breaks
        // this wiring; the parameter here is 1.
        UI_Manager.SetButtonFunction(Button_Help, this.gameObject, "ShowHelp", 1);

        // Places the help button half the title's width to the right of the title's position and
        // half its height, less 5, above it.
        Button_Help.transform.localPosition = new Vector3(Main_Title.transform.localPosition.x + Main_Title.width / 2, Main_Title.transform.localPosition.y + Main_Title.height / 2 - 5, Main_Title.transform.localPosition.z);
    }

    public void Set_BuildingList_ToList1()
    {
        List1_Label.color = Color.white;
        // Selected tab label is white and the other two use the tan colour (201, 171, 135) / 255;
        // the checkbox marks the selected tab.
        List2_Label.color = new Color(201.0f / 255, 171.0f / 255, 135.0f / 255);
        List3_Label.color = new Color(201.0f / 255, 171.0f / 255, 135.0f / 255);
        this.Button_List1.GetComponent<UICheckbox_Plus>().isChecked = true;
    }

    public void Set_BuildingList_ToList2()
    {
        List2_Label.color = Color.white;
        List1_Label.color = new Color(201.0f / 255, 171.0f / 255, 135.0f / 255);
        List3_Label.color = new Color(201.0f / 255, 171.0f / 255, 135.0f / 255);
        this.Button_List2.GetComponent<UICheckbox_Plus>().isChecked = true;
    }

    public void Set_BuildingList_ToList3()
    {
        List3_Label.color = Color.white;
        List1_Label.color = new Color(201.0f / 255, 171.0f / 255, 135.0f / 255);
        List2_Label.color = new Color(201.0f / 255, 171.0f / 255, 135.0f / 255);
        this.Button_List3.GetComponent<UICheckbox_Plus>().isChecked = true;
    }

    public void Set_To_UpgardeList()
    {
        BuildingLsit_Type.SetActive(false);
        // UpgradeList_M is not touched here. Calling Set_UpgardeList_ToMainList or
        // Set_UpgardeList_ToBranch afterwards shows the level row again.
        Upgarde_Type.SetActive(true);

        Button_To_UpgardePage.gameObject.SetActive(false);
        Button_To_BuildingListPage.gameObject.SetActive(false);

        Main_Title.text = UI_Manager.getInstance().Get_String(StringReader_Type_Enum.UserInterface, 2904);
        // Same help wiring as the list page, with parameter 101.
        UI_Manager.SetButtonFunction(Button_Help, this.gameObject, "ShowHelp", 101);

        Button_Help.transform.localPosition = new Vector3(Main_Title.transform.localPosition.x + Main_Title.width / 2, Main_Title.transform.localPosition.y + Main_Title.height / 2 - 5, Main_Title.transform.localPosition.z);
    }

    void ShowHelp(int ID)
    {
        // Private, yet called by name through the help button. It creates a help object, displays
        // it and loads the Building help.
        GameObject newHelpObj = UI_Manager.getInstance().Create_Help();
        UI_Help_Manager.Display(newHelpObj);
        UI_Help_Manager.LoadHelp(newHelpObj, UI_Type_Help.Building);
    }

    public void Set_UpgardeList_ToMainList()
    {
        Upgarde_Main.SetActive(true);
        Upgarde_Branch.SetActive(false);
        // Each upgrade tab shows its own panel, reshows the level row and colours the labels like
        // the list tabs.
        UpgradeList_M.SetActive(true);

        MainUpgarde_Label.color = Color.white;
        BranchUpgarde_Label.color = new Color(201.0f / 255, 171.0f / 255, 135.0f / 255);
        this.Button_MainUpgarde.GetComponent<UICheckbox_Plus>().isChecked = true;
    }

    public void Set_UpgardeList_ToBranch()
    {
        Upgarde_Main.SetActive(false);
        Upgarde_Branch.SetActive(true);
        UpgradeList_M.SetActive(true);

        MainUpgarde_Label.color = new Color(201.0f / 255, 171.0f / 255, 135.0f / 255);
        BranchUpgarde_Label.color = Color.white;
        this.Button_BranchUpgarde.GetComponent<UICheckbox_Plus>().isChecked = true;
    }

    public void Castle_Max_Level(bool IsMax)
    {
        if(IsMax)
        {
            Castle_UpgradingMain.SetActive(false);
            Castle_UpgradingMax.SetActive(true);
            // The castle row's top-left group sits at x = -460 at max level and at x = -360
            // otherwise; y and z are kept.
            MainListTL.transform.localPosition = new Vector3(-460, MainListTL.transform.localPosition.y, MainListTL.transform.localPosition.z);
            // When the upgraded-castle model is assigned, UpCastle_Mode_T is placed at y = -121 at
            // max level and y = -91 otherwise.
            if(UpCastle_Mode != null)
            {
                UpCastle_Mode_T.transform.localPosition = new Vector3(7, -121, 300);
            }
        }
        else
        {
            Castle_UpgradingMain.SetActive(true);
            Castle_UpgradingMax.SetActive(false);
            MainListTL.transform.localPosition = new Vector3(-360, MainListTL.transform.localPosition.y, MainListTL.transform.localPosition.z);
            if (UpCastle_Mode != null)
            {
                UpCastle_Mode_T.transform.localPosition = new Vector3(7, -91, 300);
            }
        }            
    }      

    public void Set_Castle_IsUpgrading(bool Upgrading)
    {
        // Idle info, timer and upgrade button show only while not upgrading; the progress info and
        // speed-up button show only while upgrading.
        Castle_Upgrade_Info.SetActive(!Upgrading);
        M_Time.SetActive(!Upgrading);

        Castle_Upgrading_Info.SetActive(Upgrading);
        Castle_Upgarding_Speed.gameObject.SetActive(Upgrading);
        Castle_Upgarde_B.gameObject.SetActive(!Upgrading);
    }

    public void Set_Castle_Upgrade_SpeedUpButton(GameObject fun_target, string fun_name, int fun_par)
    {
        UI_Manager.SetButtonFunction(Castle_Upgarding_Speed, fun_target, fun_name, fun_par);
    }

    public void Set_Castle_Upgrade_SpeedUpCost(int Cost,bool Enough)
    {
        Castle_Upgarding_SpeedCost.text = Cost.ToString();
        // Red cost text marks a speed-up that cannot be paid.
        Castle_Upgarding_SpeedCost.color = Enough ? Color.white : Color.red;
    }

    public void Set_Castle_Upgarding_Bar(float persent)
    {
        Castle_Upgarding_Bar.fillAmount = persent;
    }

    public void Set_Castle_CanUpgrade(bool Canupgrade)
    {
        if(Canupgrade)
        {
            UI_Manager.SetButtonColorState(Castle_Upgarde_B.GetComponent<UIButton>(), UI_Type_ButtonState.Enabled);
            UI_Manager.SetSpriteColorState(Castle_Upgarde_Icon, UI_Type_SpriteColorState.Default);
            // Besides the colour state, the collider is toggled so that taps reach the button only
            // when it can upgrade.
            Castle_Upgarde_B.collider.enabled = true;
        }
        else
        {
            UI_Manager.SetButtonColorState(Castle_Upgarde_B.GetComponent<UIButton>(), UI_Type_ButtonState.Disabled);
            UI_Manager.SetSpriteColorState(Castle_Upgarde_Icon, UI_Type_SpriteColorState.Disabled);
            Castle_Upgarde_B.collider.enabled = false;
        }

        // Castle_Upgrade_Info is also set by Set_Castle_IsUpgrading, so whichever of the two runs
        // last decides whether it is shown.
        Castle_Upgrade_Info.SetActive(!Canupgrade);
    }

    public void Set_Castle_Modle_Touch(GameObject fun_target, string fun_name, int fun_par)
    {
        UI_Manager.SetButtonFunction(Castle_Modle_Touch, fun_target, fun_name, fun_par);
        UI_Manager.SetButtonFunction(Castle_Modle_TouchM, fun_target, fun_name, fun_par);
    }

    public void Set_Castle_Upgrade_Button(GameObject fun_target, string fun_name, int fun_par)
    {
        UI_Manager.SetButtonFunction(Castle_Upgarde_B, fun_target, fun_name, fun_par);
    }

    public Vector3 GetCastleUpgradeButton_Position()
    {
        Vector3 Pos = Vector3.zero;
        Pos = MainCam.WorldToScreenPoint(Castle_Upgarde_B.gameObject.transform.position);
        Pos.y += 20;
        Pos.z = 0;
        return Pos;
    }

    public GameObject GetCastleUpgradeButton_Obj()
    {
        return Castle_Upgarde_B.gameObject;
    }

    public Camera GetUpCastleCam()
    {
        return UpCam;
    }

    public void Set_Castle_Upgrade_Cost(int Cost, bool Enough)
    {
        Castle_Upgarde_Cost.text = Cost.ToString();
        Castle_Upgarde_Cost.color = Enough ? Color.white : Color.red;
    }

    public void Set_Castle_Upgrade_Time(string UpTime)
    {
        Castle_Upgrade_Time.text = UpTime;
    }

    public void Set_Castle_Upgrade_Time_Runing(string UpTime)
    {
        Castle_Upgrade_Time2.text = UpTime;
    }

    public void BlockchangeCards(bool Block)
    {
        // Hides the change button, both upgrade tabs and the level grid together, or shows them
        // again.
        Change_button.SetActive(!Block);
        Button_MainUpgarde.gameObject.SetActive(!Block);
        Button_BranchUpgarde.gameObject.SetActive(!Block);
        Grid_UpgradeList.gameObject.SetActive(!Block);
    }

    public void BlockUpgradeButton(bool Block)
    {
        // Hides or shows the whole castle-upgrade block.
        Castle_Upgarde_Main.SetActive(!Block);
    }

    public void Set_Button_Help_Enable(bool enabled)
    {
        // Sets only the component's enabled flag; the GameObject stays active and visible.
        Button_Help.enabled = enabled;
    }

    public void BlockWorker(bool Block)
    {
    }

    public void ShowWorker(bool isShow)
    {
        Worker.SetActive(isShow);
    }

    public void SetWorkerBuff(float num)
    {
        float result = num * 100;
        // Multiplies by 100 without rounding: 0.5 gives "+50%".
        Label_Buff.text = "+" + result + "%";
    }

    public void BlockClose(bool block)
    {
        // Like the help button, only the component flag changes and the button stays visible.
        Button_Close.enabled = !block;
    }
}
