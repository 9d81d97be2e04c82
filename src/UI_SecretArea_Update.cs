/*
 * Drives the alliance secret-area refresh window: two tabbed pages, a refresh-cost confirmation
 * dialog and a "ruins obtained" dialog, all wired to NGUI-style widgets assigned in the Inspector.
 * Awake caches child covers, colliders, UIButton components and the image tweener, so every setter
 * below relies on Awake having already run. Outside code fills labels and sprites through the
 * public setters and binds button callbacks by target object, method name and parameter. The only
 * state kept between calls is the pending ruin reward and whether the cooldown object is active; a
 * chosen ruin is stored by SetRewardRuinsInfo and turned into a fly-to-tab effect when its dialog
 * closes.
 */
using UnityEngine;
using inch.dramevo;

public class UI_SecretArea_Update : MonoBehaviour, IUI_SecretArea_Update {

    public Camera UICamera;

    public UIButtonMessage_Plus ButtonClose;
    public UILabel LabelTip;

    public UILabel LabelItemCount1;
    public UILabel LabelItemCount2;
    public UILabel LabelItemCount3;

    public UIButtonMessage_Plus ButtonHelp;
    // 刷新界面(page1和page2)
    public UIButtonMessage_Plus ButtonPage1;
    public UIButtonMessage_Plus ButtonPage2;
    // page1和page2的对象和Label
    public GameObject Page1SelectObj;
    public GameObject Page1UnselectObj;
    public GameObject Page2SelectObj;
    public GameObject Page2UnselectObj;
    public GameObject Page1Obj;
    public GameObject Page2Obj;
    public UILabel TitleLabel;

    // 刷新界面第一页
    public UIButtonMessage_Plus LowLevelBtn;
    public UIButtonMessage_Plus MiddleLevelBtn;
    public UIButtonMessage_Plus HighLevelBtn;
    public UILabel LabelCost1;
    public UILabel LabelCost2;
    public UILabel LabelCost3;
    public UILabel LabelPage1Count;
    public GameObject ObjCooldown;
    public UILabel LabelCooldown;

    public UIButton Page2UIButton;

    // 刷新界面第二页
    public UIButtonMessage_Plus EnterBtn;
    public UIButtonMessage_Plus NextBtn;
    public UIButtonMessage_Plus BackBtn;
    public UISprite BackSprite;
    public UISprite CopySprite;
    public UILabel RuinsCountLabel;
    public UILabel PassNumLabel;
    public GameObject BubbleObj;
    public UILabel DescLabel;
    public UILabel Countdown;

    public GameObject NoRuinsObj;

    // 确认刷新
    public GameObject ConfirmWndObj;
    public UILabel LabelItemCount;
    public UISprite ItemIcon;
    public UIButtonMessage_Plus ButtonYes;
    public UIButtonMessage_Plus ButtonCancel;

    // 获得遗迹确认界面
    public GameObject RuinsConfirmWndObj;
    public UISprite RuinsIcon;
    public UILabel RuinsName;
    public UIButtonMessage_Plus ConfirmRuinsBtn;

    // 获得遗迹特效发出点位置
    public Transform BeginPos;

    private UISprite mSpriteCoverLL;
    private UISprite mSpriteCoverML;
    private UISprite mSpriteCoverHL;

    private Collider mColliderBtnLL;
    private Collider mColliderBtnML;
    private Collider mColliderBtnHL;

    private UIButton mBackButton;
    private UIButton mNextButton;
    private UIButton mEnterButton;

    private Transform mImageRootTrans;
    private Transform mCopySpriteTrans;
    private TweenPosition mTweenerSlide;

    /// <summary>
    /// Pending ruin reward; it starts as RCT_NONE so closing the ruins dialog plays no effect until
    /// SetRewardRuinsInfo has filled it in.
    /// </summary>
    private UI_Struct_ComplexItem RuinItem = new UI_Struct_ComplexItem(RewardContentType.RCT_NONE, 0, 0, 0, 0);

	void Awake () { 
        // 按钮位置自动适应
        Vector3 mBasePos = TitleLabel.transform.parent.localPosition;
        // Places the help button at the title label's top-right corner in the title's parent
        // space: half the label size is added to its local position, then the parent's offset;
        // e.g. title at x=0, width 200, parent at x=10 gives x=110.
        ButtonHelp.gameObject.transform.localPosition = new Vector3(TitleLabel.transform.localPosition.x + TitleLabel.width / 2 + mBasePos.x,
            TitleLabel.transform.localPosition.y + TitleLabel.height / 2 + mBasePos.y,
            TitleLabel.transform.localPosition.z + mBasePos.z);

        UI_Manager.SetButtonFunction(ButtonHelp, this.gameObject, "ShowHelpUI", 0);

        // Each level button must have a child named sprite_cover; SetButtonEnabled shows it over a
        // disabled button.
        mSpriteCoverLL = LowLevelBtn.transform.FindChild("sprite_cover").GetComponent<UISprite>();
        mSpriteCoverML = MiddleLevelBtn.transform.FindChild("sprite_cover").GetComponent<UISprite>();
        mSpriteCoverHL = HighLevelBtn.transform.FindChild("sprite_cover").GetComponent<UISprite>();

        mColliderBtnLL = LowLevelBtn.collider;
        mColliderBtnML = MiddleLevelBtn.collider;
        mColliderBtnHL = HighLevelBtn.collider;

        mBackButton = BackBtn.GetComponent<UIButton>();
        mNextButton = NextBtn.GetComponent<UIButton>();
        mEnterButton = EnterBtn.GetComponent<UIButton>();

        // The copy sprite's parent is the image root that the TweenPosition slides, so the copy
        // moves together with the back sprite.
        mCopySpriteTrans = CopySprite.transform;
        mImageRootTrans = mCopySpriteTrans.parent;
        mTweenerSlide = mImageRootTrans.GetComponent<TweenPosition>();

        UI_Manager.SetButtonFunction(ConfirmRuinsBtn, this.gameObject, "CloseConfirmRuinsWnd", false);
	}

    void ShowHelpUI()
    {
        GameObject UIObj = UI_Manager.getInstance().Create_Help();
        UI_Help_Manager.Display(UIObj);
        UI_Help_Manager.LoadHelp(UIObj, UI_Type_Help.AllianceSecretArea);
    }

    void CloseConfirmRuinsWnd()
    {
        RuinsConfirmWndObj.SetActive(false);

        // The fly-out effect plays only when a reward has been stored; both points are converted
        // from world space to screen space through the UI camera, running from BeginPos to the
        // page-2 tab button.
        if(RuinItem.m_Type != RewardContentType.RCT_NONE)
        {
            // 创建特效起点和终点
            // 世界转屏幕
            Vector3 fromPoint = UICamera.WorldToScreenPoint(BeginPos.position);
            Vector3 endPoint = UICamera.WorldToScreenPoint(ButtonPage2.transform.position);
            UIEfxManager.getInstance().ShowEfx_GainRuins_Reward(fromPoint, endPoint, RuinItem);
        }
    }

    public void SetRewardRuinsInfo(int iconId, int nameId, int id)
    {
        // Opens the ruins dialog and fills its name and icon, then records the ruin as a
        // single-count reward item for the effect played on close.
        RuinsConfirmWndObj.SetActive(true);
        RuinsName.text = UI_Manager.getInstance().Get_String(StringReader_Type_Enum.Other_Text, nameId);
        RuinsIcon.spriteName = UI_Manager.getInstance().Get_SpriteName(UI_Type_UIReader.Interface, iconId);

        RuinItem.m_Type = RewardContentType.RCT_CONFRATERNITY_SECRETRUINS;
        RuinItem.m_ID = id;
        RuinItem.m_Count = 1;
        RuinItem.m_Icon_ID = iconId;
        RuinItem.m_Name_ID = nameId;
    }

	public void SetTipInfo (string tipString) {
        LabelTip.text = tipString;
    }

    public void SetButtonClose (GameObject funcTarget, string funcName, object funcPara) {
        UI_Manager.SetButtonFunction (ButtonClose, funcTarget, funcName, funcPara);
    }

    public void SetItemCount (int count1, int count2, int count3) {
        LabelItemCount1.text = count1.ToString ();
        LabelItemCount2.text = count2.ToString ();
        LabelItemCount3.text = count3.ToString ();
    }

    public void SetButtonPage1 (GameObject funcTarget, string funcName, object funcPara) {
        UI_Manager.SetButtonFunction (ButtonPage1, funcTarget, funcName, funcPara);
    }

    public void SetButtonPage2 (GameObject funcTarget, string funcName, object funcPara) {
        UI_Manager.SetButtonFunction (ButtonPage2, funcTarget, funcName, funcPara);
    }

    public void SwitchToPage1 () {
        Page1SelectObj.SetActive (true);
        Page1UnselectObj.SetActive (false);
        Page2SelectObj.SetActive (false);
        Page2UnselectObj.SetActive (true);

        Page1Obj.SetActive (true);
        Page2Obj.SetActive (false);

        // Page 1 never shows the empty-ruins placeholder.
        NoRuinsObj.SetActive (false);
    }

    public void SwitchToPage2 (bool haveRuins) {
        Page1SelectObj.SetActive (false);
        Page1UnselectObj.SetActive (true);
        Page2SelectObj.SetActive (true);
        Page2UnselectObj.SetActive (false);

        Page1Obj.SetActive (false);
        // With haveRuins false the page-2 body stays hidden and the empty-ruins placeholder shows
        // instead, while the tab still reads as selected.
        Page2Obj.SetActive (haveRuins);

        NoRuinsObj.SetActive (!haveRuins);
    }

    public void SetButtonEnabled (bool flag1, bool flag2, bool flag3) {
        // Collider and button component are switched together so a disabled button can neither be
        // hit nor react, and its cover sprite is shown exactly when the button is off.
        mColliderBtnLL.enabled = LowLevelBtn.enabled = flag1;
        mSpriteCoverLL.enabled = !flag1;

        mColliderBtnML.enabled = MiddleLevelBtn.enabled = flag2;
        mSpriteCoverML.enabled = !flag2;

        mColliderBtnHL.enabled = HighLevelBtn.enabled = flag3;
        mSpriteCoverHL.enabled = !flag3;
    }

    public void SetLowLevelButton (GameObject funcTarget, string funcName, object funcPara) {
        UI_Manager.SetButtonFunction (LowLevelBtn, funcTarget, funcName, funcPara);
    }

    public void SetMiddleLevelButton (GameObject funcTarget, string funcName, object funcPara) {
        UI_Manager.SetButtonFunction (MiddleLevelBtn, funcTarget, funcName, funcPara);
    }

    public void SetHighLevelButton (GameObject funcTarget, string funcName, object funcPara) {
        UI_Manager.SetButtonFunction (HighLevelBtn, funcTarget, funcName, funcPara);
    }

    public void SetUseCount (string countStr) {
        LabelPage1Count.text = countStr;
    }

    public void SetCostItem (int cost1, int cost2, int cost3) {
        // Each cost label gets an "x " prefix, e.g. cost1 = 5 shows "x 5".
        LabelCost1.text = "x " + cost1;
        LabelCost2.text = "x " + cost2;
        LabelCost3.text = "x " + cost3;
    }

    public bool IsCooling () {
        // Cooling state lives only in the cooldown object's own active flag set by SetCooldown;
        // activeSelf ignores whether its parents are active.
        return ObjCooldown.activeSelf;
    }

    public void SetCooldown (bool flag) {
        ObjCooldown.SetActive (flag);
    }

    public void SetCooldownTime (string time) {
        LabelCooldown.text = time;
    }

    public void ShowConfirmWnd (int iconId, int count, 
                                GameObject funcTarget, string yesFuncName, object yesFuncPara, string cancelFuncName, object cancelFuncPara) {
        ConfirmWndObj.SetActive(true);
        // Fills the dialog's icon and count, then binds Yes and Cancel to the same target, each
        // with its own method name and parameter.
        ItemIcon.spriteName = UI_Manager.getInstance().Get_SpriteName(UI_Type_UIReader.Icon, iconId);
        LabelItemCount.text = count.ToString();

        UI_Manager.SetButtonFunction(ButtonYes, funcTarget, yesFuncName, yesFuncPara);
        UI_Manager.SetButtonFunction(ButtonCancel, funcTarget, cancelFuncName, cancelFuncPara);
    }

    public void HideConfirmWnd()
    {
        ConfirmWndObj.SetActive(false);
    }

    public void SetRuinsCount (int curNum, int maxNum) {
        // Shown as current over maximum, e.g. 3 and 5 give "3/5".
        RuinsCountLabel.text = curNum.ToString () + "/" + maxNum.ToString ();
    }

    public void SetBackSprite (int iconId) {
        BackSprite.spriteName = UI_Manager.getInstance ().Get_SpriteName (UI_Type_UIReader.Interface, iconId);
    }

    public void SetCopySprite (int iconId) {
        CopySprite.spriteName = UI_Manager.getInstance().Get_SpriteName(UI_Type_UIReader.Interface, iconId);
    }

    public void SetCopySpritePositionX (float posX) {
        // Only x is replaced; the copy sprite keeps its y and z.
        Vector3 mTempVector3 = mCopySpriteTrans.localPosition;
        mTempVector3.x = posX;

        mCopySpriteTrans.localPosition = mTempVector3;
    }

    public void SlideImage (float fromX, float toX, float dura,
                                GameObject target, string function) {
        // The tween is rewound first so a slide can restart even if the previous one already ran
        // or is still running.
        mTweenerSlide.ResetToBeginning();

        mTweenerSlide.delay = 0f;
        mTweenerSlide.duration = dura;
        mTweenerSlide.style = UITweener.Style.Once;
        // The slide moves the image root along x only; y and z are pinned to 0, matching the
        // origin ResetImagePosition returns to.
        mTweenerSlide.from = new Vector3(fromX, 0f, 0f);
        mTweenerSlide.to = new Vector3(toX, 0f, 0f);
        mTweenerSlide.method = UITweener.Method.Linear;
        // When the single linear pass ends, the tweener calls the named method on the target
        // object.
        mTweenerSlide.eventReceiver = target;
        mTweenerSlide.callWhenFinished = function;

        mTweenerSlide.PlayForward();
    }

    public void ResetImagePosition () {
        // Puts the sliding root back at its origin, undoing any SlideImage offset.
        mImageRootTrans.localPosition = Vector3.zero;
    }

    public void SetBubbleVisible (bool isVisible) {
        BubbleObj.SetActive(isVisible);
    }

    public void SetPassNum (int num) {
        PassNumLabel.text = num.ToString ();
    }

    public void SetRuinInfo (string playerName, int type) {
        // Looks up the ruin's table entry by type to get its name text id.
        ConfraternitySecretRuinsInfo info = DataReaderClassEx<ConfraternitySecretRuinsInfo, ConfraternitySecretRuinsInfo_Reader>.getInstance().getInfo(type);
        string ruinName = UI_Manager.getInstance().Get_String(StringReader_Type_Enum.Other_Text, info.NameId.GetValue());
        string strContent = UI_Manager.getInstance().Get_String(StringReader_Type_Enum.Building_Text, 2109);

        // The format string from text id 2109 receives the player name as {0} and the ruin name as
        // {1}.
        DescLabel.text = string.Format(strContent, playerName, ruinName);
    }

    public void SetRuinCountdown (string timeString) {
        Countdown.text = timeString;
    }

    public void SetButtonEnable_Enter (bool enabled) {
        // The Enter, Next and Back enable setters use the UIButton components cached in Awake.
        UI_Manager.SetButtonState(mEnterButton, enabled);
    }

    public void SetButtonEnter (GameObject funcTarget, string funcName, object funcPara) { 
        // Binds the Enter button's click to the named method on the target, passing funcPara.
        UI_Manager.SetButtonFunction (EnterBtn, funcTarget, funcName, funcPara);
    }

    public void SetButtonEnable_Next (bool enabled) {
        UI_Manager.SetButtonState(mNextButton, enabled);
    }

    public void SetButtonNext (GameObject funcTarget, string funcName, object funcPara) {
        // Binds the Next button's click to the named method on the target, passing funcPara.
        UI_Manager.SetButtonFunction (NextBtn, funcTarget, funcName, funcPara);
    }

    public void SetButtonEnable_Back (bool enabled) {
        UI_Manager.SetButtonState(mBackButton, enabled);
    }
    
    public void SetButtonBack (GameObject funcTarget, string funcName, object funcPara) {
        // Binds the Back button's click to the named method on the target, passing funcPara.
        UI_Manager.SetButtonFunction (BackBtn, funcTarget, funcName, funcPara);
    }

}
