/*
 * A view that other code drives only through its public setters. The SetButton_* and
 * Set_List_Replay_Button_* methods bind a button to a target object, method name and int
 * parameter. The count, page, name, hero and soldier setters write straight to the serialized
 * widgets. The four tab calls share the private ShowPage, so only the requested page is left
 * active. The replay detail is filled slot by slot: a hero count decides which hero sprites are
 * visible, while icons and soldiers are set separately by index.
 */
using UnityEngine;

/// <summary>
/// Tabs and replay detail of the mailbox. Each tab (attack reports, defence reports, system mail,
/// player messages) has a button with a count of new mail, hidden at 0, and a page that the
/// Show_* calls switch to. The replay detail shows both players with their heroes and soldiers.
/// </summary>
public class UI_MailList_Update : MonoBehaviour
{
    public UIButtonMessage_Plus Button_esc;

    public UIButtonMessage_Plus Button_Atk_Rp;
    public UIButtonMessage_Plus Button_Def_Rp;
    public UIButtonMessage_Plus Button_Sty_Msg;
    public UIButtonMessage_Plus Button_Player_Msg;
    public GameObject Atk_Rp_Number;
    public GameObject Def_Rp_Number;
    public GameObject Sty_Msg_Number;
    public GameObject Player_Msg_Number;
    public UILabel Atk_Rp_Number_Label;
    public UILabel Def_Rp_Number_Label;
    public UILabel Sty_Msg_Number_Label;
    public UILabel Player_Msg_Number_Label;

    public UICheckbox_Plus Check_Atk_Rp;
    public UICheckbox_Plus Check_Def_Rp;
    public UICheckbox_Plus Check_Sty_Msg;
    public UICheckbox_Plus Check_Player_Msg;
    public GameObject Page_Atk_Rp;
    public GameObject Page_Def_Rp;
    public GameObject Page_Sty_Msg;
    public GameObject Page_Player_Msg;

    // Replay detail
    public GameObject Replay_Menu;
    public UIButtonMessage_Plus Replay_Button_Close;
    public UIButtonMessage_Plus Replay_Button_Play;
    public GameObject Attacker_Win;
    public GameObject Attacker_Lose;
    public UILabel Attacker_PlayerName;
    public UILabel Denfence_PlayerName;
    public UISprite[] Attacker_HeroImage;
    public UISprite[] Denfence_HeroImage;
    public UI_ReplayList_Soilder_Sub[] Attacker_Soilder;
    public UI_ReplayList_Soilder_Sub[] Denfence_Soilder;

    /// <summary>
    /// Each button setter passes its own button and the caller's target, method name and parameter
    /// unchanged to UI_Manager.SetButtonFunction.
    /// </summary>
    public void SetButton_esc(GameObject fun_target, string fun_name, int fun_par)
    {
        UI_Manager.SetButtonFunction(Button_esc, fun_target, fun_name, fun_par);
    }

    public void SetButton_Atk_Rp(GameObject fun_target, string fun_name, int fun_par)
    {
        UI_Manager.SetButtonFunction(Button_Atk_Rp, fun_target, fun_name, fun_par);
    }

    public void SetButton_Def_Rp(GameObject fun_target, string fun_name, int fun_par)
    {
        UI_Manager.SetButtonFunction(Button_Def_Rp, fun_target, fun_name, fun_par);
    }

    public void SetButton_Sty_Msg(GameObject fun_target, string fun_name, int fun_par)
    {
        UI_Manager.SetButtonFunction(Button_Sty_Msg, fun_target, fun_name, fun_par);
    }

    public void SetButton_Player_Msg(GameObject fun_target, string fun_name, int fun_par)
    {
        UI_Manager.SetButtonFunction(Button_Player_Msg, fun_target, fun_name, fun_par);
    }

    /// <summary>
    /// The four count setters share SetNumber, so a count of 0 hides that tab's badge, while 3
    /// shows the badge with the text "3".
    /// </summary>
    public void SetButton_Atk_Rp_Number(int new_msg)
    {
        SetNumber(Atk_Rp_Number, Atk_Rp_Number_Label, new_msg);
    }

    public void SetButton_Def_Rp_Number(int new_msg)
    {
        SetNumber(Def_Rp_Number, Def_Rp_Number_Label, new_msg);
    }

    public void SetButton_Sty_Msg_Number(int new_msg)
    {
        SetNumber(Sty_Msg_Number, Sty_Msg_Number_Label, new_msg);
    }

    public void SetButton_Player_Msg_Number(int new_msg)
    {
        SetNumber(Player_Msg_Number, Player_Msg_Number_Label, new_msg);
    }

    /// <summary>
    /// Each Show_* call hands its own checkbox and page to ShowPage, which also deactivates the
    /// other three pages.
    /// </summary>
    public void Show_AttackList()
    {
        ShowPage(Check_Atk_Rp, Page_Atk_Rp);
    }

    public void Show_DenfenceList()
    {
        ShowPage(Check_Def_Rp, Page_Def_Rp);
    }

    public void Show_System_Msg()
    {
        ShowPage(Check_Sty_Msg, Page_Sty_Msg);
    }

    public void Show_Player_Msg()
    {
        ShowPage(Check_Player_Msg, Page_Player_Msg);
    }

    public void Show_Replay_Info_Menu()
    {
        Replay_Menu.SetActive(true);
    }

    public void Hide_Replay_Menu()
    {
        Replay_Menu.SetActive(false);
    }

    public void Set_List_Replay_Button_Close(GameObject fun_target, string fun_name, int fun_par)
    {
        UI_Manager.SetButtonFunction(Replay_Button_Close, fun_target, fun_name, fun_par);
    }

    public void Set_List_Replay_Button_Play(GameObject fun_target, string fun_name, int fun_par)
    {
        UI_Manager.SetButtonFunction(Replay_Button_Play, fun_target, fun_name, fun_par);
    }

    /// <summary>
    /// Exactly one of the two result marks is active: true shows Attacker_Win, and false shows
    /// Attacker_Lose.
    /// </summary>
    public void Set_Attacker_Win(bool win)
    {
        Attacker_Win.SetActive(win);
        Attacker_Lose.SetActive(!win);
    }

    public void Set_Attacker_PlayerName(string name)
    {
        Attacker_PlayerName.text = name;
    }

    public void Set_Denfence_PlayerName(string name)
    {
        Denfence_PlayerName.text = name;
    }

    /// <summary>
    /// Shows the first number hero slots and hides the rest.
    /// </summary>
    public void Set_Attacker_Heronumber(int number)
    {
        SetHeroNumber(Attacker_HeroImage, number);
    }

    /// <summary>
    /// Works like the attacker version on the defender's sprites: a number at or above the array
    /// length shows every slot, and 0 or less hides them all.
    /// </summary>
    public void Set_Denfence_Heronumber(int number)
    {
        SetHeroNumber(Denfence_HeroImage, number);
    }

    /// <summary>
    /// index must lie within Attacker_HeroImage, or the array access throws
    /// IndexOutOfRangeException. The sprite name is UI_Manager's middle-size head icon for HeroID.
    /// </summary>
    public void Set_Attacker_HeroImage(int index, int HeroID)
    {
        Attacker_HeroImage[index].spriteName = UI_Manager.getInstance().Get_UnitInfo_HeadIcon_SpriteName(UI_Type_UnitIconType.Middle, HeroID);
    }

    public void Set_Denfence_HeroImage(int index, int HeroID)
    {
        Denfence_HeroImage[index].spriteName = UI_Manager.getInstance().Get_UnitInfo_HeadIcon_SpriteName(UI_Type_UnitIconType.Middle, HeroID);
    }

    /// <summary>
    /// index must lie within the soldier array. SetSoilder activates that slot's Soilder object
    /// before filling in its icon, level and count.
    /// </summary>
    public void Set_Attacker_Soilder(int index, int UnitID, int Level, int number)
    {
        SetSoilder(Attacker_Soilder[index], UnitID, Level, number);
    }

    public void Set_Denfence_Soilder(int index, int UnitID, int Level, int number)
    {
        SetSoilder(Denfence_Soilder[index], UnitID, Level, number);
    }

    /// <summary>
    /// Visibility depends on new_msg &gt; 0, but the label always takes the number, so a negative
    /// count also hides the badge.
    /// </summary>
    private void SetNumber(GameObject badge, UILabel label, int new_msg)
    {
        badge.SetActive(new_msg > 0);
        label.text = new_msg.ToString();
    }

    /// <summary>
    /// Pages are compared with the requested one by reference; for example, Show_DenfenceList
    /// leaves only Page_Def_Rp active. The checkbox is set last, so the checked tab matches the
    /// page shown.
    /// </summary>
    private void ShowPage(UICheckbox_Plus check, GameObject page)
    {
        Page_Atk_Rp.SetActive(page == Page_Atk_Rp);
        Page_Def_Rp.SetActive(page == Page_Def_Rp);
        Page_Sty_Msg.SetActive(page == Page_Sty_Msg);
        Page_Player_Msg.SetActive(page == Page_Player_Msg);
        check.isChecked = true;
    }

    /// <summary>
    /// Slot i is visible when i &lt; number: with 5 sprites and number 3, slots 0 to 2 show and
    /// slots 3 and 4 hide.
    /// </summary>
    private void SetHeroNumber(UISprite[] heroes, int number)
    {
        for (int i = 0; i < heroes.Length; i++)
        {
            heroes[i].gameObject.SetActive(i < number);
        }
    }

    /// <summary>
    /// Level is shown after UI string 89, the "Lv" prefix the other lists use.
    /// </summary>
    private void SetSoilder(UI_ReplayList_Soilder_Sub sub, int UnitID, int Level, int number)
    {
        // Example: Level 4 and number 12 give a level label of string 89 followed by "4", and a
        // count label of "x12".
        sub.Soilder.SetActive(true);
        sub.Icon.spriteName = UI_Manager.getInstance().Get_UnitInfo_HeadIcon_SpriteName(UI_Type_UnitIconType.Middle, UnitID);
        sub.label_level.text = UI_Manager.getInstance().Get_String(StringReader_Type_Enum.UserInterface, 89) + Level.ToString();
        sub.label_number.text = "x" + number.ToString();
    }
}
