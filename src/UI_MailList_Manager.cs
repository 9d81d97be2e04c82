/*
 * Routes calls for a mail and battle-report panel to the UI_MailList_Data component on a
 * GameObject that the caller supplies. Each public static method takes that panel object first and
 * checks it against null. When the object is present, the method fetches the component with
 * GetComponent and calls the component's method of the same name. The class declares no fields, so
 * no state survives between calls, and each call looks the component up again from the object it
 * is given. Callers therefore need only the GameObject, never a stored reference to the component.
 */
using UnityEngine;

/// <summary>
/// Derives from MonoBehaviour but is used only through static members; nothing here reads or writes
/// instance data or defines Unity message methods, so an attached instance adds no behaviour of its
/// own.
/// </summary>
public class UI_MailList_Manager : MonoBehaviour {
    /// <summary>
    /// Forwards a count for the attack replay list; the number passes through unchanged with no
    /// range check, so zero or negative values reach the component as given.
    /// </summary>
    public static void Set_Attack_Replay_number(GameObject TargetObject,int number)
    {
        // The comparison uses Unity's overloaded equality, so a GameObject that has already been
        // destroyed also counts as null here and the call is skipped instead of reaching a dead
        // object.
        if (TargetObject != null)
        {
            // GetComponent returns null when the object carries no UI_MailList_Data, and the
            // chained call would then throw NullReferenceException, so the panel object must have
            // that component. Example: Set_Attack_Replay_number(panel, 3) ends with the panel's
            // component receiving Set_Attack_Replay_number(3), and with panel null nothing runs at
            // all.
            TargetObject.GetComponent<UI_MailList_Data>().Set_Attack_Replay_number(number);
        }
    }

    /// <summary>
    /// Counterpart of Set_Attack_Replay_number for the Denfence replay list; the value is forwarded
    /// as is.
    /// </summary>
    public static void Set_Denfence_Replay_number(GameObject TargetObject, int number)
    {
        // A null panel turns the whole call into a no-op with no log and no exception, so the
        // caller gets no signal that nothing happened.
        if (TargetObject != null)
        {
            // The lookup runs on every call rather than being cached, so it always reaches
            // whichever UI_MailList_Data is attached to the object at that moment.
            TargetObject.GetComponent<UI_MailList_Data>().Set_Denfence_Replay_number(number);
        }
    }

    /*取消(ESC)按鈕*/
    public static void SetButton_esc(GameObject TargetObject,GameObject fun_target,string fun_name,int fun_par)
    {
        // Only the panel object is guarded; fun_target may itself be null and is handed on as it
        // is, which leaves its handling to the component.
        if (TargetObject != null)
        {
            // fun_target, fun_name and fun_par travel together as one triple, here and in the
            // other button setters, and this class never inspects or changes them.
            TargetObject.GetComponent<UI_MailList_Data>().SetButton_esc(fun_target, fun_name, fun_par);
        }
    }

    /*戰報按鈕*/
    public static void SetButton_Atk_Rp(GameObject TargetObject,GameObject fun_target,string fun_name,int fun_par,int new_msg)
    {
        // A panel reference that is not null is the only condition; the four remaining values are
        // not validated before the call.
        if (TargetObject != null)
        {
            // Beyond the triple this setter takes new_msg as a fourth argument; the wrapper
            // neither compares it with zero nor clamps it.
            TargetObject.GetComponent<UI_MailList_Data>().SetButton_Atk_Rp(fun_target, fun_name, fun_par, new_msg);
        }
    }
    /// <summary>
    /// Takes new_msg without a triple, so a caller can send a new number for the attack report
    /// button without passing fun_target, fun_name and fun_par again.
    /// </summary>
    public static void SetButton_Atk_Rp_Number(GameObject TargetObject, int new_msg)
    {
        if (TargetObject != null)
        {
            // Example: SetButton_Atk_Rp_Number(panel, 0) calls the component with 0; what a zero
            // produces on screen is decided there, not here.
            TargetObject.GetComponent<UI_MailList_Data>().SetButton_Atk_Rp_Number(new_msg);
        }
    }
    /*防守戰報按鈕*/
    public static void SetButton_Def_Rp(GameObject TargetObject, GameObject fun_target, string fun_name, int fun_par, int new_msg)
    {
        // Same guard as the attack report button; a missing panel drops the call silently.
        if (TargetObject != null)
        {
            // Mirrors SetButton_Atk_Rp for the defence report button, with the argument order
            // fun_target, fun_name, fun_par, new_msg kept as the component expects.
            TargetObject.GetComponent<UI_MailList_Data>().SetButton_Def_Rp(fun_target, fun_name, fun_par, new_msg);
        }
    }
    /// <summary>
    /// Number-only companion of SetButton_Def_Rp, for refreshing the count apart from the triple.
    /// </summary>
    public static void SetButton_Def_Rp_Number(GameObject TargetObject, int new_msg)
    {
        if (TargetObject != null)
        {
            // new_msg is forwarded untouched; the wrapper keeps no earlier value to compare
            // against, so sending the same number twice produces two identical calls.
            TargetObject.GetComponent<UI_MailList_Data>().SetButton_Def_Rp_Number(new_msg);
        }
    }
    /*系統訊息按鈕*/
    public static void SetButton_Sty_Msg(GameObject TargetObject, GameObject fun_target, string fun_name, int fun_par, int new_msg)
    {
        // Skips the call when the panel is null, as the other setters do.
        if (TargetObject != null)
        {
            // System message button setter, shaped exactly like the two report button setters: the
            // triple followed by new_msg.
            TargetObject.GetComponent<UI_MailList_Data>().SetButton_Sty_Msg(fun_target, fun_name, fun_par, new_msg);
        }
    }
    /// <summary>
    /// Lets the system message count be updated on its own.
    /// </summary>
    public static void SetButton_Sty_Msg_Number(GameObject TargetObject, int new_msg)
    {
        if (TargetObject != null)
        {
            // The number goes straight through; any limit on how large a count can be shown is the
            // component's concern.
            TargetObject.GetComponent<UI_MailList_Data>().SetButton_Sty_Msg_Number(new_msg);
        }
    }
    /*玩家一對一訊息按鈕*/
    public static void SetButton_Player_Msg(GameObject TargetObject, GameObject fun_target, string fun_name, int fun_par, int new_msg)
    {
        // Guard before binding the player message button.
        if (TargetObject != null)
        {
            // Forwards the triple and new_msg for the player message button in the same order as
            // the other three button setters, so their call sites can be written alike.
            TargetObject.GetComponent<UI_MailList_Data>().SetButton_Player_Msg(fun_target, fun_name, fun_par, new_msg);
        }
    }
    /// <summary>
    /// Number-only update for the player message button.
    /// </summary>
    public static void SetButton_Player_Msg_Number(GameObject TargetObject, int new_msg)
    {
        if (TargetObject != null)
        {
            // Example: SetButton_Player_Msg_Number(panel, 5) reaches the component as
            // SetButton_Player_Msg_Number(5).
            TargetObject.GetComponent<UI_MailList_Data>().SetButton_Player_Msg_Number(new_msg);
        }
    }

    /*開啟防守列表*/
    public static void Show_DenfenceList(GameObject TargetObject)
    {
        // The four Show_ list methods carry no data besides the panel; what becomes visible is
        // decided by the component.
        if (TargetObject != null)
        {
            // Calling this several times in a row simply repeats the component call, since the
            // wrapper does not track which list is open.
            TargetObject.GetComponent<UI_MailList_Data>().Show_DenfenceList();
        }
    }
    /*開啟攻擊列表*/
    public static void Show_AttackList(GameObject TargetObject)
    {
        // Same guard as the other list openers.
        if (TargetObject != null)
        {
            // Opens the attack list through the component; no list state is held on this side.
            TargetObject.GetComponent<UI_MailList_Data>().Show_AttackList();
        }
    }
    /*開啟系統訊息列表*/
    public static void Show_System_Msg(GameObject TargetObject)
    {
        // Null panel means the request is dropped.
        if (TargetObject != null)
        {
            // Delegates opening the system message list entirely to the component.
            TargetObject.GetComponent<UI_MailList_Data>().Show_System_Msg();
        }
    }
    /*開啟玩家訊息列表 */
    public static void Show_Player_Msg(GameObject TargetObject)
    {
        // Null panel means the request is dropped.
        if (TargetObject != null)
        {
            // Delegates opening the player message list entirely to the component.
            TargetObject.GetComponent<UI_MailList_Data>().Show_Player_Msg();
        }
    }

    /*設置防守列表資料*/
    public static void Set_Denfence_Replay_List(GameObject TargetObject,
                                                int index, 
                                                string player_name, 
                                                int playerIconID, 
                                                int player_star,
                                                string time, 
                                                bool is_win, 
                                                int star_change,
                                                int lost_res1,
                                                int lost_res2)
    {
        // Nine row values are accepted, and none is checked before forwarding.
        if (TargetObject != null)
        {
            // The values go to the component in declaration order: index picks the row, time
            // arrives as a string and is not parsed here, and is_win is a plain bool, unlike the
            // attack setter, which takes a UI_Type_BattleEvaluate value.
            TargetObject.GetComponent<UI_MailList_Data>().Set_Denfence_Replay_List(index,
                                                                                    player_name,
                                                                                    playerIconID,
                                                                                    player_star,
                                                                                    time,
                                                                                    is_win,
                                                                                    star_change,
                                                                                    lost_res1,
                                                                                    lost_res2);
        }
    }
    /*設置防守列表資料-可否復仇*/
    public static void Set_Denfence_Replay_List_CanRevenge(GameObject TargetObject,
                                                            int index,
                                                            bool CanRevenge)
    {
        // index is not bounds-checked here, so a row that does not exist becomes the component's
        // concern.
        if (TargetObject != null)
        {
            // Sends the CanRevenge flag for one defence row.
            TargetObject.GetComponent<UI_MailList_Data>().Set_Denfence_Replay_List_CanRevenge(index,
                                                                                            CanRevenge);
        }
    }
    /*設置防守列表資料-可否復仇*/
    public static void Set_Denfence_Replay_List_Taget(GameObject TargetObject,
                                                        int index,
                                                        bool is_tager)
    {
        // Guard before marking a defence row.
        if (TargetObject != null)
        {
            // Passes is_tager for the row at index; the wrapper keeps no record of which rows were
            // marked.
            TargetObject.GetComponent<UI_MailList_Data>().Set_Denfence_Replay_List_Taget(index,
                                                                                        is_tager);
        }
    }
    /*設置防守列表資料-按鈕主要*/
    public static void Set_Denfence_Replay_List_MainBotton(GameObject TargetObject,
                                                           int index,
                                                           GameObject fun_target,
                                                           string fun_name,
                                                           int fun_par)
    {
        // Guard before binding a row's main button.
        if (TargetObject != null)
        {
            // Binds the defence row's main button triple and, unlike the share and revenge
            // setters, takes no active flag.
            TargetObject.GetComponent<UI_MailList_Data>().Set_Denfence_Replay_List_MainBotton(index,
                                                                                              fun_target,
                                                                                              fun_name,
                                                                                              fun_par);
        }
    }
    /*設置防守列表資料-按鈕分享戰報*/
    public static void Set_Denfence_Replay_List_ShareBotton(GameObject TargetObject,
                                                            int index,
                                                            GameObject fun_target,
                                                            string fun_name,
                                                            int fun_par,
                                                            bool active)
    {
        // Guard before binding the share button.
        if (TargetObject != null)
        {
            // Forwards index, the triple, and then active as the fifth argument.
            TargetObject.GetComponent<UI_MailList_Data>().Set_Denfence_Replay_List_ShareBotton(index,
                                                                                               fun_target,
                                                                                               fun_name,
                                                                                               fun_par,
                                                                                               active);
        }
    }
    /*設置防守列表資料-按鈕回頭打*/
    public static void Set_Denfence_Replay_List_ReplayBotton(GameObject TargetObject,
                                                            int index,
                                                            GameObject fun_target,
                                                            string fun_name,
                                                            int fun_par,
                                                            bool active)
    {
        if (TargetObject != null)
        {
            // Forwards index with the triple to the component's
            // Set_Denfence_Replay_List_ReplayBotton.
            TargetObject.GetComponent<UI_MailList_Data>().Set_Denfence_Replay_List_ReplayBotton(index,
                                                                                               fun_target,
                                                                                               fun_name,
                                                                                               fun_par);
        }
    }
    /*設置防守列表資料-按鈕復仇*/
    public static void Set_Denfence_Replay_List_RevengeBotton(GameObject TargetObject,
                                                            int index,
                                                            GameObject fun_target,
                                                            string fun_name,
                                                            int fun_par,
                                                            bool active)
    {
        // Guard before binding the revenge button.
        if (TargetObject != null)
        {
            // Same shape as the share setter: index, the triple, then active.
            TargetObject.GetComponent<UI_MailList_Data>().Set_Denfence_Replay_List_RevengeBotton(index,
                                                                                               fun_target,
                                                                                               fun_name,
                                                                                               fun_par,
                                                                                               active);
        }
    }
    /*刪除防守列表資料*/
    public static void Remove_Denfence_Replay_List(GameObject TargetObject,
                                                    int index)
    {
        // Null panel means no removal is requested.
        if (TargetObject != null)
        {
            // Only the index leaves this method, and nothing here tracks which indices stay valid
            // afterwards, so callers must keep their own indices in step with the component.
            TargetObject.GetComponent<UI_MailList_Data>().Remove_Denfence_Replay_List(index);
        }
    }

    /*設置進攻列表資料*/
    public static void Set_Attack_Replay_List(GameObject TargetObject,
                                          int index,
                                          string player_name,
                                          int playerIconID,
                                          int player_star,
                                          string time,
                                          UI_Type_BattleEvaluate type,
                                          int star_change,
                                          int get_res1,
                                          int get_res2)
    {
        // Guard before filling an attack row.
        if (TargetObject != null)
        {
            // Same nine-value layout as the defence setter, except that a UI_Type_BattleEvaluate
            // value sits where is_win was and get_res1 and get_res2 take the places of lost_res1
            // and lost_res2.
            TargetObject.GetComponent<UI_MailList_Data>().Set_Attack_Replay_List(index,
                                                                                    player_name,
                                                                                    playerIconID,
                                                                                    player_star,
                                                                                    time,
                                                                                    type,
                                                                                    star_change,
                                                                                    get_res1,
                                                                                    get_res2);
        }
    }
    /*設置進攻列表資料-可否復仇*/
    public static void Set_Attack_Replay_List_Taget(GameObject TargetObject,
                                                         int index,
                                                         bool is_tager)
    {
        // Guard before marking an attack row.
        if (TargetObject != null)
        {
            // Passes is_tager for one attack row; there is no attack-side CanRevenge setter among
            // these wrappers.
            TargetObject.GetComponent<UI_MailList_Data>().Set_Attack_Replay_List_Taget(index,
                                                                                        is_tager);
        }
    }
    /*設置進攻列表資料-按鈕主要*/
    public static void Set_Attack_Replay_List_MainBotton(GameObject TargetObject,
                                                           int index,
                                                           GameObject fun_target,
                                                           string fun_name,
                                                           int fun_par)
    {
        // Guard before binding the attack row's main button.
        if (TargetObject != null)
        {
            // Binds the attack row's main button triple, with no active flag.
            TargetObject.GetComponent<UI_MailList_Data>().Set_Attack_Replay_List_MainBotton(index,
                                                                                              fun_target,
                                                                                              fun_name,
                                                                                              fun_par);
        }
    }
    /*設置進攻列表資料-按鈕分享戰報*/
    public static void Set_Attack_Replay_List_ShareBotton(GameObject TargetObject,
                                                            int index,
                                                            GameObject fun_target,
                                                            string fun_name,
                                                            int fun_par,
                                                            bool active)
    {
        // Guard before binding the attack row's share button.
        if (TargetObject != null)
        {
            // index, triple, and then active, in the same order as the defence share setter.
            TargetObject.GetComponent<UI_MailList_Data>().Set_Attack_Replay_List_ShareBotton(index,
                                                                                               fun_target,
                                                                                               fun_name,
                                                                                               fun_par,
                                                                                               active);
        }
    }
    /*設置進攻列表資料-按鈕回頭打*/
    public static void Set_Attack_Replay_List_ReplayBotton(GameObject TargetObject,
                                                            int index,
                                                            GameObject fun_target,
                                                            string fun_name,
                                                            int fun_par,
                                                            bool active)
    {
        // Guard before binding the attack row's ReplayBotton.
        if (TargetObject != null)
        {
            // Here active is forwarded as the fifth argument after the triple.
            TargetObject.GetComponent<UI_MailList_Data>().Set_Attack_Replay_List_ReplayBotton(index,
                                                                                               fun_target,
                                                                                               fun_name,
                                                                                               fun_par,
                                                                                               active);
        }
    }
    /*刪除進攻列表資料*/
    public static void Remove_Attack_Replay_List(GameObject TargetObject,
                                                    int index)
    {
        // Null panel means no removal is requested.
        if (TargetObject != null)
        {
            // Removes an attack row by index; as with the defence list, index bookkeeping is left
            // to the caller.
            TargetObject.GetComponent<UI_MailList_Data>().Remove_Attack_Replay_List(index);
        }
    }

    /*顯示防守項目選單*/
    public static void Show_Denfence_List_Menu(GameObject TargetObject, int index)
    {
        // Opens the defence item menu for one row.
        if (TargetObject != null)
        {
            // index is the only data passed; the menu's buttons are bound through the separate
            // Set_List_Denfence_Button_ calls, none of which takes an index.
            TargetObject.GetComponent<UI_MailList_Data>().Show_Denfence_List_Menu(index);
        }
    }
    /*設置防守項目選單-按鈕查看*/
    public static void Set_List_Denfence_Button_Check(GameObject TargetObject,
                                                    GameObject fun_target,
                                                    string fun_name,
                                                    int fun_par)
    {
        // Guard before binding the check button.
        if (TargetObject != null)
        {
            // Forwards the triple for the menu's check button.
            TargetObject.GetComponent<UI_MailList_Data>().Set_List_Denfence_Button_Check(fun_target,
                                                                                    fun_name,
                                                                                    fun_par);
        }
    }
    /*設置防守項目選單-按鈕復仇或被復仇*/
    public static void Set_List_Denfence_Button_Taget(GameObject TargetObject,
                                                    GameObject fun_target,
                                                    string fun_name,
                                                    int fun_par,
                                                    bool Tageted)
    {
        // Guard before binding the Taget button.
        if (TargetObject != null)
        {
            // Tageted is a fourth argument after the triple, so this button takes a state flag as
            // well as the triple.
            TargetObject.GetComponent<UI_MailList_Data>().Set_List_Denfence_Button_Taget(fun_target,
                                                    fun_name,
                                                    fun_par,
                                                    Tageted);
        }
    }
    /*設置防守項目選單-按鈕傳送訊息*/
    public static void Set_List_Denfence_Button_Msg(GameObject TargetObject,
                                                    GameObject fun_target,
                                                    string fun_name,
                                                    int fun_par)
    {
        // Guard before binding the message button.
        if (TargetObject != null)
        {
            // Forwards the triple for the menu's message button.
            TargetObject.GetComponent<UI_MailList_Data>().Set_List_Denfence_Button_Msg(fun_target,
                                                    fun_name,
                                                    fun_par);
        }
    }
    /*設置防守項目選單- 按鈕刪除*/
    public static void Set_List_Denfence_Button_Delete(GameObject TargetObject,
                                                    GameObject fun_target,
                                                    string fun_name,
                                                    int fun_par)
    {
        // Guard before binding the delete button.
        if (TargetObject != null)
        {
            // Forwards the triple for the menu's delete button; the actual deletion of a row goes
            // through Remove_Denfence_Replay_List.
            TargetObject.GetComponent<UI_MailList_Data>().Set_List_Denfence_Button_Delete(fun_target,
                                                    fun_name,
                                                    fun_par);
        }
    }
    /*隱藏防守項目選單*/
    public static void Hide_Denfence_List_Menu(GameObject TargetObject)
    {
        // Null panel means the hide request is dropped.
        if (TargetObject != null)
        {
            // Hides the defence item menu; no index is needed, so at most the one menu opened by
            // Show_Denfence_List_Menu is addressed.
            TargetObject.GetComponent<UI_MailList_Data>().Hide_Denfence_List_Menu();
        }
    }
    /*顯示攻擊項目選單*/
    public static void Show_Attack_List_Menu(GameObject TargetObject, int index)
    {
        // Opens the attack item menu for one row.
        if (TargetObject != null)
        {
            // As on the defence side, only index is passed; the buttons are bound separately
            // without one.
            TargetObject.GetComponent<UI_MailList_Data>().Show_Attack_List_Menu(index);
        }
    }
    /*設置攻擊項目選單 - 按鈕查看*/
    public static void Set_List_Attack_Button_Check(GameObject TargetObject,
                                                    GameObject fun_target,
                                                    string fun_name,
                                                    int fun_par)
    {
        // Guard before binding the attack menu's check button.
        if (TargetObject != null)
        {
            // Forwards the triple for the attack menu's check button.
            TargetObject.GetComponent<UI_MailList_Data>().Set_List_Attack_Button_Check(fun_target,
                                                                                    fun_name,
                                                                                    fun_par);
        }
    }
    /*設置攻擊項目選單-按鈕傳送訊息*/
    public static void Set_List_Attack_Button_Msg(GameObject TargetObject,
                                                    GameObject fun_target,
                                                    string fun_name,
                                                    int fun_par)
    {
        // The attack menu has no Taget button setter, so only check, message and delete are bound
        // here.
        if (TargetObject != null)
        {
            // Forwards the triple for the attack menu's message button.
            TargetObject.GetComponent<UI_MailList_Data>().Set_List_Attack_Button_Msg(fun_target,
                                                                                    fun_name,
                                                                                    fun_par);
        }
    }
    /*設置攻擊項目選單-按鈕刪除*/
    public static void Set_List_Attack_Button_Delete(GameObject TargetObject,
                                                    GameObject fun_target,
                                                    string fun_name,
                                                    int fun_par)
    {
        // Guard before binding the attack menu's delete button.
        if (TargetObject != null)
        {
            // Forwards the triple for the attack menu's delete button.
            TargetObject.GetComponent<UI_MailList_Data>().Set_List_Attack_Button_Delete(fun_target,
                                                                                    fun_name,
                                                                                    fun_par);
        }
    }
    /*隱藏攻擊項目選單*/
    public static void Hide_Attack_List_Menu(GameObject TargetObject)
    {
        // Null panel means the hide request is dropped.
        if (TargetObject != null)
        {
            // Hides the attack item menu through the component.
            TargetObject.GetComponent<UI_MailList_Data>().Hide_Attack_List_Menu();
        }
    }

    /*設置訊息列表資料-訊息未讀數量 */
    public static void Set_Maillist_Mail_number(GameObject TargetObject,
                                                       int number)
    {
        // Guard before setting the mail count.
        if (TargetObject != null)
        {
            // The count is forwarded unchanged; no link to the number of Set_Mail_List calls is
            // enforced here.
            TargetObject.GetComponent<UI_MailList_Data>().Set_Maillist_Mail_number(number);
        }
    }

    /*設置訊息列表資料*/
    public static void Set_Mail_List(GameObject TargetObject,
                                        int index,
                                        string title, string content)
    {
        // Guard before filling a mail row.
        if (TargetObject != null)
        {
            // title and content are passed as they are, with null or empty strings left for the
            // component to handle.
            TargetObject.GetComponent<UI_MailList_Data>().Set_Mail_List(index,
                                                                        title, content);
        }
    }
    /*設置訊息列表資料-刪除按鈕*/
    public static void Set_Mail_List_DeleteButton(GameObject TargetObject,
                                                    int index,
                                                    GameObject fun_target, string fun_name, int fun_par)
    {
        // Guard before binding a mail row's delete button.
        if (TargetObject != null)
        {
            // Binds the delete button triple for the mail row at index.
            TargetObject.GetComponent<UI_MailList_Data>().Set_Mail_List_DeleteButton(index,
                                                                                    fun_target, fun_name, fun_par);
        }
    }
    /*刪除訊息列表資料*/
    public static void Remove_Mail_List(GameObject TargetObject,
                                                    int index)
    {
        // Null panel means no removal is requested.
        if (TargetObject != null)
        {
            // Removes a mail row by index, with the same caller-side index bookkeeping as the
            // replay lists.
            TargetObject.GetComponent<UI_MailList_Data>().Remove_Mail_List(index);
        }
    }

    /*設置玩家訊息列表資料-訊息數量 */
    public static void Set_PlayerMsgList_PlayerMsg_number(GameObject TargetObject,
                                       int number)
    {
        // Guard before setting the player message count.
        if (TargetObject != null)
        {
            // Forwards the count unchanged.
            TargetObject.GetComponent<UI_MailList_Data>().Set_PlayerMsgList_PlayerMsg_number(number);
        }
    }
    /*設置玩家訊息列表資料*/
    public static void Set_PlayerMsg_List(GameObject TargetObject,
                                        int index, 
                                        string title, 
                                        string content,
                                        bool ShareReplay)
    {
        // Guard before filling a player message row.
        if (TargetObject != null)
        {
            // Adds ShareReplay as a fourth value after index, title and content, which is what
            // separates this row setter from Set_Mail_List.
            TargetObject.GetComponent<UI_MailList_Data>().Set_PlayerMsg_List(index,
                                                                            title, 
                                                                            content,
                                                                            ShareReplay);
        }

    }
    /*設置玩家訊息列表資料-刪除按鈕*/
    public static void Set_PlayerMsg_List_DeleteButton(GameObject TargetObject,
                                                    int index,
                                                    GameObject fun_target, string fun_name, int fun_par)
    {
        // Guard before binding a player message delete button.
        if (TargetObject != null)
        {
            // Binds the delete triple for the player message at index.
            TargetObject.GetComponent<UI_MailList_Data>().Set_PlayerMsg_List_DeleteButton(index,
                                                                                    fun_target, fun_name, fun_par);
        }
    }
    /*設置玩家訊息列表資料-回覆按鈕*/
    public static void Set_PlayerMsg_List_ReplayButton(GameObject TargetObject,
                                                    int index,
                                                    GameObject fun_target, string fun_name, int fun_par)
    {
        // Guard before binding a player message reply button.
        if (TargetObject != null)
        {
            // Binds the ReplayButton triple for the player message at index.
            TargetObject.GetComponent<UI_MailList_Data>().Set_PlayerMsg_List_ReplayButton(index,
                                                                                    fun_target, fun_name, fun_par);
        }
    }
    /*刪除玩家訊息列表資料*/
    public static void Remove_PlayerMsg_List(GameObject TargetObject,
                                                    int index)
    {
        // Null panel means no removal is requested.
        if (TargetObject != null)
        {
            // Removes one player message row by index.
            TargetObject.GetComponent<UI_MailList_Data>().Remove_PlayerMsg_List(index);
        }
    }

    /*顯示查看戰報選單*/
    public static void Show_Replay_Info_Menu(GameObject TargetObject)
    {
        // Null panel means the menu is not opened.
        if (TargetObject != null)
        {
            // Opens the replay info menu; its contents are filled through the Set_Attacker_ and
            // Set_Denfence_ calls that follow.
            TargetObject.GetComponent<UI_MailList_Data>().Show_Replay_Info_Menu();
        }
    }
    /*設置查看戰報選單-按鈕關閉*/
    public static void Set_List_Replay_Button_Close(GameObject TargetObject,
                                                    GameObject fun_target,
                                                    string fun_name,
                                                    int fun_par)
    {
        // Guard before binding the close button.
        if (TargetObject != null)
        {
            // Forwards the triple for the replay menu's close button.
            TargetObject.GetComponent<UI_MailList_Data>().Set_List_Replay_Button_Close(fun_target,
                                                                                    fun_name,
                                                                                    fun_par);
        }
    }
    /*設置查看戰報選單- 按鈕重播*/
    public static void Set_List_Replay_Button_Play(GameObject TargetObject,
                                                    GameObject fun_target,
                                                    string fun_name,
                                                    int fun_par)
    {
        // Guard before binding the play button.
        if (TargetObject != null)
        {
            // Forwards the triple for the replay menu's play button.
            TargetObject.GetComponent<UI_MailList_Data>().Set_List_Replay_Button_Play(fun_target,
                                                                                    fun_name,
                                                                                    fun_par);
        }
    }
    /*設置查看戰報選單-攻擊是否獲勝*/
    public static void Set_Attacker_Win(GameObject TargetObject, bool win)
    {
        // Guard before setting the result flag.
        if (TargetObject != null)
        {
            // A single bool covers the outcome, so true and false are the only results this
            // wrapper can send.
            TargetObject.GetComponent<UI_MailList_Data>().Set_Attacker_Win(win);
        }
    }
    /*設置查看戰報選單-攻擊者玩家名稱 */
    public static void Set_Attacker_PlayerName(GameObject TargetObject, string name)
    {
        // Guard before setting the attacker name.
        if (TargetObject != null)
        {
            // The name string is forwarded without trimming or a length check.
            TargetObject.GetComponent<UI_MailList_Data>().Set_Attacker_PlayerName(name);
        }
    }
    /*設置查看戰報選單-守備者玩家名稱 */
    public static void Set_Denfence_PlayerName(GameObject TargetObject, string name)
    {
        // Guard before setting the defender name.
        if (TargetObject != null)
        {
            // The Denfence-side name is forwarded as given.
            TargetObject.GetComponent<UI_MailList_Data>().Set_Denfence_PlayerName(name);
        }
    }
    /*設置查看戰報選單-攻擊者英雄數量 */
    public static void Set_Attacker_Heronumber(GameObject TargetObject, int number)
    {
        // Guard before setting the attacker hero count.
        if (TargetObject != null)
        {
            // No link is enforced here between this count and the indices later passed to
            // Set_Attacker_HeroImage, so callers keep them consistent.
            TargetObject.GetComponent<UI_MailList_Data>().Set_Attacker_Heronumber(number);
        }
    }
    /*設置查看戰報選單-攻擊者英雄圖片 */
    public static void Set_Attacker_HeroImage(GameObject TargetObject, int index, int HeroID)
    {
        // Guard before setting an attacker hero image.
        if (TargetObject != null)
        {
            // index and HeroID are both int, so swapping them at a call site compiles without
            // complaint; order is index first, then HeroID.
            TargetObject.GetComponent<UI_MailList_Data>().Set_Attacker_HeroImage(index, HeroID);
        }
    }
    /*設置查看戰報選單-攻擊者士兵*/
    public static void Set_Attacker_Soilder(GameObject TargetObject, int index,
        int UnitID, int Level, int number)
    {
        // Guard before setting an attacker soldier entry.
        if (TargetObject != null)
        {
            // Forwards index, UnitID, Level and number in that order; all four are int, so a
            // transposed pair such as Level and number would still compile.
            TargetObject.GetComponent<UI_MailList_Data>().Set_Attacker_Soilder(index,
                UnitID, Level, number);
        }
    }
    /*設置查看戰報選單-守備者英雄數量 */
    public static void Set_Denfence_Heronumber(GameObject TargetObject, int number)
    {
        // Guard before setting the Denfence hero count.
        if (TargetObject != null)
        {
            // Forwards the Denfence hero count unchanged.
            TargetObject.GetComponent<UI_MailList_Data>().Set_Denfence_Heronumber(number);
        }
    }
    /*設置查看戰報選單-守備者英雄圖片 */
    public static void Set_Denfence_HeroImage(GameObject TargetObject, int index, int HeroID)
    {
        // Guard before setting a Denfence hero image.
        if (TargetObject != null)
        {
            // Same index-then-HeroID order as the attacker version.
            TargetObject.GetComponent<UI_MailList_Data>().Set_Denfence_HeroImage(index, HeroID);
        }
    }
    /*設置查看戰報選單-守備者士兵*/
    public static void Set_Denfence_Soilder(GameObject TargetObject, int index, 
        int UnitID, int Level, int number)
    {
        // Guard before setting a Denfence soldier entry.
        if (TargetObject != null)
        {
            // Same four-int order as Set_Attacker_Soilder: index, UnitID, Level, number.
            TargetObject.GetComponent<UI_MailList_Data>().Set_Denfence_Soilder(index,
                UnitID, Level, number);
        }
    }
    /*隱藏查看戰報選單*/
    public static void Hide_Replay_Menu(GameObject TargetObject)
    {
        // Null panel means the hide request is dropped.
        if (TargetObject != null)
        {
            // Hides the replay info menu through the component.
            TargetObject.GetComponent<UI_MailList_Data>().Hide_Replay_Menu();
        }
    }


    /*顯示*/
    public static void Display(GameObject TargetObject)
    {
        // Display, Disappear, Open and Close all take only the panel, and the wrappers treat them
        // alike, so how Display differs from Open is defined only by the component.
        if (TargetObject != null)
        {
            // Forwards Display to the component.
            TargetObject.GetComponent<UI_MailList_Data>().Display();
        }
    }
    /*消失*/
    public static void Disappear(GameObject TargetObject)
    {
        // Null panel means nothing is hidden.
        if (TargetObject != null)
        {
            // Forwards Disappear to the component.
            TargetObject.GetComponent<UI_MailList_Data>().Disappear();
        }
    }
    /*開啟*/
    public static void Open(GameObject TargetObject)
    {
        // Null panel means nothing is opened.
        if (TargetObject != null)
        {
            // Forwards Open to the component.
            TargetObject.GetComponent<UI_MailList_Data>().Open();
        }
    }
    /*關閉*/
    public static void Close(GameObject TargetObject)
    {
        // Null panel means nothing is closed.
        if (TargetObject != null)
        {
            // Forwards Close; the wrapper keeps no open or closed flag, so repeated calls all
            // reach the component.
            TargetObject.GetComponent<UI_MailList_Data>().Close();
        }
    }
}
