/*
 * Drives the battle-setup screen. It has a fixed row of four lineup slots
 * (UI_Config_Sub_HeroShow), created in Awake, and a hero list of up to thirty entries
 * (UI_Config_Sub_HeroList), each created the first time its index receives data. Callers address
 * slots and entries by index, and several list setters forward a call only when the entry's
 * HaveData flag is set. Buttons are wired through UI_Manager.SetButtonFunction with a target
 * object, method name and parameter. SetBattleIsPvP decides whether the battle cost and each
 * hero's stamina are shown, and SetHeroList_Data reads that flag. The hero-to-battle effect is
 * held back until EfxBegin clears FristOpen.
 */
using UnityEngine;

public class UI_Config_Update : MonoBehaviour {

    public Camera MainCam;
    public UIButtonMessage_Plus Button_Close = null;
    public UIButtonMessage_Plus Button_Fight = null;
    public UIButtonMessage_Plus Button_Combat = null;

    public UIDraggableCamera ListCamera;
    public TweenPosition Cameramove;
    public Transform ListTL;

    public UIButtonMessage_Plus Button_CheckPop = null;
    public UILabel  Pop_Info;
    public UILabel  Pop_Info2;
    public GameObject Button_CheckPop_inClick;

    public UILabel  Battle_Cost;

    private static int HeroList_Length = 4;
    private static int HeroMenu_Length = 30;

    /// <summary>
    /// Every lineup slot is filled in Awake, so indices 0 to 3 are valid for all
    /// SetHeroAppearanceList calls.
    /// </summary>
    private GameObject[]      HeroList = new GameObject[HeroList_Length];
    private UI_Config_Sub_HeroShow[] HeroList_Sub = new UI_Config_Sub_HeroShow[HeroList_Length];

    /// <summary>
    /// List entries start null and are filled one at a time by SetHeroList_Data.
    /// </summary>
    private GameObject[]      HeroMenu = new GameObject[HeroMenu_Length];
    private UI_Config_Sub_HeroList[] HeroMenu_Sub = new UI_Config_Sub_HeroList[HeroMenu_Length];

    private bool Page_Type_is_PvP = true;
    private bool FristOpen = true;

    public UIGrid_Self_adaption HeroList_Grid;
    public GameObject Grid2;
    public GameObject HeroList_DefaultUnit;

    public UIGrid HeroMenu_Grid;
    public GameObject HeroMenu_DefaultUnit;

    public UILabel CombatCostLabel;

    public GameObject CombatObj;
    public GameObject CostBtnObj;

	void Awake()
	{
        HeroMenu.Initialize();
        HeroMenu_Sub.Initialize();

        GameObject obj          = null;
        UI_Config_Sub_HeroShow objs = null;

        // Makes four clones of HeroList_DefaultUnit, named Unit_0 to Unit_3, under the grid. The
        // template must carry a UI_Config_Sub_HeroShow.
        for (int i = 0; i < HeroList_Length; ++i)
        {
            obj = UI_Manager.CreateObject(HeroList_DefaultUnit, "Unit_" + i.ToString(), HeroList_Grid.transform);
            objs = obj.GetComponent<UI_Config_Sub_HeroShow>();

            HeroList    [i] = obj;
            HeroList_Sub[i] = objs;

            obj.SetActive(true);
        
        }
	}

    public void SetListCam()
    {
        ListCamera.Press(true);

        // Puts the list camera half a cell left of ListTL. With ListTL at x = 100 and a cellWidth
        // of 120, the camera goes to x = 40.
        ListCamera.transform.localPosition = new Vector3(ListTL.localPosition.x - (HeroMenu_Grid.cellWidth / 2), 0, 0);
    }

    public void SetBattleIsPvP(bool PvP)
    {
        // SetHeroList_Data reads this flag. The battle cost label is shown only outside PvP.
        Page_Type_is_PvP = PvP;
        Battle_Cost.gameObject.SetActive(!PvP);
    }

    public void ChangeToIndividual_Mode(bool Individual)
    {
        // Individual mode moves slot 0 out of the grid into Grid2 and hides the grid and the pop
        // button. Leaving it moves slot 0 back and asks the grid to lay out its cells again.
        if(Individual)
        {
            HeroList_Grid.gameObject.SetActive(false);

            HeroList_Sub[0].Self.transform.parent = Grid2.transform;
            HeroList_Sub[0].Self.transform.localPosition = new Vector3(0, 0, 0);
            Button_CheckPop_inClick.gameObject.SetActive(false);
        }
        else
        {
            HeroList_Grid.gameObject.SetActive(true);

            HeroList_Sub[0].Self.transform.parent = HeroList_Grid.transform;
            HeroList_Sub[0].Self.transform.localPosition = new Vector3(0, 0, 0);
            HeroList_Grid.repositionNow = true;
            Button_CheckPop_inClick.gameObject.SetActive(true);
        }
    }

    public void SetCombatCost(int cost)
    {
        CombatCostLabel.text = cost.ToString();
    }

    public void SetCostBtnVisible(bool isVisible)
    {
        // The combat object and the cost button are never visible at the same time.
        CombatObj.SetActive(!isVisible);
        CostBtnObj.SetActive(isVisible);
    }

    public void SetButton_Close(GameObject fun_target, string fun_name, int fun_par)
    {
        UI_Manager.SetButtonFunction(Button_Close, fun_target, fun_name, fun_par);
    }

    public void SetButton_Close_Enable(bool enabled)
    {
        Button_Close.enabled = enabled;
    }

    public void SetButton_Fight(GameObject fun_target, string fun_name, int fun_par)
    {
        // Fight and Combat share one callback, so either button triggers the same handler.
        UI_Manager.SetButtonFunction(Button_Fight, fun_target, fun_name, fun_par);
        UI_Manager.SetButtonFunction(Button_Combat, fun_target, fun_name, fun_par);
    }

    public void SetBattle_Cost(int Cost_Stamina)
    {
        // Formats the localized battle-cost template with the stamina cost as its argument.
        Battle_Cost.text = string.Format(UI_Manager.getInstance().Get_String(StringReader_Type_Enum.UserInterface, (int)ULTIMA_MACRO.USERINTERFACE_BATTLE_COST), Cost_Stamina.ToString());
    }

    public Vector3 Get_ButtonFight_Position()
    {
        Vector3 pos = Vector3.zero;
        // Returns the button's screen position raised 20 pixels, with z flattened to 0.
        pos = MainCam.WorldToScreenPoint(Button_Fight.gameObject.transform.position);
        pos.y += 20.0f;
        pos.z = 0.0f;
        return pos;
    }

    public GameObject Get_ButtonFight_Object()
    {
        return Button_Fight.gameObject;
    }

    public Camera Get_MainCam()
    {
        return MainCam;
    }

    //=============================================================================
    // Button_CheckPop
    //=============================================================================
    public void SetButton_CheckPop(GameObject fun_target, string fun_name, int fun_par)
    {
        UI_Manager.SetButtonFunction(Button_CheckPop, fun_target, fun_name, fun_par);
    }

    public void SetPop_Label(int now_pop, int max_pop)
    {
        // A count of zero or less is wrapped in an NGUI colour tag, so (0, 5) gives
        // "[C43004]0[-]/5". Pop_Info2 mirrors the same text.
        if (now_pop > 0)
        {
            Pop_Info.text = now_pop.ToString() + "/" + max_pop.ToString();
        }
        else
        {
            Pop_Info.text = "[C43004]" + now_pop.ToString() + "[-]/" + max_pop.ToString();
        }

        Pop_Info2.text = Pop_Info.text;
    }

    public void SetButton_CheckPop_Touchable(bool Touchable)
    {
    }
    //=============================================================================
    // Hero_Appearance_List
    //=============================================================================
    public void EfxBegin()
    {
        // From this point on, SetHeroAppearanceList_Appearance plays the hero-to-battle effect.
        FristOpen = false;
    }

    public void SetHeroAppearanceList_Appearance(int index , int HeroID , int level)
    {
        // The slot is switched to its info panel before its model is built.
        HeroList_Sub[index].Set_To_Main_Info();
        HeroList_Sub[index].Show_Hero_Info(HeroID , level);

        // The effect plays only after EfxBegin and only when a model was created, at the model's
        // screen position.
        if (HeroList_Sub[index].Obj != null && !FristOpen)
        {
            Vector3 pos = Vector3.zero;
            pos = MainCam.WorldToScreenPoint(HeroList_Sub[index].Obj.transform.position);
            pos.z = 0.0f;
            UIEfxManager.getInstance().ShowHeroToBattle(pos);
        }
    }

    public void SetHeroAppearanceList_Button(int index, GameObject fun_target, string fun_name, int fun_par)
    {
        UI_Manager.SetButtonFunction(HeroList_Sub[index].Button, fun_target, fun_name, fun_par);
    }

    public void SetHeroAppearanceList_ExpInfo(int index, int HeroNowExp , int HeroMaxExp)
    {
        HeroList_Sub[index].Show_Hero_Level(HeroNowExp , HeroMaxExp);
    }

    public void SetHeroAppearanceList_Vancany(int index)
    {
        HeroList_Sub[index].Set_To_Vancany();
    }


    public void SetHeroAppearanceList_Lock(int index, int Unlock_level)
    {
        HeroList_Sub[index].Set_To_Lock();
        HeroList_Sub[index].SetUnlock_Level(Unlock_level);
    }

    public void Play_FullBattleList_Anime()
    {
        // Shakes every created entry that is currently in the isAttack state.
        for (int i = 0; i < HeroMenu_Length; i++)
        {
            if (HeroMenu[i] != null)
            {
                if (HeroMenu_Sub[i].State == UI_Type_ConfigHeroMenuState.isAttack)
                {
                    HeroMenu_Sub[i].Shake_Hero();
                }
            }
        }
    }
    //=============================================================================
    // Hero_List
    //=============================================================================
    public void SetHeroList_Data(int index , int HeroID , int unit_level)
    {
        // Indices of 30 or more are ignored.
        if (index < HeroMenu_Length)
        {

            GameObject obj = HeroMenu[index];

            if (obj == null)
            {
                //First time to create a item on list
                string obj_name = "Hero_" + ((index / 10) % 10).ToString() + ((index % 10).ToString());
                obj = UI_Manager.CreateObject(HeroMenu_DefaultUnit, obj_name, HeroMenu_Grid.transform);

                HeroMenu[index] = obj;
                HeroMenu_Sub[index] = obj.GetComponent<UI_Config_Sub_HeroList>();
                // This is the only place HaveData is set. Entries that were never created keep
                // both array slots null.
                HeroMenu_Sub[index].HaveData = true;
            }

            HeroMenu_Sub[index].SetMain_Info(HeroID, unit_level);

            // PvP hides the stamina block. A later SetState call turns it on again, except for
            // Evolutioning.
            if (Page_Type_is_PvP == true)
                HeroMenu_Sub[index].Stamina.SetActive(false);
            else
                HeroMenu_Sub[index].Stamina.SetActive(true);

            obj.SetActive(true);

            // Asks the grid to reposition its cells, so a new entry takes its place in the layout.
            HeroMenu_Grid.repositionNow = true;
        }
    }

    public void SetHeroList_Stamina(int Index, int Stamina, int MaxStamina)
    {

        // No index or HaveData check is made here, so the entry must already exist.
        UI_Config_Sub_HeroList HeroList = HeroMenu_Sub[Index];
        HeroList.SetStamina(Stamina, MaxStamina);
        // 5/5 sets FullStamina to true and calls ShowStaminaTime(false); 3/5 does the opposite.
        bool FullStamina = (Stamina >= MaxStamina);
        HeroList.FullStamina = FullStamina;
        HeroList.ShowStaminaTime(!FullStamina);
    }
    /// <summary>
    /// 開啟步力購買的判斷式
    /// </summary>
    public void SetHeroList_StaminaRegenButton(int Index, GameObject fun_target, string fun_name, object fun_par)
    {
        if (Index < HeroMenu_Length)
        {
            // Wires the stamina button of an existing entry; indices of 30 or more are ignored.
            UI_Manager.SetButtonFunction(HeroMenu_Sub[Index].Staminabutton, fun_target, fun_name, fun_par);
        }
    }
    public void SetHeroList_MainButton(int index , GameObject fun_target, string fun_name, int fun_par)
    {
        // Checks for null as well as HaveData, so uncreated indices are skipped.
        if (HeroMenu_Sub[index] != null && HeroMenu_Sub[index].HaveData)
        {
            HeroMenu_Sub[index].SetHeroList_MainButton(fun_target, fun_name, fun_par);
        }
    }

    public void SetHeroList_InfoButton(int index, GameObject fun_target, string fun_name, int fun_par)
    {
        // Checks only HaveData, so the entry must already exist; the same holds for the speed-up,
        // cost and state setters below.
        if (HeroMenu_Sub[index].HaveData)
        {
            HeroMenu_Sub[index].SetHeroList_InfoButton(fun_target, fun_name, fun_par);
        }
    }

    public void SetHeroList_SpeedUpButton(int index, GameObject fun_target, string fun_name, object fun_par)
    {
        if (HeroMenu_Sub[index].HaveData)
        {
            HeroMenu_Sub[index].SetHeroList_SpeedUpButton(fun_target, fun_name, fun_par);
        }
    }

    public void SetHeroList_SpeedUpCost(int index , int cost, bool isEnough)
    {
        if (HeroMenu_Sub[index].HaveData)
        {
            HeroMenu_Sub[index].Label_SpeedUpCost.text = cost.ToString();

            // The cost turns red when the player cannot afford the speed-up.
            if (isEnough)
            {
                HeroMenu_Sub[index].Label_SpeedUpCost.color = Color.white;
            }
            else
            {
                HeroMenu_Sub[index].Label_SpeedUpCost.color = Color.red;
            }
        }
    }

    public void SetHeroList_State(int index, UI_Type_ConfigHeroMenuState Type , bool Display)
    {
        if (HeroMenu_Sub[index].HaveData)
        {
            HeroMenu_Sub[index].SetState(Type, Display);
        }
    }

    public GameObject GetHeroList_Obj(int index)
    {
        // Returns the entry's main button object, or null when no entry exists at that index.
        if (HeroMenu_Sub[index] != null && HeroMenu_Sub[index].HaveData)
        {
            return HeroMenu_Sub[index].Main_Button.gameObject;
        }
        else
        {
            return null;
        }
    }

    public Camera GetHeroList_Cam()
    {
        // The camera on the draggable list camera's object, used for the scrolling list.
        return ListCamera.camera;
    }

    public void SetHeroList_Time(int index , string t)
    {
        if (HeroMenu_Sub[index] != null && HeroMenu_Sub[index].HaveData)
        {
            HeroMenu_Sub[index].Label_Time.text = t;
        }
        else
        {
            // Logs an error instead of throwing when the entry is missing.
            Debug.LogError("The index have no object , index:" + index.ToString());
        }
    }

    public void HeroList_Move(int index)
    {
    }


}
