/*
 * Shows one mail in a detail panel and passes every visual change to the MailUpdate component. The
 * mail arrives through the Parameter setter. ShowImp marks it opened, sends a read-flag request,
 * refreshes the chat UI's mail bubble and fills the view. Buttons are wired as this GameObject
 * plus a method name, which is how TakePresent and ShowItemInfo get reached. Parameter must be set
 * before ShowImp or HideImp runs, because both read mMailData.
 */
using inch.dramevo;
using System;
using UnityEngine;

public class UI_Mail_Data : UI_Base_Data
{
    public UI_Mail_Update MailUpdate;

    private ClientMailData mMailData;
    /// <summary>
    /// The setter casts to ClientMailData, so any other type throws here, while null is accepted
    /// and fails later in ShowImp.
    /// </summary>
    public override object Parameter
    {
        set
        {
            mMailData = (ClientMailData)value;
        }
    }
    public UI_Mail_Data()
    {
    }
    public override void Initialize()
    {
        SetButtonClose(this.gameObject, "CloseSelf", (object)0);
    }

    private void SetButtonClose(GameObject funcTarget, string funcName, System.Object funcPara)
    {
        MailUpdate.SetButtonClose(funcTarget, funcName, funcPara);
    }
    private void SetMailInfo(bool havePresent, string name, string content, RewardContent presentData)
    {
        MailUpdate.SetMailInfo(havePresent, name, content, presentData);
    }
    private void SetTakeButton(GameObject funcTarget, string funcName, object funcPara)
    {
        MailUpdate.SetTakeButton(funcTarget, funcName, funcPara);
    }
    private void SetItemButton(GameObject funcTarget, string funcName, object funcPara)
    {
        MailUpdate.SetItemButton(funcTarget, funcName, funcPara);
    }
    private void SetButtonState(UI_Type_ButtonState state)
    {
        MailUpdate.SetButtonState(state);
    }
    private void ShowGetItem(RewardContent reward)
    {
        MailUpdate.ShowGetItem(reward);
    }
    private void Open()
    {
        gameObject.SetActive(true);
    }
    private void Close()
    {
        gameObject.SetActive(false);
        // Close only deactivates the panel and clears its item table, whereas Disappear destroys
        // the whole GameObject.
        MailUpdate.DestroyItemTable();
    }
    private void Disappear()
    {
        UnityEngine.Object.Destroy(this.gameObject);
    }

    protected override void ShowImp()
    {
        Open();

        // The mail is flagged opened locally at once, without waiting for a server reply to the
        // request below.
        mMailData.IsOpened = true;

        P_CM_SetMailReadFlag_Req req = new P_CM_SetMailReadFlag_Req();
        // The read request carries the id as a uint, wrapped in a DWORD, in a one-entry list.
        var did = new DWORD();
        did.SetValue((uint)mMailData.MailID);
        req.vecReadMail.Add(did);
        GameManager.NetMgr.SendNetMessage(req, false, false);

        UI_Chat_Data data = (UI_Chat_Data)HomelandUIMnger.GetUI(UI_Manager.UI_ObjectType.ResObject_Chat);
        data.SetMailBubbleActive(MailCtrl.GetInstance().IsShowMailBubble());

        // A mail whose IsToken is set gets a disabled take button, and every other mail gets an
        // enabled one.
        if (mMailData.IsToken)
            SetButtonState(UI_Type_ButtonState.Disabled);
        else
            SetButtonState(UI_Type_ButtonState.Enabled);

        SetMailInfo(mMailData.HavePresent, mMailData.MailName, mMailData.MailContent, mMailData.PresentData);
        SetTakeButton(this.gameObject, "TakePresent", (object)0);
        SetItemButton(this.gameObject, "ShowItemInfo", (object)0);
    }

    protected override void HideImp()
    {
        UI_Chat_Data data = (UI_Chat_Data)HomelandUIMnger.GetUI(UI_Manager.UI_ObjectType.ResObject_Chat);
        data.ChangeMailState(mMailData);

        Close();
    }

    private void TakePresent()
    {
        P_CM_GetAttachedItem_Req req = new P_CM_GetAttachedItem_Req();
        req.id.SetValue(mMailData.MailID);
        GameManager.NetMgr.SendNetMessage(req, false, false);
    }

    private void ShowItemInfo()
    {
        UI_Iteminfo_Data data = (UI_Iteminfo_Data)HomelandUIMnger.Push(UI_Manager.UI_ObjectType.ResObject_ItemInfo, UIOpenOption.None);
        UI_Struct_ComplexInfo ComplexInfo;
        // Only RCT_ITEM rewards supply an item type. Any other type leaves itemType at -1, and
        // that -1 is passed to each RewardUtils lookup. For example, an item reward with itemType
        // 5 yields m_ID 5.
        RewardContentType rewardType = (RewardContentType)mMailData.PresentData.rewardType.GetValue();

        int itemType = -1;
        if (rewardType == RewardContentType.RCT_ITEM)
        {
            itemType = (int)mMailData.PresentData.body.item.itemType.GetValue();
        }
        ComplexInfo.m_Type = rewardType;
        ComplexInfo.m_ID = itemType;

        ComplexInfo.m_Name_ID = (int)RewardUtils.GetRewardName(itemType, rewardType);
        ComplexInfo.m_Icon_ID = (int)RewardUtils.GetRewardIcon(itemType, rewardType);
        ComplexInfo.m_Desc = (int)RewardUtils.GetRewardDesc(itemType, rewardType);
        data.Set_item_Info(ComplexInfo);
    }
    /// <summary>
    /// The button is disabled only when mailId matches the mail shown here. The reward display,
    /// however, uses the first entry in MailCtrl's list with that id, whichever mail is open.
    /// </summary>
    private void OnTakePresentSuccess(ulong mailId)
    {
        if (mailId == mMailData.MailID)
        {
            SetButtonState(UI_Type_ButtonState.Disabled);
        }
        foreach (var mailInfo in MailCtrl.GetInstance().GetMailList())
        {
            if (mailInfo.MailID == mailId)
            {
                ShowGetItem(mailInfo.PresentData);
                break;
            }
        }
    }
}
