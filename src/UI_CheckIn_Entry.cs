/*
 * Fills one check-in reward row from its data and greys it out once claimed. Awake collects the
 * item component under each child of ItemList into mItems, so it must run before SetRewards or
 * SetChecked. SetRewards turns the reward list into display items, fills slots in order, hides the
 * leftover slots and passes the text into the entry label. SetChecked clears the highlight sprite,
 * shows the received mark and dims the background, the label and each visible item.
 */
using UnityEngine;
using System.Collections.Generic;

public class UI_CheckIn_Entry : MonoBehaviour {
    public Transform ItemList;
    public UILabel_SetContent EntryInfo;
    public UISprite Background;
    public UISprite ReceivedSprite;

    private static Color smLabelColorChecked = new Color(0.38f, 0.38f, 0.38f);

    private UI_CheckIn_EntryItem[] mItems;

    private void Awake() {
        // The number of slots is fixed by how many children ItemList has, not by any reward data.
        int itemNumber = ItemList.childCount;
        mItems = new UI_CheckIn_EntryItem[itemNumber];
        for (int i = 0; i < itemNumber; i++) {
            mItems[i] = ItemList.GetChild(i).GetComponent<UI_CheckIn_EntryItem>();
        }
    }
    public void SetRewards(string para, List<inch.dramevo.SyntheItem> rewards, GameObject target) {
        if (rewards == null) return;
        List<UI_Struct_ComplexItem> itemList = new List<UI_Struct_ComplexItem>();
        SynthesizationUtility.SyntheItemListToComplexItemList(rewards, itemList);
        int rewardNumber = itemList.Count;
        int itemNumber = mItems.Length;
        // Slots get the red frame only when the rewards fill every slot exactly. For example, 3
        // rewards in 3 slots are highlighted, while 2 rewards in 3 slots are not.
        bool highlight = rewardNumber == itemNumber;
        int i = 0;
        for (; i < rewardNumber && i < itemNumber; i++) {
            mItems[i].gameObject.SetActive(true);
            mItems[i].SetRewardItem(itemList[i], highlight);
        }
        // i carries on from the first loop, so only the slots past the last reward are hidden.
        // Rewards beyond the slot count are not shown.
        for (; i < itemNumber; i++) {
            mItems[i].gameObject.SetActive(false);
        }

        string[] temp_ = new string[1];
        temp_[0] = para;
        EntryInfo.SetContentParams(temp_);
    }

    public void SetHighlight(bool flag) {
        Background.spriteName = flag ? "Frame_Integral_MenuSlot_Highlight" : "Frame_Integral_MenuSlot";
    }
    public void SetChecked(bool flag) {
        // Checking drops the highlight frame, but unchecking does not put it back.
        if (Background.spriteName == "Frame_Integral_MenuSlot_Highlight") {
            Background.spriteName = "Frame_Integral_MenuSlot";
        }
        ReceivedSprite.enabled = flag;
        foreach (UI_CheckIn_EntryItem item in mItems) {
            // Hidden slots are skipped, so only the rewards on show are dimmed or restored.
            if (item.gameObject.activeSelf) {
                item.SetChecked(flag);
            }
        }

        UI_Manager.SetSpriteColorState(Background, flag ? UI_Type_SpriteColorState.Disabled : UI_Type_SpriteColorState.Default);
        EntryInfo.GetUILabel().color = flag ? smLabelColorChecked : Color.white;
    }
}

public class UI_CheckIn_EntryItem : UI_ItemListN_sub
{
    public UISprite BackGround;

    public void SetRewardItem(UI_Struct_ComplexItem item, bool highlight)
    {
        SetListItemL(item, false);
        SetNum(item.m_Count);
        BackGround.spriteName = highlight ? "Frame_Share_Equipbase_Red" : "Frame_Share_Panebase_Box";
    }
    /// <summary>
    /// Background frame and icon share one colour state, so both dim or restore together.
    /// </summary>
    public void SetChecked(bool flag) {
        UI_Type_SpriteColorState colorState = flag ? UI_Type_SpriteColorState.Disabled : UI_Type_SpriteColorState.Default;
        UI_Manager.SetSpriteColorState(BackGround, colorState);
        UI_Manager.SetSpriteColorState(Sprite_Icon, colorState);
    }
}
