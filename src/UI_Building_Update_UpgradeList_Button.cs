/*
 * Drives one upgrade entry card. The four state methods Set_Nomarl, Set_Upgrading, Finish and
 * Locked each set the same group of objects (state panel, cost, speed-up and complete groups,
 * timer, four backgrounds, unlock and upgrade marks) to a fixed combination. They then apply
 * either the normal text and icon colours (StringColorW) or the greyed ones (StringColorG).
 * Connector lines are chosen by the SetIn_List methods and lit by Finish or AllFin. Only Reset
 * clears the lights, and it then returns the card to the normal state.
 */
using UnityEngine;

public class UI_Building_Update_UpgradeList_Button : MonoBehaviour 
{
	public GameObject 			Self;
	public UIButtonMessage_Plus ButtonMessage;		//icon触摸
    public UIButtonMessage_Plus CannelMessage;      //取消按钮
    public UIButtonMessage_Plus InfoMessage;      //消耗信息面板

    public GameObject MainBase;
    public GameObject NO_Label;
    public UISprite   Icon;
    public UISprite   IconBak;
    public UISprite   Cost_Icon;
    public UISprite   Flag;
    public UILabel    Name;
    public UILabel    Label_Info;
    /// <summary>
    /// SetUpgradeInfo fills these labels; their count comes from the inspector.
    /// </summary>
    public UILabel[]  Label_Add;

    //----------------------
    public GameObject Base_State;
    public UILabel    Base_Time;
    public UISprite   Base_Sprite;

    //------------------------
    public GameObject   Up_Unlock;
    public GameObject   UP_Upgrade;

    //-------------------------
    public GameObject Background_Inupgrade;
    public GameObject Background_upgraded;
    public GameObject Background_Lock;
    public GameObject Background_Light;

    //------------------------------
    public GameObject Main_Line;
    public GameObject Line;
    /// <summary>
    /// Lit by Finish and AllFin and turned off only by Reset; the state methods leave it as it is.
    /// </summary>
    public GameObject LineLight;
    public GameObject Line_Head;
    public GameObject Line_HeadLight;
    public GameObject Line_Mid;
    public GameObject Line_MidLight;
    public GameObject Line_Last;
    public GameObject Line_LastLight;
    

    //----------------
    public GameObject GameObject_Max;

    //----------------
    public GameObject Cost_Type;
    public UILabel    Cost_Label;
    //-
    public GameObject SpeedUp_Type;
    public UILabel    SpeedUp_Label;
    //-
    public GameObject Complite_Type;

    //----------------
    public GameObject   Main_Time;
    public UILabel      Time_Label;
    public UISprite     Sprite_Clock;
    public UISprite     Sprite_Worker;
    public GameObject   BackGround_Time;

    //--------------------
    public UIDragCamera_plus Drag;
    public UIButtonScale BtnScale;

    public void SetUpgradeInfo(string[] UpgradeLabel)
    {
        // Clearing first keeps text from an earlier call off labels that get no new string.
        for (int i = 0; i < Label_Add.Length; i++)
        {
            Label_Add[i].text = System.String.Empty;
        }
        // With three labels, five strings show only the first three; with two strings, the third
        // label stays empty.
        for (int i = 0; i < UpgradeLabel.Length; i++)
        {
            if (i < Label_Add.Length)
            {
                Label_Add[i].text = UpgradeLabel[i];
            }
        }
    }

    public void Set_drag(bool Active)
    {
        Drag.enabled = Active;
    }
	//按钮状态变换
    public void Set_Active(bool Active)
    {
        // The card body and the NO label are shown one at a time.
        MainBase.SetActive(Active);
        NO_Label.SetActive(!Active);
    }

    public void SetIn_List_Head()
    {
        // The SetIn_List methods show exactly one of the head, middle and last connectors; the lit
        // versions are handled separately.
        Line_Head.SetActive(true);
        Line_Mid.SetActive(false);
        Line_Last.SetActive(false);
    }

    public void SetIn_List_Mid()
    {
        Line_Head.SetActive(false);
        Line_Mid.SetActive(true);
        Line_Last.SetActive(false);
    }

    public void SetIn_List_Last()
    {
        Line_Head.SetActive(false);
        Line_Mid.SetActive(false);
        Line_Last.SetActive(true);
    }

    /// <summary>
    /// Normal state: cost and timer shown, in-upgrade background, unlock mark, press scaling on,
    /// normal colours.
    /// </summary>
    public void Set_Nomarl()
    {
        //---------------
        Base_State.SetActive(false);
        Cost_Type.SetActive(true);
        SpeedUp_Type.SetActive(false);
        Complite_Type.SetActive(false);
        Main_Time.SetActive(true);
        //--------------
        Background_Inupgrade.SetActive(true);
        Background_upgraded.SetActive(false);
        Background_Lock.SetActive(false);
        Background_Light.SetActive(false);
        //---------------
        Up_Unlock.SetActive(true);
        UP_Upgrade.SetActive(false);
        //-----------
        BtnScale.enabled = true;
        //-------
        StringColorW();
    }

    public void Set_UPgradeCost(int Cost, bool Enough)
    {
        Cost_Label.text = "x" + Cost.ToString();
        Cost_Label.color = Enough ? Color.white : Color.red;
        Cost_Label.effectColor = Color.black;
    }

    /// <summary>
    /// Upgrading state: state panel with time and fill, and the speed-up group in place of cost and
    /// timer. Backgrounds and colours are as in the normal state.
    /// </summary>
    public void Set_Upgrading()
    {
        //---------------
        Base_State.SetActive(true);
        Cost_Type.SetActive(false);
        SpeedUp_Type.SetActive(true);
        Complite_Type.SetActive(false);
        Main_Time.SetActive(false);
        //--------------
        Background_Inupgrade.SetActive(true);
        Background_upgraded.SetActive(false);
        Background_Lock.SetActive(false);
        Background_Light.SetActive(false);
        //---------------
        Up_Unlock.SetActive(true);
        UP_Upgrade.SetActive(false);
        //-----------
        BtnScale.enabled = true;
        //-------
        StringColorW();
    }

    /// <summary>
    /// Finished state: press scaling off, the line lit, the complete group, the upgraded and light
    /// backgrounds, and the upgrade mark in place of the unlock mark.
    /// </summary>
    public void Finish()
    {
        //-----------
        BtnScale.enabled = false;
        //-------
        LineLight.SetActive(true);
        //---------------
        Base_State.SetActive(false);
        Cost_Type.SetActive(false);
        SpeedUp_Type.SetActive(false);
        Complite_Type.SetActive(true);
        Main_Time.SetActive(false);
        //--------------
        Background_Inupgrade.SetActive(false);
        Background_upgraded.SetActive(true);
        Background_Lock.SetActive(false);
        Background_Light.SetActive(true);
        //---------------
        Up_Unlock.SetActive(false);
        UP_Upgrade.SetActive(true);
        //------------
        StringColorW();
    }

    /// <summary>
    /// Locked state: same groups as the normal state but with the lock background and greyed
    /// colours.
    /// </summary>
    public void Locked()
    {
        //---------------
        Base_State.SetActive(false);
        Cost_Type.SetActive(true);
        SpeedUp_Type.SetActive(false);
        Complite_Type.SetActive(false);
        Main_Time.SetActive(true);
        //--------------
        Background_Inupgrade.SetActive(false);
        Background_upgraded.SetActive(false);
        Background_Lock.SetActive(true);
        Background_Light.SetActive(false);
        //---------------
        Up_Unlock.SetActive(true);
        UP_Upgrade.SetActive(false);
        //-----------
        BtnScale.enabled = true;
        //-----------
        StringColorG();
    }

    /// <summary>
    /// The text and fill are used as given; the fill shows on the upgrading state panel.
    /// </summary>
    public void Set_UpgradingTime(string UpTime, float Persent)
    {
        Base_Time.text = UpTime;
        Base_Sprite.fillAmount = Persent;
    }

    public void Set_SpeedUpCost(int Cost, bool Enough)
    {
        SpeedUp_Label.text = "x" + Cost.ToString();
        SpeedUp_Label.color = Enough ? Color.white : Color.red;
    }

    /// <summary>
    /// Clears all connectors and lights, then goes to the normal state, so any SetIn_List call must
    /// come after Reset.
    /// </summary>
    public void Reset()
    {
        Line_Head.SetActive(false);
        Line_Mid.SetActive(false);
        Line_Last.SetActive(false);
        LineLight.SetActive(false);
        Line_HeadLight.SetActive(false);
        Line_MidLight.SetActive(false);
        Line_LastLight.SetActive(false);
        Set_Nomarl();
    }

    public void AllFin()
    {
        LineLight.SetActive(true);
        Line_HeadLight.SetActive(true);
        Line_MidLight.SetActive(true);
        Line_LastLight.SetActive(true);
    }

	/// <summary>
	/// Call after a state method, since StringColorW and StringColorG rewrite Time_Label's colour
	/// and effect and would undo this. Either way the timer background is hidden.
	/// </summary>
	public void SetLabelTypeByWorker(bool hasWorker)
	{
		Sprite_Clock.gameObject.SetActive(!hasWorker);
		Sprite_Worker.gameObject.SetActive(hasWorker);
		
		if(hasWorker)
		{
			Time_Label.color = new Color(253/255f,203/255f,3/255f);
			Time_Label.effectColor = new Color(41/255f,17/255f,0/255f);
			Time_Label.effectStyle = UILabel.Effect.Outline;
		}
		else
		{
			Time_Label.effectStyle = UILabel.Effect.None;
		}
		
		BackGround_Time.SetActive(false);
	}

    public void ShowMax(bool isShow)
    {
        GameObject_Max.SetActive(isShow);
    }

    /// <summary>
    /// Normal palette: default sprite states, the flag sprite by its interface ID, and a dark brown
    /// (93, 55, 12) / 255 text colour with white effect colour.
    /// </summary>
    void StringColorW()
    {
        UI_Manager.SetSpriteColorState(Icon, UI_Type_SpriteColorState.Default);
        UI_Manager.SetSpriteColorState(IconBak, UI_Type_SpriteColorState.Default);
        UI_Manager.SetSpriteColorState(Cost_Icon, UI_Type_SpriteColorState.Default);
        Flag.spriteName = UI_Manager.getInstance().Get_SpriteName(UI_Type_UIReader.Interface, 2511);
        Color StringBaseColor = new Color(93.0f / 255, 55.0f / 255, 12.0f / 255);
        {
            Name.color = StringBaseColor;
            Name.effectColor = Color.white;
        }
        {
            Label_Info.color = StringBaseColor;
            Label_Info.effectColor = Color.white;
        }
        for (int i = 0; i < Label_Add.Length; i++)
        {
            Label_Add[i].color = StringBaseColor;
            Label_Add[i].effectColor = Color.white;
        }
        {
            Time_Label.color = StringBaseColor;
            Time_Label.effectStyle = UILabel.Effect.None;
        }
    }

    /// <summary>
    /// Greyed palette: disabled sprite states, another flag sprite ID, and a light tan (186, 152,
    /// 121) / 255 text colour with effects off. It also hides the timer background.
    /// </summary>
    void StringColorG()
    {
        UI_Manager.SetSpriteColorState(Icon, UI_Type_SpriteColorState.Disabled);
        UI_Manager.SetSpriteColorState(IconBak, UI_Type_SpriteColorState.Disabled);
        UI_Manager.SetSpriteColorState(Cost_Icon, UI_Type_SpriteColorState.Disabled);
        Flag.spriteName = UI_Manager.getInstance().Get_SpriteName(UI_Type_UIReader.Interface, 2518);
        Color StringBaseColor = new Color(186.0f / 255, 152.0f / 255, 121.0f / 255);
        {
            Label_Info.effectStyle = UILabel.Effect.None;
            Label_Info.color = StringBaseColor;
        }
        for (int i = 0; i < Label_Add.Length; i++)
        {
            Label_Add[i].effectStyle = UILabel.Effect.None;
            Label_Add[i].color = StringBaseColor;
        }
        {
            Name.color = StringBaseColor;
            Name.effectStyle = UILabel.Effect.None;
        }
        {
            Time_Label.color = StringBaseColor;
            Time_Label.effectStyle = UILabel.Effect.None;
            BackGround_Time.SetActive(false);
        }
    }
}
