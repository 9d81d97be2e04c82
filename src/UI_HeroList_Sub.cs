/*
 * Drives one hero card in the hero list. SetHeroInfo reads the unit table for the name and fills
 * head, level, stars and stone progress; owned heroes get normal colours and a visible level,
 * while unowned ones are greyed, get a fixed disabled background and hide the level. Separate
 * setters update the exp bar, level text, max badge and the new and tip markers. OnDragStart
 * forwards a drag start to the callback given through SetDraggingCallBack.
 */
using UnityEngine;
using System;


public class UI_HeroList_Sub : MonoBehaviour {
	
	/// <summary>
	/// Full width of the exp bar sprite, reached when current exp equals the maximum.
	/// </summary>
	private const int Max_Exp_Length = 242;

    public UIButtonMessage Button_UseExpItem;
    public UIButtonMessage_Plus Button_UseExpItem_Plus;
	public UIButtonMessage_Plus HeroHeadBtn;
	public UILabel HeroNameLabel;
	public UISprite NameBack;
	public UIButtonMessage_Plus InfoBtn;
	public UISprite HeroBack;
	public UISprite HeroHead;
	public GameObject LevelObj;
	public UILabel LvLabel;
	public UISprite LvBack;
	public GameObject StarsObj;
	public UISprite StarsSprite;
    public GameObject GameObject_HeroStone;
    public UIButtonMessage_Plus AddStoneBtn;
	public GameObject StoneComponent;
	public GameObject ExpComponent;
	public UILabel StoneLabel;
	public UISprite StoneBar;
    public UISprite Sprite_Exp;
	public UISprite BackGround_Exp;
    public UILabel Label_Exp;
    public UISprite Sprite_Max;
    public GameObject GameObject_New;
    public GameObject GameObject_Tips;
	private System.Action draggingCallback;

	public void SetHeroInfo(bool isOwn, int heroId, int lv, int stars, 
                            inch.dramevo.ItemQualityEnum heroQuality, 
                            int curStone, int maxStone)
    {
		inch.dramevo.UnitBaseInfo unitInfo = DataReaderClassEx<inch.dramevo.UnitBaseInfo, UnitBaseInfo_Reader>.getInstance().getInfo(heroId);
		UI_Manager Manager = UI_Manager.getInstance();
        HeroBack.spriteName = Manager.GetHeroHeadBackByQuality(heroQuality);

		HeroHead.spriteName = Manager.Get_UnitInfo_HeadIcon_SpriteName(UI_Type_UnitIconType.Middle,heroId);
		HeroNameLabel.text = BuildingInfoSpot.GetUnitName((int)unitInfo.name.GetValue());
        LvLabel.text = string.Format(Manager.Get_String(StringReader_Type_Enum.UserInterface,3715),lv);
		LvBack.spriteName = Manager.GetHeroLvBackByQuality(heroQuality);
		// Star strip width grows by 32 per star, so 3 stars give 96.
		StarsSprite.width = 32*stars;
		StoneLabel.text = curStone.ToString()+"/"+maxStone.ToString();
		// The stone bar scales to at most 170 wide: 30 of 60 stones gives 0.5 and width 85, and
		// more stones than maxStone are capped at full width.
		float fillScale = (float)curStone / (float)maxStone;

		if(fillScale>1f)
			fillScale = 1f;
		StoneBar.width = (int)(170*fillScale);

		if(isOwn)
		{
			UI_Manager.SetSpriteColorState(HeroHead,UI_Type_SpriteColorState.Default);
			UI_Manager.SetSpriteColorState(NameBack,UI_Type_SpriteColorState.Default);
		    UI_Manager.SetHeroNameColorByQuality(HeroNameLabel, heroQuality);
			LevelObj.SetActive(true);
		}
		else
		{
			UI_Manager.SetSpriteColorState(HeroHead,UI_Type_SpriteColorState.Disabled);
			UI_Manager.SetSpriteColorState(NameBack,UI_Type_SpriteColorState.Disabled);
            SetHeroNameDisable();
            SetHeroHeadBackDisable();
			LevelObj.SetActive(false);
		}
    }

    // 英雄列表对应名字的不开颜色
    void SetHeroNameDisable()
    {
        HeroNameLabel.color = new Color(0.5411765f, 0.5294118f, 0.5294118f, 1.0f);
        HeroNameLabel.effectColor = new Color(0.21960784f, 0.21960784f, 0.21960784f, 1.0f);
    }

    // 英雄列表对应卡片的不开颜色
    void SetHeroHeadBackDisable()
    {
        HeroBack.spriteName = UI_Manager.getInstance().Get_SpriteName(UI_Type_UIReader.Head,8008);
    }

    public void SetHeroExpLength(int curExp, int maxExp)
    {
        // A zero maximum is shown as 1/1 with a full bar, which avoids a division by zero.
        if (0 == maxExp)
        {
            curExp = 1;
            maxExp = 1;
        }

        // Integer math multiplies before dividing, so 50 of 100 gives 121; a value above the
        // maximum is capped to full width below, though the label still shows the raw numbers.
        Sprite_Exp.width = Max_Exp_Length * curExp / maxExp;

        if (curExp > maxExp)
        {
            Sprite_Exp.width = Max_Exp_Length;
        }

        Label_Exp.text = string.Format("{0}{1}{2}", curExp.ToString(), "/", maxExp.ToString());
    }

    public void SetHeroLv(int lv)
    {
        LvLabel.text = string.Format(UI_Manager.getInstance().Get_String(StringReader_Type_Enum.UserInterface, 3715), lv);
    }

    public void SetHeroLvMax(bool isMax)
    {
        Label_Exp.gameObject.SetActive(!isMax);
        Sprite_Max.gameObject.SetActive(isMax);
    }

    public GameObject GetHeroHead_Obj()
    {
        return HeroHeadBtn.gameObject;
    }

    public UISprite GetHeroExp_Spr()
    {
        return BackGround_Exp;
    }

    public void SetHeroNewStatus(bool isShow)
    {
        GameObject_New.SetActive(isShow);
    }

    public void SetHeroListTips(bool isShow)
    {
        GameObject_Tips.SetActive(isShow);
    }

	public void SetDraggingCallBack(Action action){
		this.draggingCallback = action;
	}

	/// <summary>
	/// Does nothing when no callback has been set.
	/// </summary>
	private void OnDragStart(){
		if(null != this.draggingCallback){
			this.draggingCallback();
		}
	}
}
