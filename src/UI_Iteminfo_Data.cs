/*
 * Item detail popup that either takes direct Set* calls or a Parameter for its show stage. The
 * Parameter is an ItemInfoParam whose type picks which detail class is read. ShowImp plays the
 * open animation through the UI_Iteminfo_Update component, then builds the matching display struct
 * and sends it to that component's common item, normal equipment or exclusive equipment page.
 * Close, destroy and hide stage go through the same component or deactivate the object directly.
 */
using UnityEngine;
using inch.dramevo;

/// <summary>
/// UI_Iteminfo_Data
/// </summary>
public class UI_Iteminfo_Data : UI_Base_Data
{
    #region Data Helper Element
    public UI_Iteminfo_Update Component_Update;
    public Camera Cam;

    /// <summary>
    /// Selects how ShowImp reads ItemInfoParam.detail. Each value expects its own detail class.
    /// </summary>
    public enum ItemInfoTypeEnum : byte
    {
        /// <summary>
        /// 装备信息
        /// </summary>
        IITE_EQUIP,

        /// <summary>
        /// 普通道具信息
        /// </summary>
        IITE_ITEM,

        /// <summary>
        /// 资源道具
        /// </summary>
        IITE_RES
    }
    public abstract class ItemInfoDetail
    {
    }
    /// <summary>
    /// 装备详情
    /// </summary>
    public class EquipInfoDetail : ItemInfoDetail
    {
        /// <summary>
        /// heroIndex is both passed to the equipment struct builder and used to look up the owning
        /// hero's instance id.
        /// </summary>
        public EquipInfoDetail(EquipTypeEnum equipType, Item item, ushort heroIndex)
        {
            this.equipType = equipType;
            this.heroIndex = heroIndex;
            this.item = item;
        }

        public EquipTypeEnum equipType;
        public Item item;
        public ushort heroIndex;
    }
    /// <summary>
    /// 普通道具详情
    /// </summary>
    public class ItemDetail : ItemInfoDetail
    {
        public uint itemID;
    }
    /// <summary>
    /// 资源道具详情
    /// </summary>
    public class ResItemDetail : ItemInfoDetail
    {
        public RewardContentType rewardType;
    }
    public class ItemInfoParam
    {
        public ItemInfoTypeEnum type;
        public ItemInfoDetail detail;
    }
    /// <summary>
    /// Set through Parameter; stays null when the value given is not an ItemInfoParam, and then
    /// ShowImp only plays the open animation.
    /// </summary>
    private ItemInfoParam inParam;
    #endregion

    public void SetCameraDepth(int Depth)
    {
        Cam.depth = Depth;
    }
    public void Set_item_Info(UI_Struct_ComplexInfo ItemStruct)
    {
        this.Component_Update.Set_item_Info(ItemStruct);
    }
    public void Set_NormalEq_info_Page(UI_Struct_EquipInfo EquipStruct)
    {
        this.Component_Update.Set_NormalEq_info_Page(EquipStruct);
    }
    public void Set_ExclusiveEq_info_Page(UI_Struct_EquipInfo EquipStruct, int HeroIconID)
    {
        this.Component_Update.Set_ExclusiveEq_info_Page(EquipStruct, HeroIconID);
    }
    public void SetTouch_Bak(GameObject fun_target, string fun_name, object fun_par)
    {
        this.Component_Update.SetTouch_Bak(fun_target, fun_name, fun_par);
    }
    /// <summary>
    /// Activates the object before the tween so the open animation is visible.
    /// </summary>
    public void Display()
    {
        UI_Manager.getInstance().UI_Play_Sound(UI_Type_Sound.UI_Open, 1);
        gameObject.SetActive(true);
        this.Component_Update.Display();
    }
    /// <summary>
    /// Leaves the object active; the fade-out tween calls DestroySelf on this object when it ends.
    /// </summary>
    public void Disappear()
    {
        UI_Manager.getInstance().UI_Play_Sound(UI_Type_Sound.UI_Close, 1);
        this.Component_Update.Disappear(this.gameObject);
    }
    public void Open()
    {
        UI_Manager.getInstance().UI_Play_Sound(UI_Type_Sound.UI_Open, 1);
        this.gameObject.SetActive(true);
    }
    public void Close()
    {
        UI_Manager.getInstance().UI_Play_Sound(UI_Type_Sound.UI_Close, 1);
        this.gameObject.SetActive(false);
    }
    public void DestroySelf()
    {
        UI_Manager.getInstance().UI_Play_Sound(UI_Type_Sound.UI_Close, 1);
        Destroy(this.gameObject);
    }
    /// <summary>
    /// The back button sends CloseSelf to this object with argument 0.
    /// </summary>
    public override void Initialize()
    {
        this.SetTouch_Bak(this.gameObject, "CloseSelf", (int)0);
    }
    #region  Show stage
    public override object Parameter
    {
        set
        {
            this.inParam = value as ItemInfoParam;
        }
    }
    /// <summary>
    /// Each detail is cast with "as", so a detail of the wrong class reaches the helper as null.
    /// </summary>
    protected override void ShowImp()
    {
        Display();
        if (this.inParam != null)
        {
            switch (this.inParam.type)
            {
                case ItemInfoTypeEnum.IITE_EQUIP:
                    this.EquipItemInfo(this.inParam.detail as EquipInfoDetail);
                    break;
                case ItemInfoTypeEnum.IITE_ITEM:
                    this.ItemInfo(this.inParam.detail as ItemDetail);
                    break;
                case ItemInfoTypeEnum.IITE_RES:
                    this.ResItemInfo(this.inParam.detail as ResItemDetail);
                    break;
                default:
                    break;
            }
        }
    }
    #endregion

    #region Show Helper
    private void ItemInfo(ItemDetail detail)
    {
        UI_Struct_ComplexInfo ItemStruct;
        // The reward name, icon and description ids are looked up from the id stored in the item
        // record, with reward type RCT_ITEM.
        ItemInfo info = DataReaderClassEx<ItemInfo, ItemInfo_Reader>.getInstance().getInfo((int)detail.itemID);
        int id = (int)info.id.GetValue();
        RewardContentType type = RewardContentType.RCT_ITEM;
        ItemStruct.m_Type = type;
        ItemStruct.m_ID = id;
        ItemStruct.m_Name_ID = (int)RewardUtils.GetRewardName(id, type);
        ItemStruct.m_Icon_ID = (int)RewardUtils.GetRewardIcon(id, type);
        ItemStruct.m_Desc = (int)RewardUtils.GetRewardDesc(id, type);
        this.Set_item_Info(ItemStruct);
    }
    private void EquipItemInfo(EquipInfoDetail detail)
    {
        UI_Struct_EquipInfo EquipStruct =UI_Struct_EquipInfo.GetFrom(detail.item, ItemPacketType.IPT_HERO, detail.heroIndex);
        // Hero-exclusive equipment shows the exclusive page with the hero instance id. If no hero
        // matches heroIndex, no page is switched on.
        if (detail.equipType == EquipTypeEnum.ETE_HERO)
        {
            uint heroID = 0;
            if (GameManager.UserInfoMgr.GetHeroInstanceIdByUnitIndex(detail.heroIndex, out heroID))
            {
                this.Set_ExclusiveEq_info_Page(EquipStruct, (int)heroID);
            }
        }
        else
        {
            this.Set_NormalEq_info_Page(EquipStruct);
        }
    }
    /// <summary>
    /// Resource rewards have no item id, so id 0 is stored and used with the reward type for the
    /// name, icon and description lookups.
    /// </summary>
    private void ResItemInfo(ResItemDetail detail)
    {
        UI_Struct_ComplexInfo ItemStruct;
        ItemStruct.m_ID = 0;
        ItemStruct.m_Type = detail.rewardType;
        ItemStruct.m_Name_ID = (int)RewardUtils.GetRewardName(0, detail.rewardType);
        ItemStruct.m_Icon_ID = (int)RewardUtils.GetRewardIcon(0, detail.rewardType);
        ItemStruct.m_Desc = (int)RewardUtils.GetRewardDesc(0, detail.rewardType);
        this.Set_item_Info(ItemStruct);
    }
    #endregion

    #region Hide Stage
    /// <summary>
    /// Hiding deactivates the object at once, without the fade-out Disappear plays.
    /// </summary>
    protected override void HideImp()
    {
        this.Close();
    }
    #endregion
}
