/*
 * Drives the reward popup: the Parameter setter stores the rewards, ShowImp lays them out, and the
 * drawing is passed to a UI_GetItem_Update component. One reward uses the single-item layout, and
 * two or more fill indexed slots in the ten-item layout, with item quality read from the item or
 * equipment tables. Clicking a slot calls a named method: HeroDetailInfoOpen on the user info
 * manager for a hero, or ShowItemInfo here, which pushes an item info window. When a multi-reward
 * list holds a hero, a coroutine shows the hero effect after a delay tied to that hero's slot.
 */
using System;
using System.Collections.Generic;
using UnityEngine;
using inch.dramevo;
using FenreBex;
using System.Collections;

public class UI_GetItem_Data : UI_Base_Data {
    public UI_GetItem_Update Update;
    public Camera Cam;
    /// <summary>
    /// RewardList decides the layout and the slot contents, and hasHero is only handed on to
    /// ShowGetHeroEfx.
    /// </summary>
    public struct GetItemParam
    {
        public List<UI_Struct_ComplexItem> RewardList;
        public bool hasHero;
        public GetItemParam(bool _hasHero, List<UI_Struct_ComplexItem> _rewardList)
        {
            hasHero = _hasHero;
            RewardList = _rewardList;
        }
    }
    /// <summary>
    /// As a default struct its RewardList is null until Parameter is assigned.
    /// </summary>
    private GetItemParam mParam;
    public void SetCameraDepth( int Depth ) {
        Cam.depth = Depth;
    }

    public void Open_OneList() {
        Update.Open_OneList();
    }

    public void Open_TenList() {
        Update.Open_TenList();
    }

    public void SetList_OneItem( UI_Struct_ComplexItem Item , GameObject fun_target , string fun_name , object fun_par)
    {
        Update.SetList_OneItem(Item , fun_target , fun_name , fun_par);
    }

    public void Clear_TenItems() {
        Update.Clear_TenItems();
    }

    /// <summary>
    /// IQT_COUNT is the default, and ShowImp keeps it for rewards whose quality it does not look
    /// up.
    /// </summary>
    public void SetList_TenItem( int Index , UI_Struct_ComplexItem Item , GameObject fun_target , string fun_name , object fun_par, ItemQualityEnum quality = ItemQualityEnum.IQT_COUNT )
    {
        Update.SetList_TenItem(Index , Item , fun_target , fun_name , fun_par, quality);
    }

    public GameObject GetButtonClose_Obj() {
        return Update.GetButtonClose_Obj();
    }

    public Camera GetMainCam() {
        return Update.GetMainCam();
    }

    public void SetOneLsitButton_Close( GameObject fun_target , string fun_name , int fun_par ) {
        Update.SetOneLsitButton_Close (fun_target , fun_name , fun_par );
    }

    public void SetTenLsitButton_Close( GameObject fun_target , string fun_name , int fun_par ) {
        Update.SetTenLsitButton_Close(fun_target , fun_name , fun_par);
    }

    public void ShowEfx()
    {
        Update.ShowEfx();
    }

    public void Display() {
        this.gameObject.SetActive(true);
    }
    public void Disappear() {
        UnityEngine.Object.Destroy(this.gameObject);
    }
	public void Open() {
        gameObject.SetActive( true );
    }

	/// <summary>
	/// Close destroys the object just as Disappear does, so HideImp removes the window and does not
	/// merely hide it.
	/// </summary>
	public void Close() {
        UnityEngine.Object.Destroy(this.gameObject);
    }

    public override object Parameter
    {
        // A GetItemParam (the lottery) or the reward list alone (the month card, the secret ruins,
        // a paid purchase); it must be set before ShowImp runs, which reads RewardList unchecked.
        set { this.mParam = value is GetItemParam ? (GetItemParam)value : new GetItemParam(false, (List<UI_Struct_ComplexItem>)value); }
    }

    /// <summary>
    /// Both close buttons call a method by name on this object with parameter 0: CloseSelf for the
    /// one-item layout and CloseTen for the ten-item layout.
    /// </summary>
    public override void Initialize()
    {
        SetOneLsitButton_Close(this.gameObject, "CloseSelf", 0);
        SetTenLsitButton_Close(this.gameObject, "CloseTen", 0);
    }
    void CloseTen()
    {
        // A positive quest guide action queue means touch tips are up, and they are cleared before
        // the ten-draw confirmation reopens.
        if (FenreBex.GuideInstance<QuestGuider>.getInstance().GetAcionQueue() > 0)
        {
            UITouchTipsManager.getInstance().Clear_All_Tips();
        }
        // The confirmation is shown before this window closes itself, so the player returns to it
        // after a ten-item result.
        JokerEventSender.SendShowUI(JokerEvent.SHOW_UI_TYPE.SUT_TEN_CONSECUTIVE_DRAW_CONFIRM, true);
        this.CloseSelf();
    }

    protected override void ShowImp()
    {
        Open();
        // With an empty list the window is still opened, but no layout is chosen and no slot is
        // filled.
        if (mParam.RewardList.Count == 0)
        {
            return;
        }
        if (mParam.RewardList.Count == 1)
        {
            Open_OneList();
            // A hero's click passes its m_ID to HeroDetailInfoOpen, and any other reward passes
            // the whole item to ShowItemInfo.
            if (mParam.RewardList[0].m_Type == RewardContentType.RCT_HERO)
            {
                UnityEngine.Debug.Log("if hero then:  m_ID->" + mParam.RewardList[0].m_ID);
                this.SetList_OneItem(mParam.RewardList[0], GameManager.UserInfoMgr.gameObject, "HeroDetailInfoOpen", mParam.RewardList[0].m_ID);
            }
            else
            {
                this.SetList_OneItem(mParam.RewardList[0], this.gameObject, "ShowItemInfo", mParam.RewardList[0]);
            }
        }
        else
        {
            Open_TenList();
            this.Clear_TenItems();
            // heroId -1 means no hero, and then the coroutine does nothing, so the -0.1 delay is
            // never used.
            float delayTime = -0.1f;
            int heroId = -1;
            for (int i = 0; i < mParam.RewardList.Count; i++)
            {
                switch (mParam.RewardList[i].m_Type)
                {
                    case RewardContentType.RCT_HERO:

                        this.SetList_TenItem(i, mParam.RewardList[i],
                            GameManager.UserInfoMgr.gameObject, "HeroDetailInfoOpen", mParam.RewardList[i].m_ID);
                        // Each hero overwrites both values, so only the last hero counts: a hero
                        // at index 3 gives a 0.6 second delay.
                        delayTime = i * 0.2f;
                        heroId = mParam.RewardList[i].m_ID;
                        break;
                    default:
                        ItemQualityEnum quality = ItemQualityEnum.IQT_COUNT;
                        // iteminfo stays null for non-item rewards, which lands them in the empty
                        // first branch.
                        ItemInfo iteminfo = mParam.RewardList[i].m_Type == RewardContentType.RCT_ITEM
                            ? ItemInfo_Reader.getInstance().getInfo(mParam.RewardList[i].m_ID) : null;
                        // Non-item rewards keep the default quality. Category 2 items take their
                        // quality from the equipment table, and all others from the item table.
                        if (iteminfo == null)
                        {
                        }
                        else if ((ProtoByte)iteminfo.category == (byte)2)
                        {
                            EquipmentInfo euqumentInfo = EquipmentInfo_Reader.getInstance().getInfo(mParam.RewardList[i].m_ID);
                            quality = (ItemQualityEnum)euqumentInfo.quality.GetValue();
                        }
                        else
                        {
                            quality = (ItemQualityEnum)iteminfo.quality.GetValue();
                        }
                        this.SetList_TenItem(i, mParam.RewardList[i],
                            this.gameObject, "ShowItemInfo", mParam.RewardList[i],
                            quality);
                        break;
                }
            }
            // Started only after every slot is set, so the delay runs from the moment the whole
            // list is laid out.
            StartCoroutine(ShowGetHeroWnd(heroId, delayTime));
        }
    }

    IEnumerator ShowGetHeroWnd(int heroId, float delayTime)
    {
        if (heroId != -1)
        {
            yield return new WaitForSeconds(delayTime);
            // hasHero from the parameter goes to the effect unchanged.
            UI_Manager.getInstance().ShowGetHeroEfx(heroId, mParam.hasHero);
        } 
    }
    protected override void HideImp()
    {
        Close();
    }
    /// <summary>
    /// show hero informations
    /// </summary>
    void ShowHeroInfo()
    {

    }
    /// <summary>
    /// show item detail info
    /// </summary>
    void ShowItemInfo(UI_Struct_ComplexItem item)
    {
        // The info window is pushed first and filled afterwards according to the reward type.
        UI_Iteminfo_Data data = (UI_Iteminfo_Data)HomelandUIMnger.Push(UI_Manager.UI_ObjectType.ResObject_ItemInfo, UIOpenOption.None);
        if (item.m_Type == RewardContentType.RCT_ITEM)
        {
            ItemInfo itemInfo = ItemInfo_Reader.getInstance().getInfo(item.m_ID);
            // For equipment it searches the user's equipment packet for the first piece whose
            // typeID matches the reward id, and if none matches the pushed window is left
            // unfilled.
            if ((ProtoByte)itemInfo.category == (byte)2)
            {
                EquipmentInfo euqumentInfo = EquipmentInfo_Reader.getInstance().getInfo(item.m_ID);
                ItemPacket userPack = GameManager.UserInfoMgr.getUserItemPacket();
                var equips = userPack.getItems(ItemCategory.IC_EQUIPMENT);
                foreach (var equip in equips)
                {
                    if ((long)(ulong)equip.typeID.GetValue() == item.m_ID)
                    {
                        // The page is built from that owned piece with IPT_CHARACTER and 0, and
                        // not from the table entry read above.
                        data.Set_NormalEq_info_Page(UI_Struct_EquipInfo.GetFrom(equip, inch.dramevo.ItemPacketType.IPT_CHARACTER, 0));
                        break;
                    }
                }
            }
            else
            {
                data.Set_item_Info(Get_ComplexInfo(item));
            }
        }
        else
        {
            data.Set_item_Info(Get_ComplexInfo(item));
        }
    }

    /// <summary>
    /// Copies the reward's type, id, name and icon ids, and converts the description from
    /// RewardUtils.GetRewardDesc to an int.
    /// </summary>
    UI_Struct_ComplexInfo Get_ComplexInfo(UI_Struct_ComplexItem item)
    {
        return new UI_Struct_ComplexInfo
        {
            m_Type = item.m_Type,
            m_ID = item.m_ID,
            m_Name_ID = item.m_Name_ID,
            m_Icon_ID = item.m_Icon_ID,
            m_Desc = (int)RewardUtils.GetRewardDesc(item.m_ID, item.m_Type)
        };
    }
}
