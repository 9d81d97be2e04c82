/*
 * Drives a yes/no confirmation dialog whose behaviour comes from a Par assigned through Parameter
 * before ShowImp runs. Initialize binds the No button to CloseSelf. ShowImp then opens the object,
 * binds Yes to Confirm, fills the title and content from Hints strings by ID, and rebinds No to
 * Cancel only when a no handler name is given. Confirm and Cancel invoke CloseSelf first, then
 * send the chosen handler name and parameter to msgRecv as a Unity message.
 */
using UnityEngine;

public class UI_Confirm_YesOrNoWnd : UI_Base_Data
{
    public Camera MainCamera;

    // share object
    public GameObject Stretch1;

    // YesNoWnd
    public GameObject YesNoWnd;
    public UIButtonMessage_Plus YNWndYesBtn;
    public UIButtonMessage_Plus YNWndNoBtn;
    public UILabel YNWndTitle;
    public UILabel YNWndContent;

    public void CloseAllWnd()
    {
        // Only the dialog panel is hidden; Stretch1 and this whole object stay active.
        if (YesNoWnd.activeSelf)
        {
            YesNoWnd.SetActive(false);
        }
    }

    public void SetTitleAndContent(EConfirmWndType wndType, int titleId, int contentId, StringReader_Type_Enum textType)
    {
        UI_Manager mgr = UI_Manager.getInstance();
        string title = mgr.Get_String(textType, titleId);
        string content = mgr.Get_String(textType, contentId);

        // Both strings are looked up for every window type, but only YesNoWnd writes them to the
        // labels.
        switch (wndType)
        {
            case EConfirmWndType.YesNoWnd:
                YNWndTitle.text = title;
                YNWndContent.text = content;
                break;
        }
    }

    public Camera GetMainCam()
    {
        return MainCamera;
    }

    public void ShowYesNoWnd()
    {
        Stretch1.SetActive(true);
        YesNoWnd.SetActive(true);
    }

    public void SetYNWndNoBtn(GameObject funcTarget, string funcName, object funcPara)
    {
        UI_Manager.SetButtonFunction(YNWndNoBtn, funcTarget, funcName, funcPara);
    }

    public void SetYNWndYesBtn(GameObject funcTarget, string funcName, object funcPara)
    {
        UI_Manager.SetButtonFunction(YNWndYesBtn, funcTarget, funcName, funcPara);
    }

    /// <summary>
    /// This binds the same No button as SetYNWndNoBtn.
    /// </summary>
    public void SetYNWndCancelBtn(GameObject funcTarget, string funcName, object funcPara)
    {
        UI_Manager.SetButtonFunction(YNWndNoBtn, funcTarget, funcName, funcPara);
    }

    public void Open()
    {
        this.gameObject.SetActive(true);
    }

    public void Close()
    {
        this.gameObject.SetActive(false);
    }

    public class Par
    {
        public GameObject msgRecv;
        public string yesMsgHandler;
        public string noMsgHandler;
        public object yesMsgParam;
        public object noMsgParam;
        public int titleID;
        public int contentID;
    }

    #region implement UI_Base_Data

    public override object Parameter
    {
        set
        {
            // A value that is not a Par leaves mParam null, so ShowImp would then throw when it
            // reads the IDs.
            mParam = value as Par;
        }
    }

    public override void Initialize()
    {
        // YesNoWnd
        SetYNWndCancelBtn(gameObject, "CloseSelf", 0);
    }

    protected override void ShowImp()
    {
        Open();

        // YesNoWnd
        SetYNWndYesBtn(gameObject, "Confirm", 0);
        SetTitleAndContent(EConfirmWndType.YesNoWnd, mParam.titleID, mParam.contentID, StringReader_Type_Enum.Hints);

        // With no handler name, the No button keeps the CloseSelf binding from Initialize and just
        // dismisses the dialog.
        if (!string.IsNullOrEmpty(mParam.noMsgHandler))
        {
            SetYNWndCancelBtn(gameObject, "Cancel", 0);
        }
    }

    void Confirm()
    {
        CloseSelf();
        // DontRequireReceiver means a missing handler on msgRecv raises no error.
        mParam.msgRecv.SendMessage(mParam.yesMsgHandler, mParam.yesMsgParam, SendMessageOptions.DontRequireReceiver);
    }

    void Cancel()
    {
        CloseSelf();
        mParam.msgRecv.SendMessage(mParam.noMsgHandler, mParam.noMsgParam, SendMessageOptions.DontRequireReceiver);
    }

    protected override void HideImp()
    {
        Close();
    }

    #endregion
    private Par mParam;
}
