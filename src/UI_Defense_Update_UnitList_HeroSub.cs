/*
 * Holds one hero slot's widgets. It fills them from values the list passes in: the icon by type
 * id, the background by quality, the level through a formatted string and the star strip by width.
 */
using UnityEngine;
using inch.dramevo;

public class UI_Defense_Update_UnitList_HeroSub : MonoBehaviour {
    public UIButtonMessage_Plus ButtonMessage;
    public UIButton Button;
    public UISprite Sprite_Icon;
    public UISprite Sprite_Bak;
    public UISprite Sprite_StarLevel;
    public UILabel Label_Level;
    public UIDragCamera DragCamera;

    private UI_Manager uiMgr;
    private int starWidth;

    public void SetQuality(ItemQualityEnum quality) {
        Sprite_Bak.spriteName = UI_Manager.getInstance().GetHeroHeadBackByQuality(quality);
    }

    public void SetLevel(byte lv) {
        // The string fetched by id 3715 is used as a format pattern, with the level as its {0}
        // argument.
        Label_Level.text = string.Format(UI_Manager.getInstance().Get_String(StringReader_Type_Enum.UserInterface, 3715), lv);
    }

    public void SetHeroIcon(ushort typeID) {
        // Uses the Copy icon type, while unit rows use Little.
        Sprite_Icon.spriteName = UI_Manager.getInstance().Get_UnitInfo_HeadIcon_SpriteName(UI_Type_UnitIconType.Copy, typeID);
    }

    public void SetButtonFunction(GameObject target, string function, object param = null) {
        UI_Manager.SetButtonFunction(ButtonMessage, target, function, param);
    }

    public void SetStarLevel(byte starLevel) {
        // The width grows 32 per star, so 3 stars gives 96 and 0 gives zero width.
        Sprite_StarLevel.width = 32 * starLevel;
    }
}
