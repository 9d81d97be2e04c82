/*
 * Drives a gift dialog whose entries come from UserInfoManager.PresentDataHolder, with all of its
 * state held in static fields. TryOpenGiftDlg displays the dialog and fills it through
 * ShowGiftList. Button handlers then claim one gift or all of them through
 * UserInfoManager.TakeReward and call MarkToken on each present claimed. When a single claim
 * reports a money, crystal or material overflow, a yes/no box offers a forced claim. CloseGiftDlg
 * runs UserInfoManager cleanup, hides the dialog and clears the cached UI references so the next
 * open fetches them again.
 */
using UnityEngine;
using System;
using System.Collections.Generic;
using inch.dramevo;
using ObraDor;

public class GiftDlgCtrl {

	const int GIFT_YNBOX_TITLE_ID = 3007;
	const int GIFT_YNBOX_TEXT_ID = 3008;
	const int MAX_GIFT_NUM = 100;

	static GameObject ui_DlgObj = null;
	static GameObject ui_InfoBox = null;

	/// <summary>
	/// Fetched once on first access and reused until CleanAllRef clears it.
	/// </summary>
	private static GameObject UI_DlgObj
	{
        get
        {
            if (ui_DlgObj == null)
            {
                ui_DlgObj = HomelandUIMnger.GetGameObject (UI_Manager.UI_ObjectType.ResObject_Gift);
            }
            return ui_DlgObj;
        }
	}

	/// <summary>
	/// Created through UI_Manager on first use, then reused; CleanAllRef drops the reference.
	/// </summary>
	private static GameObject UI_InfoBox
	{
		get
		{
			if (ui_InfoBox == null)
			{
				ui_InfoBox = UI_Manager.getInstance().CreateUI(UI_Manager.UI_ObjectType.ResObject_InformationBox);
			}
			return ui_InfoBox;
		}
	}

	/// <summary>
	/// Text for the confirm box title, loaded once by ID 3007 and kept for the rest of the run,
	/// since CleanAllRef does not reset it.
	/// </summary>
	static string STR_YNBOX_TITLE = null;
	static string YNBOX_TITLE
	{
		get
		{
			if (STR_YNBOX_TITLE == null)
			{
				String_Hits_Reader reader = String_Hits_Reader.getInstance();
				TextInfo info = reader.getInfo (GIFT_YNBOX_TITLE_ID);
				if (info == null)
					throw new System.InvalidOperationException ("String_Hits is Unexpected Null");
				STR_YNBOX_TITLE = info.content.GetValue ();
			}

			return STR_YNBOX_TITLE;
		}
	}
	/// <summary>
	/// Same caching as the title, using ID 3008.
	/// </summary>
	static string STR_YNBOX_TEXT = null;
	static string YNBOX_TEXT 
	{
		get 
		{
			if (STR_YNBOX_TEXT == null) {
				String_Hits_Reader reader = String_Hits_Reader.getInstance ();
				TextInfo info = reader.getInfo (GIFT_YNBOX_TEXT_ID);
				if (info == null)
					throw new System.InvalidOperationException ("String_Hits is Unexpected Null");
				STR_YNBOX_TEXT = info.content.GetValue ();
			}

			return STR_YNBOX_TEXT;
		}
	}
	
	static void CleanAllRef() {
		ui_DlgObj = null;
		ui_InfoBox = null;
	}

	/*
	 * Open Up the Gift Dlg*/
	public static void TryOpenGiftDlg() {
		MyDebug.FmLogW ("TryOpenGiftDlg");

		UI_Gift_Manager.Display (UI_DlgObj);

        ShowGiftList();
	}

	/*
	 * Gift Dlg's Entry of reading Data*/
	public static void ShowGiftList() {
		// fetch the data
		List<UserInfoManager.PresentClient> pre_lst = UserInfoManager.PresentDataHolder;

		// A null list leaves the dialog as it is; an empty list still sets the title and the list
		// to zero entries.
		if (pre_lst == null) {
			return;
		}

		/* Show up UI */
		if (pre_lst.Count == 0) {
			UI_Gift_Manager.Set_Title(UI_DlgObj, 0, 0);
			UI_Gift_Manager.Make_Gift_List(UI_DlgObj, 0);
			return;
		}

		// Button Take ALL
		UI_Gift_Manager.SetButton_Take_All(UI_DlgObj, true, GameHomeland.gCtl.gameObject, "SendHomelandAct"
		                                   , HomelandUIMnger.PeekCmd(HomelandActCode.BtnTakAllGift, 0));

		// show title/num of gift
		int contentNum = pre_lst.Count;
		// Here the title shows the gift count against the capacity of 100, while SetGiftUITitle
		// later shows unclaimed gifts against the total.
		UI_Gift_Manager.Set_Title(UI_DlgObj, contentNum, MAX_GIFT_NUM);

		// create list
		UI_Gift_Manager.Make_Gift_List(UI_DlgObj, contentNum);

		// show the list
		UI_Gift_Manager.ShowList (UI_DlgObj);
	}

    public static void BtnTakeGift(int index) {
        List<UserInfoManager.PresentClient> pre_lst = UserInfoManager.PresentDataHolder;
        int contentNum = pre_lst.Count;
        if (index >= pre_lst.Count) {
            return;
        }

        // The UI lists gifts in reverse order of the data list: with 5 gifts, UI index 0 maps to
        // element 4 and index 4 maps to element 0.
        int indexInTable = contentNum - index - 1;
        UserInfoManager.PresentClient pc = pre_lst[indexInTable];
        TryTakeGift(index, pc, false);
    }

    /* if not forced, check for container's limits*/
    public static void TryTakeGift(int index, UserInfoManager.PresentClient pc, bool Force) {

        UserInfoManager umr = GameManager.UserInfoMgr;
        if (umr == null)
            throw new InvalidOperationException("UserInfoManager is Unexpected Null");

        if (pc == null)
            throw new InvalidOperationException("PresentClient is Unexpected Null");

        if (pc.RewardInfoList == null)
            throw new InvalidOperationException("RewardInfoList is Unexpected Null");

        // Only the first reward of a present is claimed.
        RewardContentInfo contentInfo = pc.RewardInfoList[0];

        TakeRwdErrorCode ret = umr.TakeReward(contentInfo, Force);
        // Any result other than the three overflows and OK leaves the gift and the UI unchanged.
        switch (ret) {
            case TakeRwdErrorCode.MONEYOVERFLOW:
            case TakeRwdErrorCode.CRYSTALOVERFLOW:
            case TakeRwdErrorCode.MATERIALOVERFLOW:
                // if the memory space is full, ask whether to take
                ShowForceTakenConfirmBox(index, pc);
                break;
            case TakeRwdErrorCode.OK:
                // write token on pc
                UI_Gift_Manager.SetGiftList_Received(UI_DlgObj, index);
                pc.MarkToken();
                break;
        }
    }

    /*
     * Button Take All Gift*/
    public static void BtnTakeAllGift(int para) {
        List<UserInfoManager.PresentClient> pre_lst = UserInfoManager.PresentDataHolder;
        UserInfoManager umr = GameManager.UserInfoMgr;
        if (umr == null || pre_lst == null || pre_lst.Count == 0)
            return;

        List<inch.dramevo.PresentID> lst = new List<inch.dramevo.PresentID>();
        int NumOfTokenPre = 0;

        // Walks the data list from its end so that i matches the UI row index used by BtnTakeGift.
        for (int len = pre_lst.Count, i = 0; i < len; i++)
        {
			UserInfoManager.PresentClient pc = pre_lst[len - i - 1];

            if (pc == null || pc.RewardInfoList == null)
                throw new InvalidOperationException("Unexpected PresentClient");

            RewardContentInfo contentInfo = pc.RewardInfoList[0];

            if (contentInfo == null)
                throw new InvalidOperationException("Unexpected Reward Info");

            // Presents for which CanBeRemoved is true are counted and skipped.
            if (pc.CanBeRemoved())
            {
                NumOfTokenPre++;
                continue;
            }
               
            // Claims are not forced here, so a present that would overflow stays unclaimed and no
            // confirm box appears.
            TakeRwdErrorCode ret = umr.TakeReward(contentInfo, false);

            if (ret == TakeRwdErrorCode.OK)
            {
                pc.MarkToken();
                UI_Gift_Manager.SetGiftList_Received(UI_DlgObj, i);

                inch.dramevo.PresentID SendID = new inch.dramevo.PresentID();
                SendID.SetValue(pc.presentId);
                lst.Add(SendID);
            }
        }

        // If anything was claimed, the title and a summary are refreshed. Otherwise error 3028 is
        // queued when every present was already removable, and 3027 when some remain but none
        // could be taken.
        if (lst.Count > 0)
        {
            SetGiftUITitle();
            UI_Gift_Manager.ShowReceiveInfo_getall(UI_DlgObj);
        }
        else if (NumOfTokenPre == pre_lst.Count)
        {
            GameHomeland.gCtl.AddAction(new HomelandAction(HomelandUIMnger.PeekCmd(HomelandActCode.ShowErrorMsg, 3028), 0.0f));
        }
        else
        {
            GameHomeland.gCtl.AddAction(new HomelandAction(HomelandUIMnger.PeekCmd(HomelandActCode.ShowErrorMsg, 3027), 0.0f));
        }
    }

    public static int GetGiftCount()
    {
        if(UserInfoManager.PresentDataHolder == null)
            throw new InvalidOperationException("PresentDataHolder is Unexpected Null");
        return UserInfoManager.PresentDataHolder.Count;
    }

    public static int GetTokenGiftCount()
    {
        if (UserInfoManager.PresentDataHolder == null)
            throw new InvalidOperationException("PresentDataHolder is Unexpected Null");

        int len = UserInfoManager.PresentDataHolder.Count;

        int COUNT = 0;

        for (int i = 0; i < len; i++)
        {
            UserInfoManager.PresentClient pc = UserInfoManager.PresentDataHolder[i];
            // Counts entries for which CanBeRemoved is true; SetGiftUITitle subtracts this from
            // the total.
            if (pc.CanBeRemoved())
            {
                COUNT++;
            }
        }

        return COUNT;
    }

	static void ShowForceTakenConfirmBox(int index, UserInfoManager.PresentClient pc) {
		if (pc == null)
			throw new InvalidOperationException ("PresentClient is Unexpected Null");

		String_Hits_Reader reader = String_Hits_Reader.getInstance ();
		if (reader == null)
			throw new InvalidOperationException ("String_Hits_Reader is Unexpected Null");

		UI_InformationBox_Manager.SetType(UI_InfoBox, UI_Type_Message.YN);
		UI_InformationBox_Manager.Set_YN_TitleText(UI_InfoBox, YNBOX_TITLE);
		UI_InformationBox_Manager.Set_YN_Text (UI_InfoBox, YNBOX_TEXT);
		// The yes handler receives index and pc boxed in an object array, which ForceTakeGift
		// unpacks in the same order.
		UI_InformationBox_Manager.Set_YN_ButtonFunction (UI_InfoBox, ForceTakeGift, new object[]{index,pc}, LeaveThatGift, new object[]{});
		UI_InformationBox_Manager.Display (UI_InfoBox);
	}

    static void ForceTakeGift(object[] Args) {
        if (Args == null || Args.Length != 2)
            throw new InvalidOperationException("Unexpected Args in ForceTakGift");

        // The casts assume the order set in ShowForceTakenConfirmBox; a wrong type throws
        // InvalidCastException.
        int index = (int)Args[0];
        UserInfoManager.PresentClient pc = (UserInfoManager.PresentClient)Args[1];
        if (pc == null)
            throw new InvalidOperationException("Unexpected PresentClient in ForceTakGift");

        // Retries the same present with Force set to true.
        TryTakeGift(index, pc, true);

        SetGiftUITitle();

        UI_InformationBox_Manager.Close(UI_InfoBox);
    }

    static void SetGiftUITitle()
    {
        int card = GetGiftCount();
        // With 10 gifts of which 3 are removable, the title shows 7 of 10.
        int card_encly = card - GetTokenGiftCount();
        UI_Gift_Manager.Set_Title(UI_DlgObj, card_encly, card);
    }

    static void LeaveThatGift(object[] Args) {
        UI_InformationBox_Manager.Close(UI_InfoBox);
    }

    public static void CloseGiftDlg() {
        MyDebug.FmLogW("CloseGiftDlg");
        // Data cleanup runs first, then the dialog is hidden, then CleanAllRef drops the cached
        // objects so the next open fetches them again.
        UserInfoManager.RemoveTokenPresent();
        UserInfoManager.ResetNewGiftClient();
        UI_Gift_Manager.Disappear(UI_DlgObj);

        CleanAllRef();
	}

} // End of GiftDlg Controller
