/*
 * Fills in the VIP panel: the level labels, a progress bar toward the next level, a privilege
 * description, up to five gift slots and a buy button with its cost. Each method sets one part,
 * and button handlers are bound through UI_Manager.SetButtonFunction to a target object, method
 * name and parameter passed in by the caller. The bar width is scaled from a maximum taken once in
 * Awake, so the width setters depend on Awake having run first.
 */
using UnityEngine;
using System;

public class UI_VIP_Update : MonoBehaviour
{

    const int mMaxGiftCount = 5;

    public UIButtonMessage_Plus ButtonClose; 
    public UIButtonMessage_Plus ButtonPre;
    public UIButtonMessage_Plus ButtonNext;
    public UILabel CurVipLevel;
    public UIButtonMessage_Plus ButtonRecharge;

    ////////////////////////////////////
    /// 等级进度信息
    //
    public UILabel ProgressbarLabel;

    public UISprite BarBack;
    /// <summary>
    /// Full width of Bar in pixels: the background width less 8, so the bar sits inside the
    /// background's border.
    /// </summary>
    int mBarMaxWidth;

    public UISprite Bar;
    public UILabel LabelNeedDiamond;
    public UILabel LabelNextVipLv;

    //特权栏位
    public GameObject MaxTip;
    public GameObject NotMaxTip;
    public UILabel PrivilegeLv;     //当前VIP特权显示
    public UILabel PrivilegeDesc;
    public Transform DragCamTrans;

    //礼包栏位
    public UILabel VipGiftbagLv;
    public UI_ItemList_sub[] VipGiftSubArray = new UI_ItemList_sub[mMaxGiftCount];
    public UIButtonMessage_Plus[] GiftButtons = new UIButtonMessage_Plus[mMaxGiftCount];

    public UIButtonMessage_Plus ButtonBuy;
    public UILabel BuyCost;
    public UIButton BuyUiButton;
    public BoxCollider BuyButtonCollider;

    void Awake()
    {
        // Read once, so later changes to BarBack's width are not picked up by SetProgressBar or
        // SetVipMax.
        mBarMaxWidth = BarBack.width - 8;
    }

    public void SetButtonClose(GameObject funcTarget, String funcName, System.Object funcPara)
    {
        UI_Manager.SetButtonFunction(ButtonClose, funcTarget, funcName, funcPara);
    }

    public void SetCurVipLevel(int level)
    {
        CurVipLevel.text = level.ToString();
    }

    public void SetNextVipLevelInfo(uint needDiamond, int nextLv)
    {
        LabelNeedDiamond.text = needDiamond.ToString();
        LabelNextVipLv.text = nextLv.ToString();
    }

    /// <summary>
    /// Sets the progress bar. 设置进度条
    /// </summary>
    public void SetProgressBar(uint curNum, uint maxNum)
    {
        ProgressbarLabel.text = curNum.ToString() +"/"+ maxNum.ToString();
        // A zero value hides the bar instead of giving it zero width.
        if (curNum == 0)
        {
            Bar.gameObject.SetActive(false);
        }
        else
        {
            Bar.gameObject.SetActive(true);
            // The bar width is scaled by the ratio and then truncated. For example, with 30/120
            // and mBarMaxWidth 192, perc is 0.25 and the width is 48.
            float perc = (float)curNum / (float)maxNum;
            Bar.width = (int)((float)mBarMaxWidth * perc);
        }
    }

    public void SetRecharge_display(bool display)
    {
        ButtonRecharge.gameObject.SetActive(display);
    }

    public void SetButtonRecharge(GameObject funcTarget, String funcName, System.Object funcPara)
    {
        UI_Manager.SetButtonFunction(ButtonRecharge, funcTarget, funcName, funcPara);
    }

    public void SetVipMax(bool maxLv)
    {
        if(maxLv)
        {
            // At max level the bar is drawn full whatever SetProgressBar set. A later
            // SetProgressBar call would set the width again.
            Bar.width = mBarMaxWidth;
        }
        MaxTip.SetActive(maxLv);
        NotMaxTip.SetActive(!maxLv);
    }

    public void SetVipPrivilegeLv(int lv)
    {
        PrivilegeLv.text = lv.ToString();
        VipGiftbagLv.text = lv.ToString();
    }

    public void SetVipPrivilegeDesc(int descId)
    {
        //这里特殊处理一下，防止显示不全
        SpringPosition sp = DragCamTrans.gameObject.GetComponent <SpringPosition>();
        if (sp != null)
        {
            // A running SpringPosition keeps moving the drag camera toward its own target and
            // would undo the position reset below.
            sp.enabled = false;
        }
        // Puts the scroll camera back at its start so a new description is shown from the top.
        DragCamTrans.localPosition = new Vector3(0, 0, -100);
        PrivilegeDesc.text = UI_Manager.getInstance().Get_String(StringReader_Type_Enum.Mall_Text, descId);
    }

    public void SetNextButton(GameObject funcTarget, String funcName, System.Object funcPara)
    {
        UI_Manager.SetButtonFunction(ButtonNext, funcTarget, funcName, funcPara);
    }
    public void SetPreButton(GameObject funcTarget, String funcName, System.Object funcPara)
    {
        UI_Manager.SetButtonFunction(ButtonPre, funcTarget, funcName, funcPara);
    }

    public void SetPreButtonActive(bool display)
    {
        ButtonPre.gameObject.SetActive(display);
    }

    public void SetNextButtonActive(bool display)
    {
        ButtonNext.gameObject.SetActive(display);
    }

    public void ResetVipGiftPackage()
    {
        // Hides all five slots. SetVipGiftPackage then shows only the ones it fills, which must
        // use indexes 0 to 4.
        for (int i = 0; i < mMaxGiftCount; ++i )
        {
            VipGiftSubArray[i].Self.SetActive(false);
        }
    }
    public void SetVipGiftPackage(int index, UI_Struct_ComplexItem item)
    {
        VipGiftSubArray[index].Self.SetActive(true);
        VipGiftSubArray[index].SetListItem(item);
        VipGiftSubArray[index].Label.text = item.m_Count.ToString();
        // Clicking the slot calls ShowItemInfo on this panel by name, passing this slot's item.
        UI_Manager.SetButtonFunction(GiftButtons[index], this.gameObject, "ShowItemInfo", item);
    }

    /// <summary>
    /// Reached only by name through the gift buttons bound in SetVipGiftPackage.
    /// </summary>
    void ShowItemInfo(UI_Struct_ComplexItem item)
    {
        UI_Manager.ShowItemInfo(item);
    }

    public void	SetButtonBuy(GameObject funcTarget, String funcName, System.Object funcPara)
    {
        UI_Manager.SetButtonFunction(ButtonBuy, funcTarget, funcName, funcPara);
    }

    public void	SetBuyButtonState(bool enable)
    {
	    UI_Manager.SetButtonState(BuyUiButton, enable);
        // The collider is turned off along with the button state so a disabled button gets no
        // clicks.
        BuyButtonCollider.enabled = enable;
    }

    public void	SetBuyCost(int cost, bool enough)
    {
        BuyCost.text = cost.ToString();
        // The cost is white when the player can afford it and red when they can't.
        if(enough)
        {
            BuyCost.color = new Color(1f,1f,1f);
        }
	    else
        {
            BuyCost.color = new Color(1f,0f,0f);
        }
    }
}                                                           
