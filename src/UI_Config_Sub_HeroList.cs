/*
 * Drives one entry in the scrollable hero list. It wires the entry's main, info and speed-up
 * buttons through UI_Manager.SetButtonFunction, shows the hero's head icon and level, and switches
 * overlays, tint and touchability by menu state. SetState first resets every overlay, colour, the
 * collider and the timer to the normal look, then turns on only what the given state needs, so a
 * later call with another state fully replaces the earlier one. SetStamina fills the stamina bar
 * and label and enables the stamina button only while stamina is below a non-zero maximum.
 * FullStamina is stored by the caller and read back by SetState in the Normal state.
 */
using UnityEngine;

public class UI_Config_Sub_HeroList : MonoBehaviour
{
    /// <summary>
    /// UI_Config_Update sets this to true when it creates the entry, and checks it before
    /// forwarding button, state, cost and timer calls.
    /// </summary>
    public bool                 HaveData            = false;

    public UIButtonMessage_Plus Main_Button;
    public UIButtonMessage_Plus Button_Info;

    public UIButtonMessage_Plus Button_Speed_UP;

    public UISprite             Sprite_Icon;
    public UISprite             Sprite_Lv_Back;
    public UILabel              Label_Level;
    public UILabel              Label_SpeedUpCost;

    public GameObject           Object_Select;
    public GameObject           Object_Un_Info;

    public GameObject           Object_Bak_Rest;
    public GameObject           Object_Bak_Evolve;
    public GameObject           Object_Bak_Summon;

    public UILabel              Label_State;
    public UILabel              Label_Time;
    /// <summary>
    /// Last state passed to SetState. ShowStaminaTime reads it, and so does the list's shake
    /// animation, which only shakes entries in isAttack.
    /// </summary>
    public UI_Type_ConfigHeroMenuState State;

    public UITween_Shake        Shake;

    public UILabel              StaminaLabel;
    public GameObject           Stamina;
    public UISprite             StaminaBar;

    public UIButtonMessage_Plus Staminabutton;
    //檢查是否滿步力，影響點擊事件顯示
    public bool FullStamina = false;

    /// <summary>
    /// Each of these three setters hands its target object, method name and parameter to
    /// UI_Manager.SetButtonFunction for one button.
    /// </summary>
    public void SetHeroList_MainButton(GameObject fun_target , string fun_name , int fun_par)
    {
        UI_Manager.SetButtonFunction(Main_Button, fun_target, fun_name, fun_par);
    }

    public void SetHeroList_InfoButton(GameObject fun_target, string fun_name, int fun_par) 
    {
        UI_Manager.SetButtonFunction(Button_Info, fun_target, fun_name, fun_par);
    }

    /// <summary>
    /// Takes an object parameter, unlike the int taken by the main and info buttons.
    /// </summary>
    public void SetHeroList_SpeedUpButton(GameObject fun_target , string fun_name , object fun_par)
    {
        UI_Manager.SetButtonFunction(Button_Speed_UP, fun_target, fun_name, fun_par);
    }

    // note: Main_Button should be tick once before SetMain_Info
    public void SetMain_Info(int HeroID, int unit_level)
    {
        // The level label is the localized level prefix followed by the number, so level 12 shows
        // the prefix and then "12".
        Sprite_Icon.spriteName = UI_Manager.getInstance().Get_UnitInfo_HeadIcon_SpriteName(UI_Type_UnitIconType.Middle, HeroID);
        Label_Level.text = UI_Manager.getInstance().Get_String(StringReader_Type_Enum.UserInterface , (int)ULTIMA_MACRO.USERINTERFACE_HERO_LEVEL) + unit_level.ToString();
    }

    public void SetState(UI_Type_ConfigHeroMenuState Type, bool display)
    {
        State = Type;

        Object_Select.SetActive(false);
        Object_Un_Info.SetActive(false);
        Object_Bak_Rest.SetActive(false);
        Object_Bak_Evolve.SetActive(false);
        Object_Bak_Summon.SetActive(false);

        Button_Speed_UP.gameObject.SetActive(false);
        // Re-enabled on every call because Resting and Evolutioning turn the entry's collider off,
        // which blocks taps on the entry.
        collider.enabled = true;
        // The normal level colour; the dimmed states below replace it with grey.
        Label_Level.color = new Color(0.345f, 0.2f, 0.039f);
        Sprite_Icon.color = new Color(1, 1, 1);
        Sprite_Lv_Back.color = new Color(1, 1, 1);
        Label_Time.gameObject.SetActive(false);
        Stamina.SetActive(true);
        switch (Type)
        {
            case UI_Type_ConfigHeroMenuState.Normal:
                // Normal delegates to ShowStaminaTime with the flag last stored by
                // SetHeroList_Stamina.
                ShowStaminaTime(FullStamina);
                break;
            case UI_Type_ConfigHeroMenuState.isAttack:
                Object_Select.SetActive(true);
                Staminabutton.gameObject.SetActive(true);
                break;
            case UI_Type_ConfigHeroMenuState.Resting:
                Object_Un_Info.SetActive(true);
                Object_Bak_Rest.SetActive(true);

                // The grey label and (0, 1, 1) icon tint mark the hero as unavailable; the same
                // colours are used in Colonying and Evolutioning.
                Label_Level.color = new Color(0.3f, 0.3f, 0.3f);
                Sprite_Icon.color = new Color(0.0f, 1.0f, 1.0f);
                Sprite_Lv_Back.color = new Color(0.0f, 1.0f, 1.0f);

                // The speed-up button and the timer appear only when display is true, so the
                // caller can dim an entry without showing a countdown.
                Button_Speed_UP.gameObject.SetActive(display);

                collider.enabled = false;

                Label_Time.gameObject.SetActive(display);
                Label_State.text = UI_Manager.getInstance().Get_String(StringReader_Type_Enum.UserInterface, (int)ULTIMA_MACRO.USERINTERFACE_HERO_STATE_RESTING);
                break;

            // Colonying dims the entry like Resting, but it shows no speed-up button and leaves
            // the collider enabled, so the entry can still be tapped.
            case UI_Type_ConfigHeroMenuState.Colonying:
                Object_Un_Info.SetActive(true);
                Object_Bak_Summon.SetActive(true);

                Label_Level.color = new Color(0.3f, 0.3f, 0.3f);
                Sprite_Icon.color = new Color(0.0f, 1.0f, 1.0f);
                Sprite_Lv_Back.color = new Color(0.0f, 1.0f, 1.0f);

                Label_Time.gameObject.SetActive(display);
                Label_State.text = UI_Manager.getInstance().Get_String(StringReader_Type_Enum.UserInterface, (int)ULTIMA_MACRO.USERINTERFACE_HERO_STATE_COLONYING);
                break;
            // Evolutioning dims the entry like Resting and also hides the whole stamina block.
            case UI_Type_ConfigHeroMenuState.Evolutioning:

                Button_Speed_UP.gameObject.SetActive(display);

                Object_Un_Info.SetActive(true);
                Object_Bak_Evolve.SetActive(true);

                Label_Level.color = new Color(0.3f, 0.3f, 0.3f);
                Sprite_Icon.color = new Color(0.0f, 1.0f, 1.0f);
                Sprite_Lv_Back.color = new Color(0.0f, 1.0f, 1.0f);

                collider.enabled = false;

                Label_Time.gameObject.SetActive(display);
                Label_State.text = UI_Manager.getInstance().Get_String(StringReader_Type_Enum.UserInterface, (int)ULTIMA_MACRO.USERINTERFACE_HERO_STATE_EVOLUTING);

                Stamina.SetActive(false);
                break;
            // Any other state keeps the reset look applied above.
            default:
                break;
        }
    }


    public void Shake_Hero()
    {
        Shake.Play(true);
    }

    /// <summary>
    /// 顯示 代目前步力
    /// </summary>
    public void SetStamina(int Stamina, int MaxStamina)
    {
        // The label always shows the raw values, even when stamina exceeds the maximum or the
        // maximum is zero.
        StaminaLabel.text = Stamina.ToString() + "/" + MaxStamina.ToString();
        // This guard avoids dividing by zero and scaling the bar past 1. For 3/5 the bar x-scale
        // is 0.6 and the button is enabled. At 5/5 the bar is full and the button and its collider
        // are disabled. For 7/5, or any maximum of 0, the bar is forced full and the button is
        // disabled.
        if (MaxStamina != 0 && Stamina <= MaxStamina)
        {
            StaminaBar.transform.localScale = new Vector3((float)Stamina / (float)MaxStamina, 1.0f, 1.0f);

            if (Stamina == MaxStamina)
            {
                UI_Manager.SetButtonColorState(Staminabutton.GetComponent<UIButton>(), UI_Type_ButtonState.Disabled);
                Staminabutton.GetComponent<BoxCollider>().enabled = false;
            }
            else
            {
                UI_Manager.SetButtonColorState(Staminabutton.GetComponent<UIButton>(), UI_Type_ButtonState.Enabled);
                Staminabutton.GetComponent<BoxCollider>().enabled = true;
            }
        }
        else
        {
            StaminaBar.transform.localScale = new Vector3(1.0f, 1.0f, 1.0f);
            UI_Manager.SetButtonColorState(Staminabutton.GetComponent<UIButton>(), UI_Type_ButtonState.Disabled);
            Staminabutton.GetComponent<BoxCollider>().enabled = false;
        }
    }

    /// <summary>
    /// Only makes Staminabutton's GameObject active. Whether it can be clicked is decided
    /// separately, by SetStamina through the button's colour state and collider.
    /// </summary>
    public void ShowStaminaTime(bool full)
    {
        if(full || State == UI_Type_ConfigHeroMenuState.isAttack)
        {
            Staminabutton.gameObject.SetActive(true);

        }
        else
        {
            Staminabutton.gameObject.SetActive(true);
        }
    }
}
