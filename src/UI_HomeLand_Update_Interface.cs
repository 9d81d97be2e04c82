/*
 * Drives the homeland screen's overlay interface: player info, resource bars, currency, menu
 * buttons, the hero/building unit list and the expandable building list. Callers bind click
 * handlers through the Set*_Button methods, which pass a target object, a method name and a
 * parameter to UI_Manager.SetButtonFunction. They push values through the Set* display and count
 * methods and read back objects, cameras and screen points for tutorial tips. Awake must run
 * first: it finds the joystick buttons, creates the fixed pools of hero and building list slots,
 * and shows the hero tab. The animated setters keep the last shown value so that the next change
 * can tween from it.
 */
using System;
using UnityEngine;
using inch.dramevo;

public class UI_HomeLand_Update_Interface : MonoBehaviour
{
    /// <summary>
    /// Fixed pool sizes. Awake creates exactly this many hero and soldier slot objects, and later
    /// data only fills or hides these slots.
    /// </summary>
    private const int MAX_HERO_COUNT = 20;
    private const int MAX_SOLDIER_COUNT = 20;

    public GameObject HomelandParent;

    public Camera MainCamera;
    public Camera MeunCamera;
    public Camera BuildingListCamera;
    public Camera BuildingCamera;

    public UI_Root_Manager RootManager;

    public GameObject PlayerName;
    public UIButtonMessage_Plus ChatButton;
    public UIButtonMessage_Plus FastRechargeButton;
    public UIButtonMessage_Plus PlayerName_button;
    public UILabel PlayerName_label;
    public UILabel_SetContent PlayerLevel_label;
    public UISprite PlayerIcon;

    public GameObject Score;
    public UIButtonMessage_Plus Score_button;
    public UILabel Score_label;
    public BoxCollider BoxCollider_Rank;

    public GameObject Clony;
    public UISprite Clony_Hero;
    public UILabel Clony_Name;
    public UIButtonMessage_Plus Clony_button;

    public GameObject Mission;
    public UIButtonMessage_Plus Mission_button;
    public GameObject Mission_count_bak;
    public UILabel Mission_count_label;
    public GameObject Mission_count_tips_info;

    public UIButtonMessage_Plus CheckIn_button;
    public GameObject CheckIn_Tip;


    public GameObject Res_rmb;                              //人民币模块
    public UIButtonMessage_Plus Res_rmb_button;             //按钮
    public UILabel Res_rmb_label;                           //标签
    public UITween_LabelCount Res_rmb_label_tween;          //数字滚动模块
    public UITween_Shake Res_rmb_tween_shake;               //抖动模块

    public GameObject Shield;
    public UIButtonMessage_Plus Shield_button;
    public UIButtonMessage_Plus ButtonVIP;
    public UILabel VipLevel;
    public UILabel Shield_label;

    public GameObject Worker;
    public UIButtonMessage_Plus Worker_button;
    public UILabel Worker_label;

    public GameObject Gift;
    public UIButtonMessage_Plus Gift_button;
    public UITween_Shake Gift_New_Shake;
    public GameObject Gift_New_Obj;
    public UILabel Gift_count_label;

    public GameObject EVENT;
    public UIButtonMessage_Plus EVENT_button;
    public GameObject EVENT_Tip;

    public GameObject DailyEVENT;
    public UIButtonMessage_Plus DailyEVENT_button;

    public GameObject Res_1;                                //资源1（灵力）
    public UISprite Res_1_bar;                              //条子的显示
    public Transform Res_1_bar_trans;                       //条子的外挂
    public UITween_Scale Res_1_bar_tween;                   //条子的动画
    public UILabel Res_1_label_present;                     //资源的显示
    public UILabel_SetContent Res_1_label_max;              //资源的最大值
    public UITween_LabelCount Res_1_label_tween;            //数字滚动模块
    public UITween_Shake Res_1_tween_shake;                 //抖动模块
    public UIButtonMessage_Plus Res_1_button;               //加资源的按钮

    public GameObject Res_2;                                //资源2（金币）
    public UISprite Res_2_bar;
    public Transform Res_2_bar_trans;
    public UITween_Scale Res_2_bar_tween;
    public UILabel Res_2_label_present;
    public UILabel_SetContent Res_2_label_max;
    public UITween_LabelCount Res_2_label_tween;            //数字滚动模块
    public UITween_Shake Res_2_tween_shake;                 //抖动模块
    public UIButtonMessage_Plus Res_2_button;

    public GameObject Runes;
    public UIButtonMessage_Plus Runes_button;
    public UILabel Runes_label;

    public GameObject Info;
    public UIButtonMessage_Plus Info_button;
    public GameObject Info_count_bak;
    public UILabel Info_count_label;

    public GameObject Attack;
    public UIButtonMessage_Plus Attack_button;
    public GameObject Attack_tips;
    public GameObject Attack_tips_new;
    public GameObject Attack_tips_info;

    public GameObject Setting;
    public UIButtonMessage_Plus Setting_button;

    public GameObject Shop;
    public UIButtonMessage_Plus Shop_button;

    public GameObject Build;
    public UIButtonMessage_Plus Build_button;   

    public GameObject Hero;
    public UIButtonMessage_Plus Hero_button;
    public GameObject Hero_tips_info;

    public GameObject Joystick;
    /// <summary>
    /// Filled in Awake from the UIButtonMessage_Plus components on Joystick; they stay null if no
    /// component with the matching trigger is found.
    /// </summary>
    private UIButtonMessage_Plus Joystick_buttonPress;
    private UIButtonMessage_Plus Joystick_buttonRelease;
    public GameObject Joystick_bottom;
    private UIButtonMessage_Plus Joystick_bottom_buttonPress;
    private UIButtonMessage_Plus Joystick_bottom_buttonRelease;

    public GameObject OpenBotton;
    public TweenPosition OpenBottonTL_M;
    public GameObject OpenBottonBack;
    public GameObject OpenBottonList;
    public UISprite OpenBottonIcon;
    public GameObject MuneTip;

    public GameObject UnitLsit;
    public GameObject UnitLsit_Bak;
    public GameObject UnitLsit_List;
    public UIButtonMessage_Plus UnitLsit_Button;

    public UIDraggableCamera_plus ListCamera;
    public UITween_SpriteScale UnitLsitBackg_HList;                //人物列表显示的背景框
    public UITween_SpriteScale UnitLsitBackg_SList;                //建筑列表显示的背景框
    public UISprite UnitLsitBackgH;
    public UISprite UnitLsitBackgS;
    public UILabel SoldierPop;
    public TweenPosition UnitLsitBackgBR_M;                          //下层背景Mover
    public UISprite UnitLsitIcon_HList;
    public UISprite UnitLsitIcon_SList;
    public UISprite UnitLsitIconB_HList;
    public UISprite UnitLsitIconB_SList;
    public UITween_SpriteScale UnitLsitIconS_HList;
    public UITween_SpriteScale UnitLsitIconS_SList;
    public UITween_SpriteScale UnitLsitIconBS_HList;
    public UITween_SpriteScale UnitLsitIconBS_SList;
    public TweenPosition UnitLsitIconM_HList;
    public TweenPosition UnitLsitIconM_SList;
    public TweenPosition UnitLsitIconBM_HList;
    public TweenPosition UnitLsitIconBM_SList;

    public GameObject HeroList_List;
    public UIGrid HeroList_grid;
    public GameObject SoldierList_List;
    public UIGrid SoldierList_grid;

    public GameObject ChatBubbleObj;//聊天气泡

    //Hero_List显示的长度(只用于显示,不用于循环数据的最大值)  
    private int HeroListLength = MAX_HERO_COUNT;
    /// <summary>
    /// Slot controllers in display order, so HeroListSub[i] is the i-th icon in HeroList_grid.
    /// Awake fills it and it never grows.
    /// </summary>
    private UI_HomeLand_Update_HeroList_sub[] HeroListSub = new UI_HomeLand_Update_HeroList_sub[MAX_HERO_COUNT];
    //Building_List显示的长度(只用于显示,不用于循环数据的最大值)
    int UIHeroListLength;

    /// <summary>
    /// Like HeroListLength, it starts at the pool size so that Awake creates every slot.
    /// SetBuildList_Length later replaces it with the current count, which then bounds the index
    /// checks in SetBuildList_BuildInfo.
    /// </summary>
    private int SoldierListLength = MAX_SOLDIER_COUNT;
    private UI_HomeLand_Update_SoldierList_sub[] SoldierListSub = new UI_HomeLand_Update_SoldierList_sub[MAX_SOLDIER_COUNT];
    int UISoldierListLength;


    //记录修改前的给和血数据
    private int Res_rmb_present = 0;                //当前现有此时

    /// <summary>
    /// The values last written to the bars and labels. The animated setters read them as the tween
    /// start point before overwriting them.
    /// </summary>
    private int Res_1_present = 0;                  //TPEnergy 1
    private int Res_2_present = 0;                  //TPMoney 2

    /// <summary>
    /// Current maximum per resource, used as the denominator in every GetPercent call. It stays 0
    /// until SetRes_1_max or SetRes_2_max runs.
    /// </summary>
    private int Res_1_max = 0;                      //TPEnergy 1
    private int Res_2_max = 0;                      //TPMoney 2

    public GameObject GameObject_BuildingSubList;
    public UIGrid Grid_BuildingSubList;
    public UISprite BackGround_BuildingList;
    public UISprite Sprite_BuildingList_Arrow;
    public UIButtonMessage_Plus Button_Open_BuildingList;
    public UITween_Position Tween_BuildingList;
    /// <summary>
    /// Grows on demand in SetBuildingListInfo and is never shrunk. ResetBuildingList only hides its
    /// entries.
    /// </summary>
    public BetterList<UI_HomeLand_BuildingList_Sub> BuildingSubList = new BetterList<UI_HomeLand_BuildingList_Sub>();
    /// <summary>
    /// Mirrors whether the building list was last toggled open. Only OpenOrCloseBuildingList flips
    /// it; direct calls to OpenBuildingList or CloseBuildingList leave it unchanged.
    /// </summary>
    bool mIsBuildingListOpen = false;

    public GameObject GameObject_First_Recharge;
    public TweenAlpha Tween_First_Recharge;
    public UIButtonMessage_Plus Button_First_Recharge;

    public UIButtonMessage_Plus Button_Hero;
    /// <summary>
    /// Euler angles assigned directly to the arrow sprite: 90 degrees about z when open, 270 when
    /// closed.
    /// </summary>
    Vector3 Open_Arrow = new Vector3(0, 0, 90);
    Vector3 Close_Arrow = new Vector3(0, 0, 270);
    /// <summary>
    /// Must run before any other method here, because the list setters index into the slot arrays
    /// it fills and the joystick setters rely on the buttons it finds.
    /// </summary>
    public void Awake()
    {
        //角色移动的按钮
        UIButtonMessage_Plus[] allBtns = Joystick.GetComponents<UIButtonMessage_Plus>();
        // The joystick object carries several message components. The one triggered on release and
        // the one triggered on press are stored separately, and if two share a trigger the later
        // one in the array wins.
        foreach (UIButtonMessage_Plus button in allBtns)
        {
            if (button != null)
            {
                if (button.trigger == UIButtonMessage_Plus.Trigger.OnRelease)
                {
                    Joystick_buttonRelease = button;
                }
                else if (button.trigger == UIButtonMessage_Plus.Trigger.OnPress)
                {

                    Joystick_buttonPress = button;
                }
            }
        }
        //角色移动的按钮--底部
        allBtns = Joystick_bottom.GetComponents<UIButtonMessage_Plus>();
        foreach (UIButtonMessage_Plus button in allBtns)
        {
            if (button != null)
            {
                if (button.trigger == UIButtonMessage_Plus.Trigger.OnRelease)
                {
                    Joystick_bottom_buttonRelease = button;
                }
                else if (button.trigger == UIButtonMessage_Plus.Trigger.OnPress)
                {

                    Joystick_bottom_buttonPress = button;
                }
            }
        }

        /*------------------角色列表------------------*/
        HeroListSub.Initialize();
        // Uses HeroListLength, which is still MAX_HERO_COUNT at this point, so all 20 slots are
        // created inactive under the grid.
        for (int i = 0; i < HeroListLength; i++)
        {
            // The name holds the last two decimal digits of i, for example i = 7 gives "Hero_07"
            // and i = 13 gives "Hero_13", so names sort in display order.
            GameObject btn = UI_Manager.CreateObject(HeroList_List, "Hero_" + ((i / 10) % 10) + (i % 10), HeroList_grid.transform);

            UI_HomeLand_Update_HeroList_sub hlus = btn.GetComponent<UI_HomeLand_Update_HeroList_sub>();
            HeroListSub[i] = hlus;
            btn.SetActive(false);
        }
        /*------------------建筑列表------------------*/
        SoldierListSub.Initialize();
        for (int i = 0; i < SoldierListLength; i++)
        {
            GameObject btn = UI_Manager.CreateObject(SoldierList_List, "Soldier_" + ((i / 10) % 10) + (i % 10), SoldierList_grid.transform);

            UI_HomeLand_Update_SoldierList_sub hlus = btn.GetComponent<UI_HomeLand_Update_SoldierList_sub>();
            SoldierListSub[i] = hlus;
            btn.SetActive(false);
        }

        // Both grids are flagged for re-layout before ShowHeroList, which then shows the hero grid
        // and hides the soldier grid and sets UnitList_TypeHero to true.
        HeroList_grid.repositionNow = true;
        SoldierList_grid.repositionNow = true;
        ShowHeroList();
    }

    /// <summary>
    /// Returns UI units per screen pixel along the axis the UI scales by. When the screen type is
    /// BaseOnHeight it divides UI_Manager's height for MainCamera by Screen.height; otherwise it
    /// divides the width by Screen.width.
    /// </summary>
    public float GetCameraRate()
    {
        if (UI_Manager.getInstance().GetScreenType() == UI_Type_ScreenType.BaseOnHeight)
        {
            return UI_Manager.getInstance().GetScreenHeight(MainCamera) / Screen.height;
        }
        else
        {
            return UI_Manager.getInstance().GetScreenWidth(MainCamera) / Screen.width;
        }
    }
    /// <summary>
    /// Unlike GetCameraRate, these divide by the reference resolution stored on RootManager rather
    /// than by the pixel size, one axis each.
    /// </summary>
    public float GetCameraRate_x()
    {
        return UI_Manager.getInstance().GetScreenWidth(MainCamera) / RootManager.UIReference_Width;
    }
    public float GetCameraRate_y()
    {
        return UI_Manager.getInstance().GetScreenHeight(MainCamera) / RootManager.UIReference_Height;
    }

    public void SetHomelandDisplay(bool isDisplay)
    {
        HomelandParent.SetActive(isDisplay);
    }

    //前期资源的接口
    public void SetRes_1_Button(GameObject fun_target, string fun_name, int fun_par)
    {
        UI_Manager.SetButtonFunction(Res_1_button, fun_target, fun_name, fun_par);
    }
    public void SetRes_1_Display(bool isDisplay)
    {
        Res_1.SetActive(isDisplay);
    }
    /// <summary>
    /// Snaps the bar and label with no animation and records the value. The bar scale uses the
    /// stored Res_1_max, so SetRes_1_max should be called first or the bar is scaled against a
    /// stale maximum.
    /// </summary>
    public void SetRes_1_present(int i)  //设置现有量（直接）
    {      
        //1:设置现有的长条
        Res_1_bar_trans.localScale = new Vector3(UI_Manager.GetPercent(i, Res_1_max), 1, 1);

        //2:设置现有的文字
        Res_1_label_present.text = UI_Manager.SetAmountFormat(i);

        Res_1_present = i;
    }
    /// <summary>
    /// Animates from the last recorded value to i over AnimeTime. Both tweens get their From and To
    /// before Res_1_present is overwritten at the end, which is why the update comes last.
    /// </summary>
    public void SetRes_1_present(int i, float AnimeTime)  //设置现有量（带动画）
    {
        //前期动画设置
        Res_1_bar_tween.From = new Vector3(UI_Manager.GetPercent(Res_1_present, Res_1_max), 1, 1);
        Res_1_bar_tween.To = new Vector3(UI_Manager.GetPercent(i, Res_1_max), 1, 1);
        Res_1_label_tween.From = Res_1_present;
        Res_1_label_tween.To = i;

        //播放
        if (Res_1_present != i)
        {
            Res_1_bar_tween.Play(true, true, AnimeTime);
            Res_1_label_tween.Play(true, true, AnimeTime);

            // The shake runs only for a timed change, so a zero-duration update changes the number
            // without shaking.
            if (AnimeTime > 0)
            {
                Res_1_tween_shake.Play(true, AnimeTime);
            }
        }
        else
        {
            Res_1_bar_tween.Play(true, true, 0);
            Res_1_label_tween.Play(true, true, 0);
        }

        Res_1_present = i;
    }
    /// <summary>
    /// Rescales the bar against the new maximum using the recorded present value and rewrites the
    /// max label. The present label is left as is.
    /// </summary>
    public void SetRes_1_max(int i)						//设定资源的最大值
    {
        //1:设置现有的长条
        Res_1_bar_trans.localScale = new Vector3(UI_Manager.GetPercent(Res_1_present, i), 1, 1);

        //2:设置现有的最大值
        Res_1_label_max.SetContentParams(UI_Manager.SetAmountFormat(i));

        Res_1_max = i;
    }

	public void SetRes_2_Button(GameObject fun_target, string fun_name, int fun_par)
	{
	    UI_Manager.SetButtonFunction(Res_2_button, fun_target, fun_name, fun_par);
	}
	public void SetRes_2_Display(bool isDisplay)
	{
	    Res_2.SetActive(isDisplay);
	}
	/// <summary>
	/// Same flow as SetRes_1_present, applied to the second resource's bar, label and stored value.
	/// </summary>
	public void SetRes_2_present(int i)  //设置现有量（直接）
    {
        //1:设置现有的长条
        Res_2_bar_trans.localScale = new Vector3(UI_Manager.GetPercent(i, Res_2_max), 1, 1);

        //2:设置现有的文字
        Res_2_label_present.text = UI_Manager.SetAmountFormat(i);

        Res_2_present = i;
    }
    /// <summary>
    /// Same tween logic as the animated SetRes_1_present: From comes from Res_2_present, a
    /// zero-duration play is used when nothing changed, and the shake runs only when AnimeTime is
    /// positive.
    /// </summary>
    public void SetRes_2_present(int i, float AnimeTime)  //设置现有量（带动画）
    {
        //前期动画设置
        Res_2_bar_tween.From = new Vector3(UI_Manager.GetPercent(Res_2_present, Res_2_max), 1, 1);
        Res_2_bar_tween.To = new Vector3(UI_Manager.GetPercent(i, Res_2_max), 1, 1);
        Res_2_label_tween.From = Res_2_present;
        Res_2_label_tween.To = i;

        //播放
        if (Res_2_present != i)
        {
            Res_2_bar_tween.Play(true, true, AnimeTime);
            Res_2_label_tween.Play(true, true, AnimeTime);

            if (AnimeTime > 0)
            {
                Res_2_tween_shake.Play(true, AnimeTime);
            }
        }
        else
        {
            Res_2_bar_tween.Play(true, true, 0);
            Res_2_label_tween.Play(true, true, 0);
        }

        Res_2_present = i;
    }
    /// <summary>
    /// Same as SetRes_1_max for the second resource; it must precede SetRes_2_present for the bar
    /// ratio to use the right maximum.
    /// </summary>
    public void SetRes_2_max(int i)						//设定资源的最大值
    {
        //1:设置现有的长条
        Res_2_bar_trans.localScale = new Vector3(UI_Manager.GetPercent(Res_2_present, i), 1, 1);

        //2:设置现有的最大值
        Res_2_label_max.SetContentParams(UI_Manager.SetAmountFormat(i));

        Res_2_max = i;
    }

	public void SetRunes_Button(GameObject fun_target, string fun_name, int fun_par)
	{
	    UI_Manager.SetButtonFunction(Runes_button, fun_target, fun_name, fun_par);
	}
	public void SetRunes_Display(bool isDisplay)
	{
	    Runes.SetActive(isDisplay);
	}
	public void SetRunes_Count(int i)
	{
	    Runes_label.text = i.ToString();
	}

    /// <summary>
    /// 打开聊天
    /// </summary>
    public void SetChatButton(GameObject funcTarget, string funcName, System.Object funcPara)
    {
        UI_Manager.SetButtonFunction(ChatButton, funcTarget, funcName, funcPara);
    }

    /// <summary>
    /// The handler is bound only while the button object is active. If it is hidden at the time of
    /// the call, this has no effect, and the button needs a new call after
    /// SetFastRechargeBtnDisplay(true).
    /// </summary>
    public void SetFastRechargeButton(GameObject funcTarget, string funcName, System.Object funcPara)
    {
        if (FastRechargeButton.gameObject.activeSelf)
            UI_Manager.SetButtonFunction(FastRechargeButton, funcTarget, funcName, funcPara);
    }

    public void SetFastRechargeBtnDisplay(bool display)
    {
        FastRechargeButton.gameObject.SetActive(display);
    }

    public void SetChatAcitve(bool active)
    {
        ChatButton.gameObject.SetActive(active);
    }

    public GameObject GetOpenChatButton_Obj()
    {
        return ChatButton.gameObject;
    }

    public void SetAttack_Button(GameObject fun_target, string fun_name, int fun_par)
    {
        UI_Manager.SetButtonFunction(Attack_button, fun_target, fun_name, fun_par);
    }
    public void SetAttack_Display(bool isDisplay)
    {
        Attack.SetActive(isDisplay);
    }
    public void SetAttack_TipsDisplay(bool isDisplay)
    {
        Attack_tips.SetActive(isDisplay);
    }
    public void SetAttack_TipsDisplay_New(bool isDisplay)
    {
        Attack_tips_new.SetActive(isDisplay);
    }
    public void SetAttack_TipsDisplay_Info(bool isDisplay)
    {
        Attack_tips_info.SetActive(isDisplay);
    }

    /// <summary>
    /// Projects the Attack object's world position through MainCamera into screen pixels and raises
    /// it 10 pixels. The z component keeps the camera depth here, while the other position getters
    /// zero it.
    /// </summary>
    public Vector3 GetAttackButton_Position()
    {
        Vector3 v = Vector3.zero;
        v = MainCamera.WorldToScreenPoint(Attack.transform.position);
        v.y += 10;
        return v;
    }

    public GameObject Get_Attack_Btn()
    {
        return Attack;
    }

	public void SetInfo_Button(GameObject fun_target, string fun_name, int fun_par)
	{
	    UI_Manager.SetButtonFunction(Info_button, fun_target, fun_name, fun_par);
	}
	public void SetInfo_Display(bool isDisplay)
	{
	    Info.SetActive(isDisplay);
	}
	public void SetInfo_Count(int i)
	{
	    Info_count_label.text = i.ToString();
	}
	/// <summary>
	/// Showing the count badge while the menu is collapsed also lights MuneTip. Hiding it never
	/// turns MuneTip off; ChangeMenuList re-evaluates MuneTip when the menu is collapsed again.
	/// </summary>
	public void SetInfo_Count_Display(bool isDisplay)
	{
	    Info_count_bak.SetActive(isDisplay);
        if (OpenBotton_Open==false && isDisplay == true)
        {
            MuneTip.SetActive(true);
        }
	}

    //------------------------------------------已废弃------------------------------------------------
	public void SetHero_Button(GameObject fun_target, string fun_name, int fun_par)
	{
	}
	public void SetHero_Display(bool isDisplay)
	{
	}

    
    public void SetHero_TipsDisplay_Touch(bool isDisplay)
    {
    }
	public void SetHero_TipsDisplay_New(bool isDisplay)
	{
	}
	/// <summary>
	/// The only method in this group that changes anything: it toggles the hero tips object.
	/// </summary>
	public void SetHero_TipsDisplay_Info(bool isDisplay)
	{
	    Hero_tips_info.SetActive(isDisplay);
	}
    //--------------------------------------------------------------------------------------------------

	public void SetShop_Button(GameObject fun_target, string fun_name, int fun_par)
	{
	    UI_Manager.SetButtonFunction(Shop_button, fun_target, fun_name, fun_par);
	}
	public void SetShop_Display(bool isDisplay)
	{
	    Shop.SetActive(isDisplay);
	}

	public void SetBuild_Button(GameObject fun_target, string fun_name, int fun_par)
	{
	    UI_Manager.SetButtonFunction(Build_button, fun_target, fun_name, fun_par);
	}
	public void SetBuild_Display(bool isDisplay)
	{
	    Build.SetActive(isDisplay);
	}

    /// <summary>
    /// Screen point of the Build object through MainCamera, raised 30 pixels with z set to 0.
    /// </summary>
    public Vector3 GetBuildButton_Position()
    {
        Vector3 v = Vector3.zero;
        v = MainCamera.WorldToScreenPoint(Build.transform.position);
        v.y += 30;
        v.z = 0;
        return v;
    }

    public GameObject GetBuildButton_Obj()
    {
        return Build_button.gameObject;
    }

    public GameObject GetShopButton_Obj()
    {
        return Shop_button.gameObject;
    }

    public GameObject GetHeroButton_Obj()
    {
        return Button_Hero.gameObject;
    }

    public GameObject GetNickName_Obj()
    {
        return PlayerName_button.gameObject;
    }
	public void SetSetting_Button(GameObject fun_target, string fun_name, int fun_par)
	{
        UI_Manager.SetButtonFunction(Setting_button, fun_target, fun_name, fun_par);
	}
	public void SetSetting_Display(bool isDisplay)
	{
	    Setting.SetActive(isDisplay);
	}

    /// <summary>
    /// Binds the same handler to the press buttons on both joystick objects. The guard tests only
    /// the main joystick's button, so the bottom one is bound whenever the main one was found.
    /// </summary>
    public void SetJoystick_Button_Press(GameObject fun_target, string fun_name, int fun_par)
    {
        if (Joystick_buttonPress != null)
        {
            UI_Manager.SetButtonFunction(Joystick_buttonPress, fun_target, fun_name, fun_par);
            UI_Manager.SetButtonFunction(Joystick_bottom_buttonPress, fun_target, fun_name, fun_par);
        }
    }

    public void SetJoystick_Button_Release(GameObject fun_target, string fun_name, int fun_par)
    {
        if (Joystick_buttonRelease != null)
        {
            UI_Manager.SetButtonFunction(Joystick_buttonRelease, fun_target, fun_name, fun_par);
            UI_Manager.SetButtonFunction(Joystick_bottom_buttonRelease, fun_target, fun_name, fun_par);
        }
    }
    /// <summary>
    /// Both joystick objects are always shown or hidden together.
    /// </summary>
    public void SetJoystick_Display(bool isDisplay)
    {
        Joystick.SetActive(isDisplay);
        Joystick_bottom.SetActive(isDisplay);
    }

    public void SetPlayerName_Button(GameObject fun_target, string fun_name, int fun_par)
    {
        UI_Manager.SetButtonFunction(PlayerName_button, fun_target, fun_name, fun_par);
    }
    public void SetPlayerName_Display(bool isDisplay)
    {
        PlayerName.SetActive(isDisplay);
    }
    public void SetPlayerName_Name(string str)
    {
        PlayerName_label.text = str;
    }
    public void SetPlayerLevel(int Level)
    {
        PlayerLevel_label.SetContentParams(Level.ToString());
    }
    /// <summary>
    /// An IconID of 0 is replaced by the fixed icon id 8000 before the sprite name is looked up;
    /// every other id is looked up as given.
    /// </summary>
    public void SetPlayerIcon(int IconID)
    {
        if (IconID != 0)
        {
            PlayerIcon.spriteName = UI_Manager.getInstance().Get_SpriteName(UI_Type_UIReader.Icon, IconID);
        }
        else
        {
            PlayerIcon.spriteName = UI_Manager.getInstance().Get_SpriteName(UI_Type_UIReader.Icon, 8000);//未上传头像的默认头像
        }
    }
    public void SetScore_Button(GameObject fun_target, string fun_name, int fun_par)
    {
        UI_Manager.SetButtonFunction(Score_button, fun_target, fun_name, fun_par);
    }
    public void SetRankBoxActive(bool isActive)
    {
        BoxCollider_Rank.gameObject.SetActive(isActive);
    }
    public void SetScore_Display(bool isDisplay)
    {
        Score.SetActive(isDisplay);
    }
    public void SetScore_Score(int i)
    {
        Score_label.text = i.ToString();
    }

    public void SetMission_Button(GameObject fun_target, string fun_name, int fun_par)
    {
        UI_Manager.SetButtonFunction(Mission_button, fun_target, fun_name, fun_par);
    }
    public void SetMission_Display(bool isDisplay)
    {
        Mission.SetActive(isDisplay);
    }
    public void SetMission_Count(int i)
    {
        Mission_count_label.text = i.ToString();
    }
    public void SetMission_Count_Display(bool isDisplay)
    {
        Mission_count_label.gameObject.SetActive(false);
    }
  
    /// <summary>
    /// Same rule as SetInfo_Count_Display: turning the tip on while the menu is collapsed lights
    /// MuneTip as well.
    /// </summary>
    public void SetMission_TipsDisplay_Info(bool isDisplay)
    {
        Mission_count_tips_info.SetActive(isDisplay);
        if (OpenBotton_Open == false && isDisplay == true)
        {
            MuneTip.SetActive(true);
        }
    }
    /// <summary>
    /// Unlike the other getters, this projects through MeunCamera, because Mission belongs to the
    /// menu camera's view. It then moves the point 20 pixels left and zeroes z.
    /// </summary>
    public Vector3 GetMissionButton_Position()
    {
        Vector3 v = Vector3.zero;
        v = MeunCamera.WorldToScreenPoint(Mission.transform.position);
        v.x -= 20;
        v.z = 0;
        return v;
    }
    public GameObject  GetMissionButton_Obj()
    {
        return Mission;
    }

    public void SetCheckIn_Button(GameObject fun_target, string fun_name, int fun_par)
    {
        UI_Manager.SetButtonFunction(CheckIn_button, fun_target, fun_name, fun_par);
    }
    public void SetCheckIn_TipsDisplay(bool isDisplay)
    {
        CheckIn_Tip.SetActive(isDisplay);
    }
    public void SetCheckIn_Display(bool isDisplay)
    {
        CheckIn_button.gameObject.SetActive(isDisplay);
    }
    public GameObject Get_Gift_Btn_Obj()
    {
        return Gift;
    }

    public Camera GetMeunCam()
    {
        return MeunCamera;
    }

    public Camera GetMainCam()
    {
        return MainCamera;
    }

    /*------------------------人民币相关------------------------*/
    public void SetRes_rmb_Button(GameObject fun_target, string fun_name, int fun_par)
    {
        UI_Manager.SetButtonFunction(Res_rmb_button, fun_target, fun_name, fun_par);
    }
    public void SetRes_rmb_Display(bool isDisplay)
    {
        Res_rmb_button.gameObject.SetActive(isDisplay);
    }
    /// <summary>
    /// Writes the currency label directly and records the value, which becomes the From of the next
    /// animated call.
    /// </summary>
    public void SetRes_rmb_Value(int i)  //设置现有量（直接）
    {     
        //设置现有的文字
        Res_rmb_label.text = UI_Manager.SetAmountFormat(i);

        Res_rmb_present = i;
    }
    /// <summary>
    /// Same scheme as the resource setters, but with only a label tween and no bar. The shake is
    /// started without a duration argument.
    /// </summary>
    public void SetRes_rmb_Value(int i, float AnimeTime)  //设置现有量（带动画）
    {        
        Res_rmb_label_tween.From = Res_rmb_present;
        Res_rmb_label_tween.To = i;

        //播放
        if (Res_rmb_present != i)
        {
            Res_rmb_label_tween.Play(true, true, AnimeTime);

            if (AnimeTime > 0)
            {
                Res_rmb_tween_shake.Play(true);
            }
        }
        else
        {
            Res_rmb_label_tween.Play(true, true, 0);
        }
        Res_rmb_present = i;
    }

    public void SetShield_Button(GameObject fun_target, string fun_name, int fun_par)
    {
        UI_Manager.SetButtonFunction(Shield_button, fun_target, fun_name, fun_par);
    }

    public void SetButtonVIP(GameObject funcTarget, string funcName, System.Object funcPara)
    {
        UI_Manager.SetButtonFunction(ButtonVIP, funcTarget, funcName, funcPara);
    }

    public void SetVipLevel(int lv)
    {
        VipLevel.text = lv.ToString();
    }

    public void SetShield_Display(bool isDisplay)
    {
        Shield.SetActive(isDisplay);
    }
    /// <summary>
    /// A null t does not write text; instead the UILabel_SetContent component on the same object is
    /// re-initialised. Any other string, including an empty one, is written as is.
    /// </summary>
    public void SetShield_Time(string t)
    {
        if (t == null)
        {
            UILabel_SetContent tmpLSC = Shield_label.gameObject.GetComponent<UILabel_SetContent>();
            tmpLSC.Init();
        }
        else
        {
            Shield_label.text = t;
        }
    }

    public void SetWorker_Button(GameObject fun_target, string fun_name, int fun_par)
    {
        UI_Manager.SetButtonFunction(Worker_button, fun_target, fun_name, fun_par);
    }
    public void SetWorker_Display(bool isDisplay)
    {
        Worker.SetActive(isDisplay);
    }
    /// <summary>
    /// Formats as present/max, for example 3 and 5 give "3/5".
    /// </summary>
    public void SetWorker_Count(int present, int max)
    {
        Worker_label.text = present.ToString() + "/" + max.ToString();
    }
    /// <summary>
    /// Screen point of Worker through MainCamera, moved 30 pixels left with z set to 0.
    /// </summary>
    public Vector3 GetWorker_Position()
    {
        Vector3 v = Vector3.zero;
        v = MainCamera.WorldToScreenPoint(Worker.transform.position);
        v.x -= 30;
        v.z = 0;
        return v;
    }

    public GameObject GetWorker_Obj()
    {
        return Worker.gameObject;
    }

    public void SetClony_Button(GameObject fun_target, string fun_name, int fun_par)
    {
        UI_Manager.SetButtonFunction(Clony_button, fun_target, fun_name, fun_par);
    }
    public void SetClony_Display(bool isDisplay)
    {
        Clony.SetActive(isDisplay);
    }
    /// <summary>
    /// The hero icon uses the Head reader with the Little suffix, so hero_IconID must be a head
    /// icon id rather than a general icon id.
    /// </summary>
    public void SetClony_Info(int hero_IconID, string player_Name)
    {
        Clony_Name.text = player_Name;
        Clony_Hero.spriteName = UI_Manager.getInstance().Get_SpriteName_WithSuffix(UI_Type_UIReader.Head, hero_IconID, UI_Type_SuffixType.Little);
    }

    /// <summary>
    /// Shows or hides the menu toggle, its background and its list together. It does not change
    /// OpenBotton_Open, so the tracked state can differ from what is shown.
    /// </summary>
    public void SetMenuButton_Display(bool isDisplay)
    {
        OpenBotton.SetActive(isDisplay);
        OpenBottonBack.SetActive(isDisplay);
        OpenBottonList.SetActive(isDisplay);
    } 

    ///////////////////////////------Gift-活动图标-------///////////////////////////
    public void SetGift_Button(GameObject fun_target, string fun_name, int fun_par)
    {
        UI_Manager.SetButtonFunction(Gift_button, fun_target, fun_name, fun_par);
    }
    public void SetGift_Display(bool isDisplay)
    {
        Gift.SetActive(isDisplay);
    }
    public void SetGift_Count(int i)
    {
        Gift_count_label.text = i.ToString();
    }
    public void SetGift_Count_Display(bool isDisplay)
    {
        Gift_count_label.gameObject.SetActive(false);
    }

    /// <summary>
    /// Lights MuneTip under the same rule as the other new-item markers.
    /// </summary>
    public void SetGift_New_Effect_Dispaly(bool isDisplay)
    {
        Gift_New_Obj.SetActive(isDisplay);
        if (OpenBotton_Open == false && isDisplay == true)
        {
            MuneTip.SetActive(true);
        }
    }

    public void SetEvent_button_Button(GameObject fun_target, string fun_name, int fun_par)
    {
        UI_Manager.SetButtonFunction(EVENT_button, fun_target, fun_name, fun_par);
    }

    public void SetEvent_Display(bool isDisplay)
    {
        EVENT.SetActive(isDisplay);
    }

    public void SetEvent_button_Effect_Dispaly(bool isDisplay)
    {
        EVENT_Tip.SetActive(isDisplay);
    }

    public void SetDailyEvent_button_Button(GameObject fun_target, string fun_name, int fun_par)
    {
        UI_Manager.SetButtonFunction(DailyEVENT_button, fun_target, fun_name, fun_par);
    }


    public void SetDailyEvent_Display(bool isDisplay)
    {
        DailyEVENT.SetActive(isDisplay);
    }

    public bool HasOpenMenu()
    {
        return OpenBotton_Open;
    }

    /// <summary>
    /// Acts only while the menu is open. It returns MeunCamera to the origin and sends it a press
    /// so that drag state restarts from there.
    /// </summary>
    public void ResetMenuListCamera()
    {
        if (OpenBotton_Open)
        {
            MeunCamera.transform.localPosition = new Vector3(-0, 0, 0);
            MeunCamera.GetComponent<UIDraggableCamera_plus>().Press(true);
        }
    }

    /// <summary>
    /// The menu starts as expanded. ChangeMenuList is the only method that flips this flag, and the
    /// tip setters read it to decide whether to light MuneTip.
    /// </summary>
    bool OpenBotton_Open = true;
    /// <summary>
    /// Toggles the menu. Expanding plays the slide tween forward, shows the back and list, turns
    /// the icon to -90 degrees and clears MuneTip. Collapsing snaps everything back without a
    /// tween.
    /// </summary>
    public void ChangeMenuList()
    {
        if (OpenBotton_Open == false)
        {      
            MeunCamera.GetComponent<UIDraggableCamera_plus>().Press(true);
            UI_Manager.PlayTween(OpenBottonTL_M, true, true);
            OpenBottonBack.SetActive(true);
            OpenBottonList.SetActive(true);
            OpenBotton_Open = true;
            OpenBottonIcon.transform.localRotation = Quaternion.Euler(0,0,-90);
            MuneTip.SetActive(false);
        }
        else
        { 
            MeunCamera.GetComponent<UIDraggableCamera_plus>().Press(true);
            MeunCamera.transform.localPosition = new Vector3(-0, 0, 0);
            // On collapse the slider is placed at a fixed local position instead of tweening back,
            // so the next expand tween starts from this spot.
            OpenBottonTL_M.transform.localPosition = new Vector3(-60, 24, 0); 
            OpenBottonBack.SetActive(false);
            OpenBottonList.SetActive(false);
            OpenBotton_Open = false;
            OpenBottonIcon.transform.localRotation = Quaternion.Euler(0, 0, 90);


          // After collapsing, MuneTip is recomputed from the four markers: the mission tip, the
          // info badge, the gift shake component being enabled, and the gift new-marker. Any one
          // of them keeps MuneTip on.
          if  (Mission_count_tips_info.activeSelf == true
                || Info_count_bak.activeSelf == true 
                || (Gift_New_Shake.enabled == true && Gift_New_Shake != null) 
                || Gift_New_Obj.activeSelf==true
                )
            {
                MuneTip.SetActive(true);
            }
            else
            {
                MuneTip.SetActive(false);
            }
        }
    }

    public void SetUnitList_Button(GameObject fun_target, string fun_name, int fun_par)
    {
        UI_Manager.SetButtonFunction(UnitLsit_Button, fun_target, fun_name, fun_par);
    }

    /// <summary>
    /// True while the hero tab is shown. ShowHeroList and ShowSoldierList set it, and the length
    /// setters read it to decide whether to move the lower background.
    /// </summary>
    bool UnitList_TypeHero = true;
    public bool Get_UnitList_Type()
    {
        return UnitList_TypeHero == true;
    }
    /// <summary>
    /// Switches to the tab that is not currently shown.
    /// </summary>
    public void ChangeUnitList()
    {
        if (UnitList_TypeHero == false)
        {
            ShowHeroList();
        }
        else
        {
            ShowSoldierList();
        }
    }
    public void SetUnitList_Display(bool isDisplay)
    {
        UnitLsit.SetActive(isDisplay);
        UnitLsit_Bak.SetActive(isDisplay);
        UnitLsit_List.SetActive(isDisplay);
    }
    /// <summary>
    /// Sizes the hero tab for up to five visible icons. Longer lists get a fixed width of five
    /// cells plus a margin, drag scrolling on every slot, and UIHeroListLength capped at 6.
    /// </summary>
    public void SetHeroList_Length(int length)
    {
        if (length <= 5)
        {
            UnitLsitBackgH.width = (int)(HeroList_grid.cellWidth * length + 120);
            UnitLsitBackg_HList.To = new Vector2(HeroList_grid.cellWidth * length + 120, 114);
            UIHeroListLength = length;
            foreach (UI_HomeLand_Update_HeroList_sub hs in HeroListSub)
            {
                hs.DragCamera.enabled = false;
            }

            // Centres the grid on its cells. For example, with a cellWidth of 100 and a length of
            // 3 the grid x is -100, so the cells sit at -100, 0 and 100.
            HeroList_grid.transform.localPosition = new Vector3(-(HeroList_grid.cellWidth * (length - 1)) / 2, -7, 100);
        }
        else
        {
            UnitLsitBackgH.width = (int)(HeroList_grid.cellWidth * 5 + 160); ;
            UnitLsitBackg_HList.To = new Vector2(HeroList_grid.cellWidth * 5 + 160, 114);
            // Six is used as a marker for a scrolling list. ShowHeroList tests UIHeroListLength <
            // 6 to choose the fixed background position.
            UIHeroListLength = 6;

            foreach (UI_HomeLand_Update_HeroList_sub hs in HeroListSub)
            {
                hs.DragCamera.enabled = true;
            }

            HeroList_grid.transform.localPosition = new Vector3(-(HeroList_grid.cellWidth * 4) / 2 - 22, -3, 100);
        }

        // From here on, HeroListLength bounds every index check in the hero slot setters, so slots
        // at or past length are ignored by them.
        HeroListLength = length;

        // The lower background is tweened only when the hero tab is visible. With a cellWidth of
        // 100 and 3 heroes the target x is 400.
        if (UnitList_TypeHero == true)
        {
            if (UIHeroListLength < 5)
            {
                UnitLsitBackgBR_M.to = new Vector3(HeroList_grid.cellWidth * UIHeroListLength + 100, -60, 0);
            }
            else
            {
                UnitLsitBackgBR_M.to = new Vector3(HeroList_grid.cellWidth * 5 + 145, -60, 0);
            }
            UI_Manager.PlayTween(UnitLsitBackgBR_M, true, true);
        }
    }
    /// <summary>
    /// The label is the UserInterface string 1702 followed by Now/Max, for example 12 and 30 give
    /// that prefix plus "12/30".
    /// </summary>
    public void SetPopulation(int Now, int Max)
    {
        SoldierPop.text = UI_Manager.getInstance().Get_String(StringReader_Type_Enum.UserInterface, 1702) + Now.ToString() + "/" + Max.ToString();

    }
    /// <summary>
    /// Mirrors SetHeroList_Length for the building tab, with different widths, heights and offsets.
    /// A length of 0 also makes the tab button unclickable.
    /// </summary>
    public void SetBuildList_Length(int length)
    {
        if (length <= 5)
        {
            UnitLsitBackgS.width = (int)(SoldierList_grid.cellWidth * length + 120);
            UnitLsitBackg_SList.To = new Vector2(HeroList_grid.cellWidth * length + 120, 138);
            UISoldierListLength = length;
            foreach (UI_HomeLand_Update_SoldierList_sub hs in SoldierListSub)
            {
                hs.DragCamera.enabled = false;
            }

            // Centres the grid with a 10-unit shift. With a cellWidth of 100 and a length of 3 the
            // x is 10 - 100 = -90.
            SoldierList_grid.transform.localPosition = new Vector3(10 - SoldierList_grid.cellWidth * (length - 1) / 2, -3, 100);

            //没有创建建筑时无建筑按钮的交互
            if (length == 0)
            {
                UnitLsit_Button.enabled = false;
                UI_Manager.SetSpriteColorState(UnitLsitIcon_SList, UI_Type_SpriteColorState.Disabled);
                UI_Manager.SetSpriteColorState(UnitLsitIconB_SList, UI_Type_SpriteColorState.Disabled);
            }
            else
            {
                UnitLsit_Button.enabled = true;
                UI_Manager.SetSpriteColorState(UnitLsitIcon_SList, UI_Type_SpriteColorState.Default);
                UI_Manager.SetSpriteColorState(UnitLsitIconB_SList, UI_Type_SpriteColorState.Default);
            }
        }
        else
        {
            // Long lists leave UnitLsit_Button and the tab icon colours as the last call set them;
            // only the short-list branch changes them.
            UnitLsitBackgS.width = (int)(SoldierList_grid.cellWidth * 5 + 190);
            UnitLsitBackg_SList.To = new Vector2(HeroList_grid.cellWidth * 5 + 190, 138);
            UISoldierListLength = 6;
            foreach (UI_HomeLand_Update_SoldierList_sub hs in SoldierListSub)
            {
                hs.DragCamera.enabled = true;
            }

            SoldierList_grid.transform.localPosition = new Vector3(-(SoldierList_grid.cellWidth * 4) / 2 - 12, -3, 100); ;
        }

        SoldierListLength = length;

        // While the building tab is shown, the lower background is placed directly rather than
        // tweened. It becomes visible through the next ShowSoldierList tween.
        if (UnitList_TypeHero == false)
        {
            if (length < 6)
            {
                UnitLsitBackgBR_M.transform.localPosition = new Vector3(HeroList_grid.cellWidth * UISoldierListLength + 100, -60, 0);
            }
            else
            {
                UnitLsitBackgBR_M.transform.localPosition = new Vector3(HeroList_grid.cellWidth * 5 + 145, -60, 0);
            }
        }
    }

    /// <summary>
    /// Fills one hero slot and activates its button. Slots at or past HeroListLength, or without a
    /// button, are left untouched.
    /// </summary>
    public void SetHeroList_HeroInfo(int index, int HeroIconID, ItemQualityEnum quality, byte starLv, int Level, GameObject fun_target, string fun_name, int fun_par)
    {
        if (index < HeroListLength && HeroListSub[index].Button != null)
        {
            HeroListSub[index].Button.SetActive(true);
            UI_Manager manager = UI_Manager.getInstance();
            HeroListSub[index].Sprite_Icon.spriteName = manager.Get_SpriteName_WithSuffix(UI_Type_UIReader.Head, HeroIconID, UI_Type_SuffixType.Copy);
            HeroListSub[index].IconBack.spriteName = manager.GetHeroHeadBackByQuality(quality);
            // The first starLv stars are switched on and the rest switched off, so a reused slot
            // shows only the current hero's stars.
            for (int j = 0; j < HeroListSub[index].Stars.Length; j++)
            {
                HeroListSub[index].Stars[j].gameObject.SetActive(j < starLv);
            }
            HeroListSub[index].Label_Level.SetContentParams(Level.ToString());

            UI_Manager.SetButtonFunction(HeroListSub[index].ButtonMessage, fun_target, fun_name, fun_par);

            // Requests a grid re-layout, because activating a slot changes which children the grid
            // arranges.
            HeroList_grid.repositionNow = true;
        }
    }

    /// <summary>
    /// Rebinds only the click handler of an existing slot and leaves its icon, stars and level as
    /// they are.
    /// </summary>
    public void SetHeroList_HeroInfo_Func(int index, GameObject fun_target, string fun_name, int fun_par)
    {
        if (index < HeroListLength && HeroListSub[index].Button != null)
        {
            UI_Manager.SetButtonFunction(HeroListSub[index].ButtonMessage, fun_target, fun_name, fun_par);
        }
    }

    /// <summary>
    /// Index checks here compare only against HeroListLength and do not test the slot's button.
    /// </summary>
    public void SetHeroListState(int index, UI_Type_HeroListIconState Type)
    {
        if (index < HeroListLength)
        {
            HeroListSub[index].SetHeroState(Type);
        }
    }
    public void SetHeroWaitTime(int index, string time)
    {
        if (index < HeroListLength)
        {
            HeroListSub[index].Label_Time.text = time;
        }
    }
    public void SetHeroList_Stama(int index, int Now_Stama, int Max_Stama)
    {
    }
    public void SetHeroList_NewHero(int index, bool New)
    {
        if (index < HeroListLength)
        {
            HeroListSub[index].New_Mark.SetActive(New);
        }
    }

    /// <summary>
    /// Returns the slot's button object with no index check, so index must lie within 0 to
    /// MAX_HERO_COUNT - 1.
    /// </summary>
    public GameObject GetHeroList_Position(int index)
    {
        return HeroListSub[index].Button.gameObject;
    }

    public Camera GetListCam()
    {
        return ListCamera.camera;
    }

    /// <summary>
    /// Fills one building slot in the soldier grid, bounded by SoldierListLength and a non-null
    /// Main object.
    /// </summary>
    public void SetBuildList_BuildInfo(int index, int buildType, int level, int nameId, GameObject fun_target, string fun_name, int fun_par)
    {
        if (index < SoldierListLength && SoldierListSub[index].Main != null)
        {
            SoldierListSub[index].Main.SetActive(true);
            SoldierListSub[index].Sprite_Icon.spriteName = UI_Manager.getInstance().Get_BuildingInfo_HeadIcon_SpriteName(UI_Type_BuildingIconType.Large, buildType);
            // The text id is assigned before Init, which is what makes the label pick up the new
            // name.
            SoldierListSub[index].Label_Name.Text_ID = nameId;
            SoldierListSub[index].Label_Name.Init();

            SoldierListSub[index].Label_Level.SetContentParams(level.ToString());

            UI_Manager.SetButtonFunction(SoldierListSub[index].Button, fun_target, fun_name, fun_par);

            SoldierList_grid.repositionNow = true;
        }
    }

    /// <summary>
    /// Selects the hero tab. The icon tweens play in opposite directions for the two tabs, the
    /// depths and the two icon sprite ids swap, and only the hero grid and background are shown.
    /// </summary>
    public void ShowHeroList()
    {
        UI_Manager.PlayTween(UnitLsitIconM_HList, false, false);
        UI_Manager.PlayTween(UnitLsitIconM_SList, true, false);
        UI_Manager.PlayTween(UnitLsitIconBM_HList, false, false);
        UI_Manager.PlayTween(UnitLsitIconBM_SList, true, false);

        UnitLsitIconS_HList.Play(false);
        UnitLsitIconS_SList.Play(true);
        UnitLsitIconBS_HList.Play(false);
        UnitLsitIconBS_SList.Play(true);

        // ShowSoldierList writes the mirror image of these four depths and sprites, so each tab's
        // look is fully set by whichever method ran last.
        UnitLsitIcon_HList.depth = 1;
        UnitLsitIcon_SList.depth = 4;
        UnitLsitIconB_HList.depth = 0;
        UnitLsitIconB_HList.spriteName = UI_Manager.getInstance().Get_SpriteName(UI_Type_UIReader.Interface, 339);
        UnitLsitIconB_SList.depth = 3;
        UnitLsitIconB_SList.spriteName = UI_Manager.getInstance().Get_SpriteName(UI_Type_UIReader.Interface, 340);
      
        HeroList_grid.gameObject.SetActive(true);
        SoldierList_grid.gameObject.SetActive(false);
        UnitLsitBackgH.gameObject.SetActive(true);
        UnitLsitBackgS.gameObject.SetActive(false);

        // The list camera is reset to the origin and pressed so that a scroll offset from the
        // other tab does not carry over.
        ListCamera.transform.localPosition = new Vector3(0, 0, 0);

        ListCamera.Press(true);
        UnitLsitBackg_HList.Play(true);
        // Same target rule as SetHeroList_Length. A UIHeroListLength of 6 marks a scrolling list
        // and gets the fixed width of five cells plus 145.
        if (UIHeroListLength < 6)
        {
            UnitLsitBackgBR_M.to = new Vector3(HeroList_grid.cellWidth * UIHeroListLength + 100, -60, 0);
        }
        else
        {
            UnitLsitBackgBR_M.to = new Vector3(HeroList_grid.cellWidth * 5 + 145, -60, 0);
        }

        // The tween calls PlayOver on this object by name when it finishes.
        UI_Manager.PlayTween(UnitLsitBackgBR_M, true, true, gameObject, "PlayOver");
        SoldierPop.gameObject.SetActive(false);
        UnitList_TypeHero = true;

    }
    /// <summary>
    /// Mirror of ShowHeroList for the building tab. Its background target uses UISoldierListLength
    /// with HeroList_grid's cellWidth.
    /// </summary>
    public void ShowSoldierList()
    {
        UI_Manager.PlayTween(UnitLsitIconM_HList, true, false);
        UI_Manager.PlayTween(UnitLsitIconM_SList, false, false);
        UI_Manager.PlayTween(UnitLsitIconBM_HList, true, false);
        UI_Manager.PlayTween(UnitLsitIconBM_SList, false, false);

        UnitLsitIconS_HList.Play(true);
        UnitLsitIconS_SList.Play(false);
        UnitLsitIconBS_HList.Play(true);
        UnitLsitIconBS_SList.Play(false);

        UnitLsitIcon_HList.depth = 4;
        UnitLsitIcon_SList.depth = 1;
        UnitLsitIconB_HList.depth = 3;
        UnitLsitIconB_HList.spriteName = UI_Manager.getInstance().Get_SpriteName(UI_Type_UIReader.Interface, 340);
        UnitLsitIconB_SList.depth = 0;
        UnitLsitIconB_SList.spriteName = UI_Manager.getInstance().Get_SpriteName(UI_Type_UIReader.Interface, 339);

        HeroList_grid.gameObject.SetActive(false);
        SoldierList_grid.gameObject.SetActive(true);
        UnitLsitBackgH.gameObject.SetActive(false);
        UnitLsitBackgS.gameObject.SetActive(true);
      
        ListCamera.transform.localPosition = new Vector3(0, 0, 0);

        ListCamera.Press(true);
        UnitLsitBackg_SList.Play(true);
        if (UISoldierListLength < 6)
        {
            UnitLsitBackgBR_M.to = new Vector3(HeroList_grid.cellWidth * UISoldierListLength + 100, -60, 0);
        }
        else
        {
            UnitLsitBackgBR_M.to = new Vector3(HeroList_grid.cellWidth * 5 + 145, -60, 0);
        }

        UI_Manager.PlayTween(UnitLsitBackgBR_M, true, true, gameObject, "PlayOver");
        SoldierPop.gameObject.SetActive(false);
        UnitList_TypeHero = false;
    }

    /// <summary>
    /// The callback named in both Show methods' tweens. It has no body, but the method must exist
    /// under this name to receive the message.
    /// </summary>
    void PlayOver()
    {

    }


    #region 建筑列表(10110101 1.1)
    /// <summary>
    /// 重置列表的状态
    /// </summary>
    public void ResetBuildingList()
    {
        // Hides every created entry but keeps it in BuildingSubList, so SetBuildingListInfo can
        // reuse it without creating a new object.
        int CurrentSize = BuildingSubList.size;
        for (int i = 0; i < CurrentSize; ++i)
            BuildingSubList[i].SetSelfActivity(false);
    }

    /// <summary>
    /// 设置建筑列表的初始化记录
    /// </summary>
    public void SetBuildingListInfo(int index, int nameId, int iconId, int Lv, GameObject funTarget, string funName, System.Object funPar)
    {
        // Fills the entry at index and creates entries first if the list is too short. Indices
        // below the current size reuse existing objects.
        int CurrentSize = BuildingSubList.size;
        if (index >= CurrentSize)
        {
            // Creates index - size + 1 objects. For example, a size of 2 and an index of 4 create
            // 3 new entries, giving a size of 5, so BuildingSubList[4] exists.
            for (int i = 0; i <= index - CurrentSize; ++i)
            {
                GameObject buildingSub = UI_Manager.CreateObject(GameObject_BuildingSubList, "Building_" + ((index / 10) % 10) + (index % 10), Grid_BuildingSubList.transform);
                buildingSub.SetActive(false);
                BuildingSubList.Add(buildingSub.GetComponent<UI_HomeLand_BuildingList_Sub>());
            }
            Grid_BuildingSubList.repositionNow = true;
        }

        // The entry is activated before its icon, name, level and button are set.
        UI_HomeLand_BuildingList_Sub buildingSubController = BuildingSubList[index];
        buildingSubController.SetSelfActivity(true);
        buildingSubController.SetBuildingIcon(iconId);
        buildingSubController.SetBuildingName(nameId);
        buildingSubController.SetBuildingLevel(Lv);
        buildingSubController.SetButton(funTarget, funName, funPar);
    }

    /// <summary>
    /// 将建筑列表的开关按钮初始化
    /// </summary>
    public void SetOpenBuildingListButton(GameObject funTarget, string funName, System.Object funPar)
    {
        UI_Manager.SetButtonFunction(Button_Open_BuildingList, funTarget, funName, funPar);
    }

    /// <summary>
    /// 打开建筑列表
    /// </summary>
    public void OpenBuildingList()
    {
        Sprite_BuildingList_Arrow.transform.eulerAngles = Open_Arrow;
        // The toggle button is disabled while the open tween runs and is enabled again only in
        // PushFenreBexGuide, which the tween calls when it finishes. This blocks a second press in
        // the middle of the animation.
        Button_Open_BuildingList.enabled = false;
        // When the tween finishes it calls PushFenreBexGuide on this object by name, so renaming
        // that method breaks the callback and leaves the button disabled.
        Tween_BuildingList.Play(true, false, gameObject, "PushFenreBexGuide");

        //如果是主城引导那么隐藏所有的提示(否则会造成重叠,不明显的影响体验)
        if (FenreBex.GuideInstance<FenreBex.QuestGuider>.getInstance().GetAcionQueue() > 0)
            UITouchTipsManager.getInstance().Clear_All_Tips();
    }

    /// <summary>
    /// 通知播放引导
    /// </summary>
    public void PushFenreBexGuide()
    {
        // The open tween calls this when it finishes. It re-enables the toggle and sends the
        // show-UI event for the building list arrow.
        Button_Open_BuildingList.enabled = true;
        JokerEventSender.SendShowUI(JokerEvent.SHOW_UI_TYPE.SUT_CHOOSE_BUILDING_LIST_ARROW, true);
    }

    /// <summary>
    /// 关闭建筑列表
    /// </summary>
    public void CloseBuildingList()
    {
        // Closing plays the tween backward and leaves the toggle enabled, so it can be pressed
        // again at once.
        Sprite_BuildingList_Arrow.transform.eulerAngles = Close_Arrow;
        Tween_BuildingList.Play(false);
    }

    /// <summary>
    /// 打开或者关闭建筑列表
    /// </summary>
    public void OpenOrCloseBuildingList()
    {
        // The flag is flipped after the call, so during OpenBuildingList or CloseBuildingList it
        // still holds the state from before the toggle.
        if (mIsBuildingListOpen)
            CloseBuildingList();
        else
            OpenBuildingList();
        mIsBuildingListOpen = !mIsBuildingListOpen;
    }

    /// <summary>
    /// 设置建筑列表的动态长度
    /// </summary>
    public void SetBuildingListBackGroundLength(int length)
    {
        // Rounds up to whole rows. For example, a length of 7 with maxPerLine 3 gives 2 full rows
        // plus 1, so 3 rows, and the height is 3 * cellHeight + 40.
        int i = (length % Grid_BuildingSubList.maxPerLine == 0) ? 0 : 1;
        int fLength = (length / Grid_BuildingSubList.maxPerLine + i);

        int height = (fLength) * (int)Grid_BuildingSubList.cellHeight + 40;
        BackGround_BuildingList.SetDimensions(BackGround_BuildingList.width, height);

        // The tween's end height uses the same row count with an 18-unit margin instead of 40. A
        // length of 0 gives 0 rows.
        int top = (fLength) * (int)Grid_BuildingSubList.cellHeight + 18;
        Tween_BuildingList.To.Set(0, top, 0);
    }
    #endregion

    /// <summary>
    /// 设置第一充值按钮
    /// </summary>
    public void SetButtonFirstRecharge(GameObject funTarget, string funName, System.Object funPar)
    {
        UI_Manager.SetButtonFunction(Button_First_Recharge, funTarget, funName, funPar);
    }

    /// <summary>
    /// Shows or hides the first-recharge object and plays its alpha tween forward when shown and
    /// backward when hidden.
    /// </summary>
    public void SetFirstChargeBtnDisplay(bool display)
    {
        GameObject_First_Recharge.SetActive(display);
        Tween_First_Recharge.Play(display);
    }

    /// <summary>
    /// 设置Button英雄（功能Button 替换Image）
    /// </summary>
    public void SetButtonHero(GameObject funTarget, string funName, System.Object funPar)
    {
        UI_Manager.SetButtonFunction(Button_Hero, funTarget, funName, funPar);
    }
    public GameObject GetCheckInButton_Obj()
    {
        return CheckIn_button.gameObject;
    }

    public void SetChatBubbleActive(bool isActive)
    {
        ChatBubbleObj.SetActive(isActive);
    }
    /// <summary>
    /// Returns the same flag as Get_UnitList_Type, true while the hero tab is shown.
    /// </summary>
    public bool GetHeroButtonStates()
    {
        return UnitList_TypeHero;
    }

    public GameObject GetHomelandBuildingButtonObj()
    {
        return UnitLsit_Button.gameObject;
    }

    /// <summary>
    /// Reads from the building slot pool with no index check, so index must be below
    /// MAX_SOLDIER_COUNT.
    /// </summary>
    public GameObject GetHomelandBuildingButtonObj(int index)
    {
        return SoldierListSub[index].gameObject;
    }

    public GameObject GetHomelandHeroButton_Obj(int index)
    {
        return HeroListSub[index].gameObject;
    }

    public Camera GetBuildingListCamera()
    {
        return BuildingListCamera;
    }

    public Camera GetBuildingCamera()
    {
        return BuildingCamera;
    }

    public UIGrid GetBuildingListGrid()
    {
        return SoldierList_grid;
    }

    /// <summary>
    /// Index must be below BuildingSubList.size, meaning an entry already created by
    /// SetBuildingListInfo.
    /// </summary>
    public GameObject GetBuildingList_Obj(int index)
    {
        return BuildingSubList[index].Self;
    }

    public bool GetBuildingListStates()
    {
        return mIsBuildingListOpen;
    }

    public GameObject GetBuildingListOpen_Obj()
    {
        return Sprite_BuildingList_Arrow.gameObject;
    }

}
