/*
 * Fronts the mail screen and hands each call to one of five components. Update owns the tab
 * buttons, the per-tab counts, the close button and the replay detail panel, while UpdateAList,
 * UpdateDList, UpdateMList and UpdatePList hold attack reports, defence reports, system mails and
 * player messages. Callers fill rows by index, bind buttons with a target, method name and int
 * parameter, and switch tabs with the Show_ methods, each of which tells Update first and then the
 * matching list. ShowImp and HideImp tie the screen to MailDlgCtrl, and each of the four Display,
 * Disappear, Open and Close methods plays a sound before changing the object.
 */
using UnityEngine;
public class UI_MailList_Data : UI_Base_Data {

    /// <summary>
    /// Main panel that receives every call here not aimed at a specific list.
    /// </summary>
    public UI_MailList_Update Update;
    public UI_MailList_UpdateATkList UpdateAList;
    public UI_MailList_UpdateDEFList UpdateDList;
    public UI_MailList_UpdateMsgList UpdateMList;
    public UI_MailList_UpdatePlayerMsgList UpdatePList;
    /// <summary>
    /// The camera that renders this screen; SetCameraDepth changes its depth.
    /// </summary>
    public Camera Cam;

    /// <summary>
    /// Opened from the HUD's mail button: the boxes' tabs and reports filled by MailDlgCtrl, the
    /// close button taking the screen off the homeland's stack.
    /// </summary>
    protected override void ShowImp()
    {
        // The close button is rebound on every show, so it always targets this instance's
        // CloseSelf with parameter 0, whatever was bound before.
        SetButton_esc(gameObject, "CloseSelf", 0);
        MailDlgCtrl.TryOpenMailDlg();
    }

    protected override void HideImp()
    {
        // Closing is handed to MailDlgCtrl, matching the TryOpenMailDlg call in ShowImp.
        MailDlgCtrl.CloseMailDlg();
    }

    public void SetCameraDepth(int Depth)
    {
        // Unity draws cameras with a higher depth later, so a larger value puts this screen over
        // views with a lower depth. The int is widened to float.
        Cam.depth = Depth;
    }

    public void Set_Attack_Replay_number(int number)
    {
        // Forwards the number of attack report rows to the attack list.
        UpdateAList.Set_Attack_Replay_number(number);
    }
    public void Set_Denfence_Replay_number(int number)
    {
        // Forwards the number of defence report rows to the defence list.
        UpdateDList.Set_Denfence_Replay_number(number);
    }
    //主選項
    public void SetButton_esc(GameObject fun_target, string fun_name, int fun_par)
    {
        Update.SetButton_esc(fun_target, fun_name, fun_par);
    }
    /// <summary>
    /// Sets the tab binding and its count together. SetButton_Atk_Rp_Number alone changes only the
    /// count and leaves the binding as it was.
    /// </summary>
    public void SetButton_Atk_Rp(GameObject fun_target, string fun_name, int fun_par, int new_msg)
    {
        Update.SetButton_Atk_Rp(fun_target, fun_name, fun_par);
        Update.SetButton_Atk_Rp_Number(new_msg);
    }
    public void SetButton_Atk_Rp_Number(int new_msg)
    {
        Update.SetButton_Atk_Rp_Number(new_msg);
    }
    /// <summary>
    /// Uses the same binding-plus-count pairing for the defence tab.
    /// </summary>
    public void SetButton_Def_Rp(GameObject fun_target, string fun_name, int fun_par, int new_msg)
    {
        Update.SetButton_Def_Rp(fun_target, fun_name, fun_par);
        Update.SetButton_Def_Rp_Number(new_msg);
    }
    public void SetButton_Def_Rp_Number(int new_msg)
    {
        Update.SetButton_Def_Rp_Number(new_msg);
    }
    /// <summary>
    /// Uses the same pairing for the system message tab.
    /// </summary>
    public void SetButton_Sty_Msg(GameObject fun_target, string fun_name, int fun_par, int new_msg)
    {
        Update.SetButton_Sty_Msg(fun_target, fun_name, fun_par);
        Update.SetButton_Sty_Msg_Number(new_msg);
    }
    public void SetButton_Sty_Msg_Number(int new_msg)
    {
        Update.SetButton_Sty_Msg_Number(new_msg);
    }
    /// <summary>
    /// Uses the same pairing for the player message tab.
    /// </summary>
    public void SetButton_Player_Msg(GameObject fun_target, string fun_name, int fun_par, int new_msg)
    {
        Update.SetButton_Player_Msg(fun_target, fun_name, fun_par);
        Update.SetButton_Player_Msg_Number(new_msg);
    }
    public void SetButton_Player_Msg_Number(int new_msg)
    {
        Update.SetButton_Player_Msg_Number(new_msg);
    }



    public void Show_DenfenceList()
    {
        // Both components must be told: Update switches the tab state on the main panel, and
        // UpdateDList shows its rows.
        Update.Show_DenfenceList();
        UpdateDList.Show_DenfenceList();
    }
    public void Show_AttackList()
    {
        // The attack tab uses the same two-step switch, with UpdateAList.
        Update.Show_AttackList();
        UpdateAList.Show_AttackList();
    }
    public void Show_System_Msg()
    {
        Update. Show_System_Msg();
        // System messages switch through UpdateMList's Show_MailList.
        UpdateMList.Show_MailList();
    }
    public void Show_Player_Msg()
    {
        Update.Show_Player_Msg();
        // Player messages switch through UpdatePList's Show_PlayerMsgList.
        UpdatePList.Show_PlayerMsgList();
    }



    //戰報介面
    public void Set_Denfence_Replay_List(int index, 
        string player_name, 
        int playerIconID,
        int player_star,
        string time,
        bool is_win,
        int star_change,
        int lost_res1, int lost_res2)
    {
        // Every field of one defence row goes straight through to UpdateDList at the given index,
        // unchanged.
        UpdateDList.Set_Denfence_Replay_List(
            index,
            player_name,
            playerIconID,
            player_star,
            time,
            is_win,
            star_change,
            lost_res1, lost_res2);
    }

    public void Set_Denfence_Replay_List_Taget(int index,
        bool is_tager)
    {
        // Marks or unmarks the defence row at index as targeted.
        UpdateDList.Set_Denfence_Replay_List_Taget(index,is_tager);
    }
    public void Set_Denfence_Replay_List_MainBotton(int index,
        GameObject fun_target, 
        string fun_name, int fun_par)
    {
        UpdateDList.Set_Denfence_Replay_List_MainBotton(index, fun_target, fun_name, fun_par);
    }

    public void Set_Denfence_Replay_List_ShareBotton(int index,
        GameObject fun_target,
        string fun_name, int fun_par, bool active)
    {
        UpdateDList.Set_Denfence_Replay_List_ShareBotton(index, fun_target, fun_name, fun_par);
    }
    public void Set_Denfence_Replay_List_ReplayBotton(int index,
        GameObject fun_target,
        string fun_name, int fun_par)
    {
        UpdateDList.Set_Denfence_Replay_List_ReplayBotton(index, fun_target, fun_name, fun_par);
    }
    public void Set_Denfence_Replay_List_RevengeBotton(int index,
        GameObject fun_target,
        string fun_name, int fun_par, bool active)
    {
        UpdateDList.Set_Denfence_Replay_List_RevengeBotton(index, fun_target, fun_name, fun_par);
    }
    /// <summary>
    /// Forwards whether the defence row at index can be revenged.
    /// </summary>
    public void Set_Denfence_Replay_List_CanRevenge(int index,bool CanRevenge)
    {
        UpdateDList.Set_Denfence_Replay_List_CanRevenge(index, CanRevenge);
    }

    public void Remove_Denfence_Replay_List(int index)
    {
        UpdateDList.Remove_Denfence_Replay_List(index);
    }

    public void Set_Attack_Replay_List(int index,
        string player_name,
        int playerIconID,
        int player_star,
        string time,
        UI_Type_BattleEvaluate type,
        int star_change,
        int get_res1,
        int get_res2)
    {
        // An attack row mirrors a defence row, except that a UI_Type_BattleEvaluate replaces the
        // win flag and get_res1 and get_res2 replace lost_res1 and lost_res2.
        UpdateAList.Set_Attack_Replay_List(index,
            player_name, playerIconID, player_star, time, type, star_change, get_res1, get_res2);
    }

    public void Set_Attack_Replay_List_Taget(int index, bool is_tager)
    {
        UpdateAList.Set_Attack_Replay_List_Taget(index, is_tager);
    }

    public void Set_Attack_Replay_List_MainBotton(int index, GameObject fun_target,
        string fun_name, int fun_par)
    {
        UpdateAList.Set_Attack_Replay_List_MainBotton(index, fun_target, fun_name, fun_par);
    }

    public void Set_Attack_Replay_List_ShareBotton(int index, GameObject fun_target,
        string fun_name, int fun_par, bool active)
    {
        UpdateAList.Set_Attack_Replay_List_ShareBotton(index, fun_target, fun_name, fun_par);
    }
    public void Set_Attack_Replay_List_ReplayBotton(int index, GameObject fun_target,
        string fun_name, int fun_par, bool active)
    {
        UpdateAList.Set_Attack_Replay_List_ReplayBotton(index, fun_target, fun_name, fun_par);
    }
    public void Remove_Attack_Replay_List(int index)
    {
        UpdateAList.Remove_Attack_Replay_List(index);
    }

    //戰報清單按鈕處理
    public void Show_Denfence_List_Menu(int index)
    {
        // Opens the action menu for one defence row. The Set_List_Denfence_Button_ setters bind
        // that menu's buttons, and Hide_Denfence_List_Menu closes it.
        UpdateDList.Show_Denfence_List_Menu(index);
    }
    public void Set_List_Denfence_Button_Check(GameObject fun_target,
        string fun_name, int fun_par)
    {
        UpdateDList.Set_List_Denfence_Button_Check(fun_target, fun_name, fun_par);
    }
    public void Set_List_Denfence_Button_Taget(GameObject fun_target,
    string fun_name, int fun_par, bool Tageted)
    {
        // This is the only menu binding that also carries the row's current targeted flag.
        UpdateDList.Set_List_Denfence_Button_Taget(fun_target, fun_name, fun_par, Tageted);
    }
    public void Set_List_Denfence_Button_Msg(GameObject fun_target,
        string fun_name, int fun_par)
    {
        UpdateDList.Set_List_Denfence_Button_Msg(fun_target, fun_name, fun_par);
    }
    public void Set_List_Denfence_Button_Delete(GameObject fun_target,
        string fun_name, int fun_par)
    {
        UpdateDList.Set_List_Denfence_Button_Delete(fun_target, fun_name, fun_par);
    }
    public void Hide_Denfence_List_Menu()
    {
        UpdateDList.Hide_Denfence_List_Menu();
    }

    //進攻戰報處理
    public void Show_Attack_List_Menu(int index)
    {
        // Attack rows follow the same menu pattern, with check, message and delete bindings and no
        // target binding.
        UpdateAList.Show_Attack_List_Menu(index);
    }
    public void Set_List_Attack_Button_Check(GameObject fun_target,
        string fun_name, int fun_par)
    {
        UpdateAList.Set_List_Attack_Button_Check(fun_target, fun_name, fun_par);
    }
    public void Set_List_Attack_Button_Msg(GameObject fun_target,
        string fun_name, int fun_par)
    {
        UpdateAList.Set_List_Attack_Button_Msg(fun_target, fun_name, fun_par);
    }
    public void Set_List_Attack_Button_Delete(GameObject fun_target,
        string fun_name, int fun_par)
    {
        UpdateAList.Set_List_Attack_Button_Delete(fun_target, fun_name, fun_par);
    }
    public void Hide_Attack_List_Menu()
    {
        UpdateAList.Hide_Attack_List_Menu();
    }


    //系統通知
    public void Set_Maillist_Mail_number(int number)
    {
        // Forwards the system mail count; the list method spells it MailList.
        UpdateMList.Set_MailList_Mail_number(number);
    }
    public void Set_Mail_List(int index, string title,string content)
    {
        // Fills one system mail row at index with a title and a body.
        UpdateMList.Set_Mail_List(index,title,content);
    }
    public void Set_Mail_List_DeleteButton(int index,
        GameObject fun_target, string fun_name, int fun_par)
    {
        UpdateMList.Set_Mail_List_DeleteButton(index,fun_target,fun_name,fun_par);
    }
    public void Remove_Mail_List(int index)
    {
        UpdateMList.Remove_Mail_List(index);
    }

    //玩家通知

    /// <summary>
    /// 設定玩家讯息數量
    /// </summary>
    public void Set_PlayerMsgList_PlayerMsg_number(int number)
    {
        UpdatePList.Set_PlayerMsgList_PlayerMsg_number(number);
    }

    /// <summary>
    /// 設定玩家讯息
    /// </summary>
    /// <param name="index">讯息編號</param>
    /// <param name="title">標題</param>
    /// <param name="content">內容</param>
    /// <param name="ShareReplay">是否有分享戰報</param>
    public void Set_PlayerMsg_List(int index, string title, string content, bool ShareReplay)
    {
        UpdatePList.Set_PlayerMsg_List(index, title, content,ShareReplay);
    }

    /// <summary>
    /// 設定玩家訊息刪除按鈕
    /// </summary>
    /// <param name="index">讯息編號</param>
    public void Set_PlayerMsg_List_DeleteButton(int index,
        GameObject fun_target, string fun_name, int fun_par)
    {
        UpdatePList.Set_PlayerMsg_List_DeleteButton(index, fun_target, fun_name, fun_par);
    }

    /// <summary>
    /// 設定訊息回覆按鈕
    /// </summary>
    public void Set_PlayerMsg_List_ReplayButton(int index,
       GameObject fun_target, string fun_name, int fun_par)
    {
        UpdatePList.Set_PlayerMsg_List_ReplayButton(index, fun_target, fun_name, fun_par);
    }


    public void Remove_PlayerMsg_List(int index)
    {
        // Removal by index is forwarded to the player message list.
        UpdatePList.Remove_PlayerMsg_List(index);
    }


    //戰報資訊
    public void Show_Replay_Info_Menu()
    {
        // The replay panel lives on Update. This method opens it, the attacker and defender
        // setters below fill its two sides, and Hide_Replay_Menu closes it.
        Update.Show_Replay_Info_Menu();
    }

    public void Set_List_Replay_Button_Close(GameObject fun_target,
       string fun_name, int fun_par)
    {
        Update.Set_List_Replay_Button_Close(fun_target, fun_name, fun_par);
    }

    public void Set_List_Replay_Button_Play(GameObject fun_target,
       string fun_name, int fun_par)
    {
        Update.Set_List_Replay_Button_Play(fun_target, fun_name, fun_par);
    }

    public void Set_Attacker_Win(bool win)
    {
        Update.Set_Attacker_Win(win);
    }
    public void Set_Attacker_PlayerName(string name)
    {
        Update.Set_Attacker_PlayerName(name);
    }
    public void Set_Denfence_PlayerName(string name)
    {
        Update.Set_Denfence_PlayerName(name);
    }
    public void Set_Attacker_Heronumber(int number)
    {
        // Hero counts, hero images by index and soldier slots are each set separately for the
        // attacker and the defender.
        Update.Set_Attacker_Heronumber(number);
    }
    public void Set_Attacker_HeroImage(int index, int HeroID)
    {
        Update.Set_Attacker_HeroImage(index, HeroID);
    }

    public void Set_Attacker_Soilder(int index, int UnitID, int Level, int number)
    {
        // Each soldier slot at index takes a unit id, a level and a count.
        Update.Set_Attacker_Soilder(index, UnitID, Level, number);
    }
    public void Set_Denfence_Heronumber(int number)
    {
        Update.Set_Denfence_Heronumber(number);
    }
    public void Set_Denfence_HeroImage(int index, int HeroID)
    {
        Update.Set_Denfence_HeroImage(index, HeroID);
    }
    public void Set_Denfence_Soilder(int index, int UnitID, int Level, int number)
    {
        Update.Set_Denfence_Soilder(index, UnitID, Level, number);
    }

    public void Hide_Replay_Menu()
    {
        Update.Hide_Replay_Menu();
    }
    public void Display()
    {
		// Display and Open behave identically: they play the open sound and then activate the
		// object.
		UI_Manager.getInstance ().UI_Play_Sound (UI_Type_Sound.UI_Open, 1);
        gameObject.SetActive(true);
    }

    public void Disappear()
    {
		UI_Manager.getInstance ().UI_Play_Sound (UI_Type_Sound.UI_Close, 1);
        // Unity runs Destroy after the current update, and this instance cannot be opened again
        // afterwards. Close only deactivates, so the object stays available for Open.
        Destroy(gameObject);
    }
    public void Open()
    {
		UI_Manager.getInstance ().UI_Play_Sound (UI_Type_Sound.UI_Open, 1);
        gameObject.SetActive(true);
    }

    public void Close()
    {
		// The close sound is started before the object is deactivated.
		UI_Manager.getInstance ().UI_Play_Sound (UI_Type_Sound.UI_Close, 1);
        gameObject.SetActive(false);
    }
}
