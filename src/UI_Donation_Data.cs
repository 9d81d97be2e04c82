/*
 * Runs the alliance donation window. Initialize wires the close buttons, sorts every donation
 * entry into gold, crystal and item lists by the type of its first cost, and shows only the
 * category buttons whose list is not empty. ShowImp works out the daily donation limit from the
 * donation building level. OpenDonationCategory fills the item panel with one slot per entry, and
 * ClickDonateButton sends a request for one entry. OnDonationAck then applies the result to the
 * locally cached contribution data, using the entry kept in mDonationPending between the click and
 * the reply.
 */
using UnityEngine;
using System;
using System.Collections;
using System.Collections.Generic;
using inch.dramevo;

public class UI_Donation_Data : UI_Base_Data
{
    /// <summary>
    /// Wired in Initialize to the CloseSelf message on this window's own game object.
    /// </summary>
    public UIButtonMessage_Plus Button_Close;
    public UIButtonMessage_Plus Button_Help;
    public UILabel              Label_DonateTimes;
    public UILabel              Label_RefreshHint;
    /// <summary>
    /// Indices 0, 1 and 2 stand for the gold, crystal and item lists, so the array needs at least
    /// three entries.
    /// </summary>
    public UI_Donation_Category[]   Component_Categories;
    public UI_Donation_Items        Component_Items;

    public UILabel  Label_Title;

    // ============================================================
    // Status variables
    // ============================================================
    private uint mDonationLimit;
    // 3 donation groups
    private List<DonationItemInfo> mListGold;
    private List<DonationItemInfo> mListCrys;
    private List<DonationItemInfo> mListFlag;

    // Pending donation
    private DonationItemInfo mDonationPending;

	/// <summary>
	/// Places the help button from the title label's size. For example, a label at (10, 20) with
	/// width 100 and height 40 puts the button at (60, 40).
	/// </summary>
	void Awake()
	{
        // Wired with parameter 0 even though ShowHelp takes no argument.
        UI_Manager.SetButtonFunction(Button_Help, gameObject, "ShowHelp", 0);
        Vector3 LocalPos = Label_Title.transform.localPosition;
        LocalPos.x += Label_Title.width  * 0.5f;
        LocalPos.y += Label_Title.height * 0.5f;
        Button_Help.transform.localPosition = LocalPos;
	}

    private void ShowHelp()
    {
        // 初始化帮助界面 
        GameObject help_cam = UI_Manager.getInstance().Create_Help();
        // Creates a help camera, then displays it, loads the donation help page and sets its
        // camera on that same instance.
        UI_Help_Manager.Display(help_cam);
        UI_Help_Manager.LoadHelp(help_cam, UI_Type_Help.Donate);
        UI_Help_Manager.SetCam(help_cam, 0);
    }

    private void Open()
    {
        gameObject.SetActive(true);
    }
    
    private void Close()
    {
        gameObject.SetActive(false);
    }

    // 关闭按钮
    private void SetButton_Close(GameObject fun_target, string fun_name)
    {
        // Wired with a null parameter, because CloseSelf needs no argument.
        UI_Manager.SetButtonFunction(Button_Close, fun_target, fun_name, null);
    }

    // 关闭 详细捐献物品列表 按钮
    private void SetButton_CloseItems(GameObject fun_target, string fun_name)
    {
        Component_Items.SetButton_Close(fun_target, fun_name);
    }

    // 设置 捐献分类 按钮，并指定类型为index
    private void SetComponent_Category(int index, bool active, GameObject fun_target, string fun_name)
    {
        // A category with no entries is hidden but still wired, so turning it on later needs no
        // rewiring.
        Component_Categories[index].gameObject.SetActive(active);
        // Each category button passes its own index back to OpenDonationCategory, which uses it to
        // pick the list.
        Component_Categories[index].SetButton_Category(fun_target, fun_name, index);
    }

	// 详细捐献物品列表 active
	private void SetObjectActive_Items(bool active)
	{
        Component_Items.gameObject.SetActive(active);
	}

    // 设置 捐献详细物品 按钮，并指定捐献物品index
	private void SetButton_Item_Donate(int index, GameObject fun_target, string fun_name, object fun_par)
	{
        Component_Items.SetButton_Donate(index, fun_target, fun_name, fun_par);
	}
    // 设置 捐献详细物品 按钮 enabled，并指定捐献物品index
    private void SetButtonEnable_Item_Donate(int index, bool enabled)
    {
        Component_Items.SetButtonEnable_Donate(index, enabled);
    }

    // 设置 捐献物品 图标、描述、军饷
    private void SetContent_Item(int index, CostContentType cct, uint costId, uint cost, uint contribution, uint funds)
	{
        Component_Items.SetContent_Item(index, cct, costId, cost, contribution, funds);
	}

    // 刷新提示
    private void SetLabel_RefreshHint(string str)
    {
        Label_RefreshHint.text = str;
    }

    // 捐献次数
    private void SetLabel_RefreshCount(string str)
    {
        Label_DonateTimes.text = str;
    }

	/// <summary>
	/// CollectDonationByType has to run before the category buttons are set, since their visibility
	/// reads the list counts.
	/// </summary>
	public override void Initialize()
	{
        // 关闭 捐献界面
        SetButton_Close(gameObject, "CloseSelf");
        // 关闭 捐献详细物品列表
        SetButton_CloseItems(gameObject, "CloseItems");

        // 分类显示
        CollectDonationByType();
        // 设置捐献分类 按钮，并指定类型为index
        SetComponent_Category(0, mListGold.Count > 0, gameObject, "OpenDonationCategory");
        SetComponent_Category(1, mListCrys.Count > 0, gameObject, "OpenDonationCategory");
        SetComponent_Category(2, mListFlag.Count > 0, gameObject, "OpenDonationCategory");

        // 刷新提示
        String_Interface_Reader RefreshHint;
        RefreshHint = DataReaderClassEx<TextInfo, String_Interface_Reader>.getInstance();
        string str = RefreshHint.getInfo(662).content.GetValue();
        // Text 662 is formatted with the fixed time string as its {0} argument.
        SetLabel_RefreshHint(string.Format(str, "6:00 am"));
	}

    // 把捐献按类型分成3组
    private void CollectDonationByType()
    {
        mListGold = new List<DonationItemInfo>();
        mListCrys = new List<DonationItemInfo>();
        mListFlag = new List<DonationItemInfo>();

        // Walks every donation entry held by the reader. The dictionary gives no fixed order,
        // which is why the lists are sorted afterwards.
        IDictionaryEnumerator IEo = DataReaderClassEx<DonationItemInfo, DonationItemInfo_Reader>.getInstance().getData().GetEnumerator();
        while (IEo.MoveNext())
        {
            DonationItemInfo dii = IEo.Value as DonationItemInfo;
            // Only the first cost detail decides the group. An entry whose first cost is of any
            // other type lands in no list and is never shown.
            CostContentInfo  cci = dii.cost.costDetails[0];

            // 分类
            CostContentType cct = (CostContentType)cci.costType.GetValue();
            if (cct == CostContentType.CCT_GOLD)
            {
                mListGold.Add(dii);
            }
            else if (cct == CostContentType.CCT_CRYSTAL)
            {
                mListCrys.Add(dii);
            }
            else if (cct == CostContentType.CCT_ITEM)
            {
                mListFlag.Add(dii);
            }
        }
        // Each list holds a single cost type, so the comparer always gets same-type pairs here.
        mListGold.Sort(CompareDenoteItem);
        mListCrys.Sort(CompareDenoteItem);
        mListFlag.Sort(CompareDenoteItem);
    }

    // 从少到多排序
    private static int CompareDenoteItem(DonationItemInfo ld, DonationItemInfo rd)
    {
        // Sorts in ascending order of cost amount. For example, a gold cost of 500 compared with
        // 200 gives a positive result, so the 200 entry comes first.
        CostContentInfo cci_left  = ld.cost.costDetails[0];
        CostContentInfo cci_right = rd.cost.costDetails[0];

        byte lefttype = cci_left.costType.GetValue();
        byte righttype = cci_right.costType.GetValue();
        if (lefttype != righttype)
        {
            // Entries of different types count as equal. This case cannot come from
            // CollectDonationByType, which never mixes types in one list.
            return 0;
        }

        CostContentType cctype = (CostContentType)lefttype;
        if (cctype == CostContentType.CCT_GOLD)
        {
            return cci_left.body.gold.count.GetValue().CompareTo(cci_right.body.gold.count.GetValue());
        }
        else if (cctype == CostContentType.CCT_CRYSTAL)
        {
            return cci_left.body.crystal.count.GetValue().CompareTo(cci_right.body.crystal.count.GetValue());
        }
        else if (cctype == CostContentType.CCT_ITEM)
        {
            return cci_left.body.item.count.GetValue().CompareTo(cci_right.body.item.count.GetValue());
        }

        return 0;
    }

    /// <summary>
    /// The limit is recomputed on every show, because the building level may have changed while the
    /// window was hidden.
    /// </summary>
    protected override void ShowImp()
    {
        Open();
        // 更新剩余刷新次数
        UpdateDonateLimit();
    }

    protected override void HideImp()
    {
        // A hidden window gets no reply, so the pending donation is dropped and the donate
        // buttons work again on the next show.
        mDonationPending = null;
        Close();
    }

    // 更新剩余刷新次数
    private void UpdateDonateLimit()
    {
        UserInfoManager UIMgr = GameManager.UserInfoMgr;
        // Revalidates the cached contribution data before the level and count are read.
        UIMgr.ValidateAllianceContributionInfo();
        mDonationLimit = BuildingInfoSpot.GetDonationLimit(UIMgr.GetAllianceBuildingLevel(ConfraternityStationType.CST_DONATION));

        // 显示剩余次数
        UpdateRefreshCount();
    }
    /// <summary>
    /// 更新剩余捐献次数
    /// </summary>
    private void UpdateRefreshCount()
    {
        String_Interface_Reader DonateCount;
        DonateCount = DataReaderClassEx<TextInfo, String_Interface_Reader>.getInstance();
        string str = DonateCount.getInfo(661).content.GetValue();
        // Text 661 receives the donations made today as {0} and the limit as {1}.
        SetLabel_RefreshCount(string.Format(str,
                                            GameManager.UserInfoMgr.GetUserAllianceInfo().ContributionInfo.count.GetValue(),
                                            mDonationLimit));
    }

    /// <summary>
    /// 获取 捐献花费 信息
    /// </summary>
    /// <param name="cci">捐献花费</param>
    /// <param name="costId">捐献花费ID</param>
    /// <param name="costNum">捐献花费的数量</param>
    /// <returns>捐献花费ID本身的类型</returns>
    private CostContentType GetCost(CostContentInfo cci, out uint costId, out uint costNum)
    {
        // Both outputs start at zero. costId is set only for item costs, and an unknown type
        // returns with both values still 0.
        costNum = costId = 0;
        CostContentType cct = (CostContentType)cci.costType.GetValue();
        if (cct == CostContentType.CCT_GOLD)
        {
            costNum = cci.body.gold.count.GetValue();
        }
        else if (cct == CostContentType.CCT_CRYSTAL)
        {
            costNum = cci.body.crystal.count.GetValue();
        }
        else if (cct == CostContentType.CCT_ITEM)
        {
            costId = cci.body.item.itemType.GetValue();
            costNum = cci.body.item.count.GetValue();
        }
        return cct;
    }

    /// <summary>
    /// 在捐献前，检测花费是否不足
    /// </summary>
    /// <param name="cct">捐献花费ID本身的类型</param>
    /// <param name="costId">捐献花费ID</param>
    /// <param name="costNum">捐献花费的数量</param>
    /// <returns></returns>
    private bool CheckCost(CostContentType cct, uint costId, uint costNum)
    {
        if (cct == CostContentType.CCT_GOLD)
        {
            // The uint amount is cast to int for the resource checks.
            return GameManager.UserInfoMgr.HaveRes1((int)costNum);
        }
        else if (cct == CostContentType.CCT_CRYSTAL)
        {
            return GameManager.UserInfoMgr.HaveRes2((int)costNum);
        }
        else if (cct == CostContentType.CCT_ITEM)
        {
            ItemPacket ip = GameManager.UserInfoMgr.getUserItemPacket();
            Item it = ip.getItemByTypeId(costId);
            // A missing item, or too few of it, fails the check. For example, holding 3 of an item
            // that costs 5 gives false.
            return it != null && it.count.GetValue() >= costNum;
        }
        // An unknown cost type can never be afforded, so its donate button stays disabled.
        return false;
    }

	private void CloseItems()
	{
        // 不显示详细物品列表
        SetObjectActive_Items(false);
	}

    /// <summary>
    /// 打开指定捐献分类
    /// </summary>
    /// <param name="index">分类号: 0= 金币，1= 水晶，2= 物品。</param>
	private void OpenDonationCategory(int index)
	{
        UserInfoManager UIMgr = GameManager.UserInfoMgr;
        // Revalidates before the daily count is compared with mDonationLimit, which ShowImp must
        // already have set.
        UIMgr.ValidateAllianceContributionInfo();
        UserInfoManager.UserAllianceInfo uai = UIMgr.GetUserAllianceInfo();
        // 每天刷新次数更新
        UpdateRefreshCount();
        // 判断 每天捐献次数 是否超额
        if (uai.ContributionInfo.count.GetValue() < mDonationLimit)
        {
            // 显示详细捐献物品列表
            SetObjectActive_Items(true);

            // Index 0 picks the gold list, 1 the crystal list and 2 the item list.
            List<DonationItemInfo> list_dii = null;
            if (index == 0)
            {
                list_dii = mListGold;
            }
            else if (index == 1)
            {
                list_dii = mListCrys;
            }
            else if (index == 2)
            {
                list_dii = mListFlag;
            }

            // i is the slot position in Component_Items, so the panel needs at least as many slots
            // as the chosen list has entries.
            int i = 0;
            foreach (var dii in list_dii)
            {
                // 设置 按钮 的回调函数 传入捐献物品
                SetButton_Item_Donate(i, gameObject, "ClickDonateButton", dii);

                // 刷新 对话框 的图标、文字
                CostContentInfo cci = dii.cost.costDetails[0];
                uint costId, costNum;
                CostContentType cct = GetCost(cci, out costId, out costNum);
                // 判断 是否能够进行捐献
                SetButtonEnable_Item_Donate(i, CheckCost(cct, costId, costNum));
                
                SetContent_Item(i, cct, costId, costNum,
                                   dii.contribution.GetValue(),
                                   dii.confraternityBankroll.GetValue());

                ++i;
            }
        }
        else
        {
            // 错误提示 每天捐献次数已经用完，请明天再捐
            GameManager._GMgr.ShowScreenErrorMessage(DataReaderClassEx<TextInfo, String_Hits_Reader>.getInstance().getInfo(602).content.GetValue(), 2f);
        }
	}

	/// <summary>
	/// Called through the slot button with the DonationItemInfo that OpenDonationCategory bound as
	/// its parameter.
	/// </summary>
	private void ClickDonateButton(DonationItemInfo dii)
	{
        // Only one pending donation is held. A second click before the reply is ignored.
        if (mDonationPending != null)
        {
            return;
        }
        mDonationPending = dii;

        // 发送 捐献请求
        P_CZ_CharacterDonation_Req pccdr = new P_CZ_CharacterDonation_Req();
        // Only the entry id is sent. The cost and the reward are applied locally from
        // mDonationPending once the reply arrives.
        pccdr.id.SetValue(dii.id.GetValue());
        GameManager.NetMgr.SendNetMessage(pccdr);
	}

    /// <summary>
    /// error 0 means success; any other value shows text 601 and changes no local data.
    /// </summary>
    private void OnDonationAck(ushort error)
    {
        UserInfoManager UIMgr = GameManager.UserInfoMgr;
        // 因为 所有者 可以直接在 UserInfoManager 中修改属性数值，所以需要重新验证
        UIMgr.ValidateAllianceContributionInfo();
        UserInfoManager.UserAllianceInfo uai = UIMgr.GetUserAllianceInfo();
        ConfraternityCharacterContribute ccc = uai.ContributionInfo;
        if (error == 0)
        {
            // 不显示详细物品列表
            SetObjectActive_Items(false);

            // 花费 捐献 的费用
            uint costId, costNum;
            // Reads the cost from the entry that ClickDonateButton stored.
            CostContentType cct = GetCost(mDonationPending.cost.costDetails[0], out costId, out costNum);
            if (cct == CostContentType.CCT_GOLD)
            {
                // The amount is taken without checking the balance. Gold and crystal have branches
                // here, and an item cost has none.
                UIMgr.Res1SpendNoCheck((int)costNum);
            }
            else if (cct == CostContentType.CCT_CRYSTAL)
            {
                UIMgr.Res2SpendNoCheck((int)costNum);
            }

            // 完成 每天捐献次数 ，捐献 获得
            uint CCC_count = ccc.count.GetValue();
            // For example, a count of 2 and a contribution of 100, with an entry worth 30, become
            // 3 and 130.
            ccc.count.SetValue(CCC_count + 1);
            uint CCC_contribute = ccc.contribute.GetValue();
            ccc.contribute.SetValue(CCC_contribute + mDonationPending.contribution.GetValue());

            // 每天捐献的上次次数 更新成 当前 时间戳
            ccc.last_time.SetValue(GameManager.TimeMgr.GetNowTime());

            // 捐献成功
            string str = DataReaderClassEx<TextInfo, String_Hits_Reader>.getInstance().getInfo(600).content.GetValue();
            GameManager._GMgr.ShowScreenHintMessage(str, 2f);
        }
        else
        {
            // 捐献失败
            string str = DataReaderClassEx<TextInfo, String_Hits_Reader>.getInstance().getInfo(601).content.GetValue();
            GameManager._GMgr.ShowScreenErrorMessage(str, 2f);
        }

        // 每天捐献次数刷新
        UpdateRefreshCount();

        // Cleared after both success and failure, so the donate buttons accept clicks again.
        mDonationPending = null;
    }

    // 建筑升级
    void OnAllianceBuildingUpgraded(ConfraternityStationType cst)
    {
        // Upgrades to any other alliance building leave the limit unchanged.
        if (cst != ConfraternityStationType.CST_DONATION)
        {
            return;
        }

        // 更新剩余刷新次数
        UpdateDonateLimit();
    }
}
