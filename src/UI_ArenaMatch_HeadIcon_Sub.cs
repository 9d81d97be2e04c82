/*
 * Fills one arena head-icon cell for a unit. SetIcon picks the background and level-frame sprites
 * by quality and the face sprite by unit id. The other setters write the level text, the
 * star-strip width, the check state and the click target. Each setter touches only its own
 * widgets, so they can be called in any order.
 */
using UnityEngine;
using inch.dramevo;

public class UI_ArenaMatch_HeadIcon_Sub : UI_Base_Data {

	/// <summary>
	/// Pixel width per star. SetStarCount multiplies it, so 3 stars give a width of 96 and 0 stars
	/// a width of 0.
	/// </summary>
	const int Sprite_Star_Width = 32;//星星显示大小/数量

	public UIButtonMessage_Plus	Button_Self;			//按钮 ---->自身
	
	//头像icon
	public UISprite	BackGround_Icon;					//头像背景
	public UISprite	Sprite_Icon;						//头像

	//选择框
	public UICheckbox_Plus CheckBox;

	//等级
	public UISprite		BackGround_Lv;					//背景图
	public UILabel		Label_Lv;						//等级

	public UISprite		Sprite_Star;					//颜色区分指示图

	public void SetIcon(int Id, ItemQualityEnum quality) {
		UI_Manager uiMgr = UI_Manager.getInstance();
		BackGround_Icon.spriteName = uiMgr.GetHeroHeadBackByQuality(quality);
		Sprite_Icon.spriteName = uiMgr.Get_UnitInfo_HeadIcon_SpriteName(UI_Type_UnitIconType.Middle, Id);
		BackGround_Lv.spriteName = uiMgr.GetHeroLvBackByQuality(quality);
	}

    public void SetLevel(int lv)
    {
        this.Label_Lv.text = string.Format(UI_Manager.getInstance().Get_String(StringReader_Type_Enum.UserInterface, 3715),lv);
    }

	public void SetStarCount(int count) {
		Sprite_Star.width = Sprite_Star_Width * count;
	}

	public void SetCheckBox(bool isChecked) {
		CheckBox.isChecked = isChecked;
	}
	
	//设置按钮功能：------->自身. funTarget //目标物体;  funName  //方法名;  funPar  //参数;
	public void SetButtonSelf(GameObject funTarget, string funName, object funPar){
		UI_Manager.SetButtonFunction(Button_Self, funTarget, funName, funPar);
	}
}
