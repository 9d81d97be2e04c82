/*
 * Fills one soldier tile with level, count, icon, button target, touch handlers and checkbox
 * state, like the hero tile but with no stars, death state or cooldown.
 */
using UnityEngine;

public class UI_ChooseLineup_Soldier_Sub : UI_Base_Data {
    public GameObject GameObject_Self;

    public UILabel Label_Level;
    public UILabel Label_Count;
    public UISprite Sprite_Soldier;
    public UISprite Sprite_Rim;
    public UIButtonMessage_Plus Button_Self;
    public UIEventListener TouchEvent;
    public UISprite Sprite_CheckBox;
    public UICheckbox_Plus CheckBox;

    public void SetLevel(int Level) {
        // Level 5 displays as "Lv.5", unlike the hero tile's bare number.
        Label_Level.text = "Lv." + Level;
    }


    public void SetCount(int count) {
        Label_Count.text = "x" + count;
        // A count of 3 shows "x3" in white, and a count of 0 shows "x0" in red.
        Label_Count.color = (count == 0 ? Color.red : Color.white);
    }

    public void SetIcon(int SoldierId) {
        Sprite_Soldier.spriteName = UI_Manager.getInstance().Get_UnitInfo_HeadIcon_SpriteName(UI_Type_UnitIconType.Little, SoldierId);
    }

    public void SetButton_Self(GameObject funTarget, string funName, object funPara) {
        UI_Manager.SetButtonFunction(Button_Self, funTarget, funName, funPara);
    }

    public void SetExtra(UIEventListener.BoolDelegate pressHandler, UIEventListener.VectorDelegate dragHandler)
    {
        TouchEvent.onPress = pressHandler;
        TouchEvent.onDrag = dragHandler;
    }

    public void SetIsChecked(bool isChecked) {
        CheckBox.isChecked = isChecked;
    }

    public void SetCheckBoxActive(bool isShow) {
        Sprite_CheckBox.gameObject.SetActive(isShow);
    }

    public void SetCheckEnabel(bool enable)
    {
        CheckBox.enabled = enable;
    }
    /// <summary>
    /// SetSpriteGray and SetSpriteColor apply the same (0,1,1) tint and white reset that the hero
    /// tile uses for death, to both icon and rim.
    /// </summary>
    public void SetSpriteGray()
    {
        
        Sprite_Soldier.color = new Color(0, 1, 1);
        Sprite_Rim.color = new Color(0, 1, 1);
    }

    public void SetSpriteColor()
    {        
        Sprite_Soldier.color = new Color(1, 1, 1);
        Sprite_Rim.color = new Color(1, 1, 1);
    }
}
