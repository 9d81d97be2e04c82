/*
 * Drives one hero portrait tile in the lineup picker, where callers push level, stars, icon,
 * quality rim, selection, checkbox and touch handlers into the NGUI widgets set in the inspector.
 * Awake must run before SetStarCount, because it replaces the default star width with the star
 * sprite's atlas width. SetForkActive records death in IsHeroDead, and SetSkillCD reads that flag,
 * so a dead hero's cooldown overlay stays hidden on later updates.
 */
using UnityEngine;
using inch.dramevo;


public class UI_ChooseLineup_Hero_Sub : UI_Base_Data {
    public GameObject GameObject_Self;
    public UILabel Label_Level;
    public UISprite Sprite_Hero;
    public UISprite Sprite_Rim;
    public GameObject Sprite_Selected;
    public UIButtonMessage_Plus Button_Self;
    public UISprite Sprite_Fork;
	public UISprite Sprite_Skill_CD;
    public UIEventListener TouchEvent;
	public UISprite Sprite_CheckBox;
	public UICheckbox_Plus CheckBox;

	public UITween_Alpha Alpha_Skill_Ready;
	public UISprite Sprite_Star;


    /// <summary>
    /// The dead tint is shared by every tile and zeroes the red channel of hero and rim, while
    /// ndeadColor is white and leaves the sprites at their atlas colors.
    /// </summary>
    static Color deadColor = new Color(0, 1, 1);
    static Color ndeadColor = new Color(1, 1, 1);
	bool IsHeroDead;
	int Max_Star_Count = 6;
	int Sprite_Star_Width = 16;



	// Use this for initialization
	void Awake () {
		// A single star sprite is widened rather than repeated, so one star's width comes from the
		// atlas; with an atlas width of 16, three stars give a width of 48 in SetStarCount.
		UISpriteData atlasSprite = Sprite_Star.atlas.GetSprite(Sprite_Star.spriteName);
		Sprite_Star_Width = atlasSprite.width;
	}



    public void SetLevel(int Level) {
        Label_Level.text = Level.ToString();
    }
	
	public void SetStarCount(int StarCount) {
       Sprite_Star.width = Sprite_Star_Width * StarCount ;
    }


    public void SetIcon(int heroId) {
        Sprite_Hero.spriteName = UI_Manager.getInstance().Get_UnitInfo_HeadIcon_SpriteName(UI_Type_UnitIconType.Copy,heroId);
    }


    public void SetHeroQuality(ItemQualityEnum Quality) {
        Sprite_Rim.spriteName = UI_Manager.getInstance().GetHeroHeadBackByQuality(Quality);
    }



    public void SetIsSelected(bool isSelected) {
        Sprite_Selected.SetActive(isSelected);
    }


    public void SetButton_Self(GameObject funTarget, string funName, object funPara) {
        UI_Manager.SetButtonFunction(Button_Self, funTarget, funName, funPara);
    }


/// <summary>
/// 死亡 与 异常状态
/// </summary>
/// <param name="isDead"></param>
    public void SetForkActive(bool isDead)
    {
      
		Sprite_Skill_CD.gameObject.SetActive(!isDead);
		Sprite_Fork.gameObject.SetActive(isDead);
        Sprite_Hero.color = isDead ? deadColor : ndeadColor;
        Sprite_Rim.color = isDead ? deadColor : ndeadColor;
        // The flag is stored so that SetSkillCD keeps the cooldown overlay off while the hero is
        // dead instead of redrawing it.
        IsHeroDead = isDead;
		ShowSkillReady(!isDead);
    }


	public void SetSkillCD(float CD) {
		if(IsHeroDead) { 
			Sprite_Skill_CD.gameObject.SetActive(false);
			return;
		}

		if(CD >= 0 && CD <100) {
			Sprite_Skill_CD.gameObject.SetActive(true);
			// For example, CD 25 gives fillAmount 0.75 and CD 0 gives a full fill, while a
			// negative CD or one of 100 or more falls to the else branch and hides the overlay.
			Sprite_Skill_CD.fillAmount = 1 - CD / 100;
		} else {
			Sprite_Skill_CD.fillAmount = 0 ;
			Sprite_Skill_CD.gameObject.SetActive(false);
		}
	}

	public void SetSkillCDActive(bool isShow){
		Sprite_Skill_CD.gameObject.SetActive(isShow);
	}

    public void SetExtra(UIEventListener.BoolDelegate pressHandler, UIEventListener.VectorDelegate dragHandler, UIEventListener.VoidDelegate clickHandler)
    {
        TouchEvent.onPress = pressHandler;
        TouchEvent.onDrag = dragHandler;
        TouchEvent.onClick = clickHandler;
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

	public void ShowSkillReady(bool isShow) {
		Alpha_Skill_Ready.gameObject.SetActive(isShow);

	}








}
