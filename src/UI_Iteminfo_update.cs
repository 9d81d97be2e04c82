/*
 * Presents the item detail popup. It owns the equipment pages (EQ) and the common item page (CU)
 * and shows exactly one of them per Set* call. It also runs the open and close tweens.
 * ExecuteInEditMode makes Awake run in the editor too, so panel alpha is set to 0 there as well.
 */
using UnityEngine;
using inch.dramevo;

[ExecuteInEditMode]
public class UI_Iteminfo_Update : MonoBehaviour
{
    public UIPanel Panel;
    #region EQ_set
    /// <summary>
    /// 装备界面
    /// </summary>
    [System.Serializable]
    public class class_EQ
    {
        public UIPanel Panel;
        public GameObject NormalEqObj;
        public GameObject ExEqObj;
        public UI_EquipmentInfo_Sub NormalEq;
        public GameObject No_AtrLabel;
        public UIGrid Base_Atr;
        public UI_EquipmentInfo_Sub ExEq;
        public UIDraggableCamera ListC;
    }
    /// <summary>
    /// 普通物品界面
    /// </summary>
    [System.Serializable]
    public class class_CU
    {
        public UIPanel Panel;
        public GameObject Target;
        public UI_ItemListN_sub Cu_Sub;
        public UILabel CU_Desc;
    }

    public class_EQ EQ;
    public class_CU CU;
    #endregion



    public UITween_Scale Tween_Scale;
    public UITween_AlphaPanel Tween_AlhpaPanel;
    public UIButtonMessage_Plus Bak;
    /// <summary>
    /// Not read or written by any method here.
    /// </summary>
    private int DepthIndex=0;

    //Initial~
    private void Awake()
    {
        EQ.ExEqObj.SetActive(false);
        EQ.NormalEqObj.SetActive(false);
        CU.Target.SetActive(false);
        Panel.alpha = 0; 
    }

    /// <summary>
    /// Clears the fade tween's receivers so a DestroySelf receiver added by an earlier Disappear is
    /// not kept. It then fades in over 0.12 s and scales in over 0.12 s.
    /// </summary>
    public void Display()
    {     
        //屏幕初始化
        Tween_AlhpaPanel.ClearEventReceiverList();
        //播放动画
        Tween_AlhpaPanel.Play(true, true, 0.12f, 0, null, null);
        Tween_Scale.Play(true, true, 0.12f, 0);
    }

    /// <summary>
    /// TargetObject gets DestroySelf when the fade ends. The 0.08 s fade-out also calls BoxDisabled
    /// here, while the scale-out runs for 0.12 s.
    /// </summary>
    public void Disappear(GameObject TargetObject)
    {
        Tween_AlhpaPanel.AddEventReceiverList(TargetObject, "DestroySelf");
        //播放动画
        Tween_AlhpaPanel.Play(false, false, 0.08f, 0, base.gameObject, "BoxDisabled");
        Tween_Scale.Play(false, false, 0.12f, 0);
    }

    public void BoxDisabled()
    {
        //屏幕初始化
        EQ.ExEqObj.SetActive(false);
        EQ.NormalEqObj.SetActive(false);
        CU.Target.SetActive(false);
    }

    public void SetTouch_Bak(GameObject fun_target, string fun_name, object fun_par)
    {
        UI_Manager.SetButtonFunction(Bak, fun_target, fun_name, fun_par);
    }
    /// <summary>
    /// Shows only the common item page. Its list entry gets the type, id, icon and name ids from
    /// the struct.
    /// </summary>
    public void Set_item_Info(UI_Struct_ComplexInfo ItemStruct)
    {
        CU.Target.SetActive(true);
        EQ.NormalEqObj.SetActive(false);
        EQ.ExEqObj.SetActive(false);

        UI_Struct_ComplexItem Item;
        Item = new UI_Struct_ComplexItem();
        Item.m_Type = ItemStruct.m_Type;
        Item.m_ID = ItemStruct.m_ID;
        Item.m_Icon_ID = ItemStruct.m_Icon_ID;
        Item.m_Name_ID = ItemStruct.m_Name_ID;

        CU.Cu_Sub.SetListItemL(Item);

        // The description comes from the other-text table for crystal, diamond and gold, and from
        // the item-text table for items. For any other type CU_Desc keeps its earlier text.
        switch (ItemStruct.m_Type)
        {
            case RewardContentType.RCT_CRYSTAL:
            case RewardContentType.RCT_DIAMOND:
            case RewardContentType.RCT_GOLD:
                CU.CU_Desc.text = UI_Manager.getInstance().Get_String(StringReader_Type_Enum.Other_Text, ItemStruct.m_Desc);
                break;
            case RewardContentType.RCT_ITEM:
                CU.CU_Desc.text = UI_Manager.getInstance().Get_String(StringReader_Type_Enum.Item_Text, ItemStruct.m_Desc);
                break;
            default:
                break;
        }
    }
    public void Set_NormalEq_info_Page(UI_Struct_EquipInfo EquipStruct)
    {
        CU.Target.SetActive(false);
        EQ.NormalEqObj.SetActive(true);
        EQ.ExEqObj.SetActive(false);

        // The no-attribute label shows only when attributeList is null; an empty array still hides
        // it.
        if (EquipStruct.attributeList == null)
        {
            EQ.No_AtrLabel.SetActive(true);
        }
        else
        {
            EQ.No_AtrLabel.SetActive(false);
        }

        // Presses the list camera and moves it back to the origin, so each new item starts its
        // list scrolled to the top.
        EQ.ListC.Press(true);
        EQ.ListC.transform.localPosition = Vector3.zero;

        // Shifts the base attribute grid up by half a cell for each row after the first. With
        // cellHeight 40 and 3 rows, y becomes 176 + 40 * 2 / 2 = 216. With a null list the grid
        // keeps its earlier position.
        if (EquipStruct.baseattributeList != null)
        {
            EQ.Base_Atr.transform.localPosition = new Vector3(EQ.Base_Atr.transform.localPosition.x,
                                                               176 + EQ.Base_Atr.cellHeight * (EquipStruct.baseattributeList.Length - 1) / 2,
                                                               0);
        }

        EQ.NormalEq.SetEqInfo(EquipStruct);
    }
    /// <summary>
    /// Shows only the exclusive page. HeroIconID receives the hero instance id from
    /// UI_Iteminfo_Data.
    /// </summary>
    public void Set_ExclusiveEq_info_Page(UI_Struct_EquipInfo EquipStruct, int HeroIconID)
    {
        CU.Target.SetActive(false);
        EQ.NormalEqObj.SetActive(false);
        EQ.ExEqObj.SetActive(true);
        EQ.ExEq.SetEqInfo(EquipStruct);
        EQ.ExEq.SetHeroIcon(HeroIconID);
    }
}
