/*
 * Shows a hero's advance preview: six stat rows, each with a before bar and an after bar scaled
 * against one shared background width, the equipment, hero and cost needed to advance, the unlock
 * icons, and the advance button. Awake caches the background width, so every bar setter depends on
 * Awake having run first. Each requirement label is coloured red or brown depending on a flag from
 * the caller. SetAdvanceMaxStage switches between the max-stage view and the upgrade view, and
 * ShowHeroEvolutionEfx projects a world anchor to screen space for a 2D effect.
 */
using UnityEngine;

public class UI_Hero_Update_Advance : MonoBehaviour
{
	// 格內資料之間的距數
	const int 		mOffsetValue = 4;

	public Camera Cam;
	public Transform EvolutionTrans;
	
	public UISprite BarBack;
	/// <summary>
	/// Cached once in Awake; every bar width below is computed from this cached value, not from
	/// BarBack's current width.
	/// </summary>
	private int 	mBarBackWidth;

	public UILabel	LabelLv;
	public UISprite	LvBarBefore;
	public UISprite	LvBarAdd;
	
	public UILabel	LabelHp;
	public UISprite HpBarBefore;
	public UISprite HpBarAdd;
	
	public UILabel 	LabelAtk;
	public UISprite AtkBarBefore;
	public UISprite AtkBarAdd;

	public UILabel 	LabelDef;
	public UISprite DefBarBefore;
	public UISprite DefBarAdd;

	public UILabel 	LabelMagic;
	public UISprite MagicBarBefore;
	public UISprite MagicBarAdd;
	
	public UILabel 	LabelResist;
	public UISprite ResistBarBefore;
	public UISprite ResistBarAdd;

	public UISprite UnlockGiftIcon;

	public UISprite UnlockLeaderIcon;

	public UISprite UpgradeNeedEquipIcon;
	public UILabel 	UpgradeNeedEquipName;

	public UISprite UpgradeNeedHeroIcon;
	public UILabel 	UpgradeNeedHeroLv;

	public UIButtonMessage_Plus EquipButton;
	public UIButtonMessage_Plus HeroButton;
	public UIButtonMessage_Plus RuneStoneButton;

	public UIButtonMessage_Plus AdvanceButton;
	public UISprite ButtonBack;
	public UISprite ButtonIcon;
	public UILabel  LabelCost;
	public BoxCollider ButtonCollider;

	public GameObject MaxStage;
	public GameObject UpgradeStage;
	void Awake()
	{
		mBarBackWidth = BarBack.width;
	}

	/// <summary>
	/// When there is no gain, both bars are drawn at the background width minus the offset,
	/// whatever beforeLv is. Otherwise each bar is its value divided by maxLv, times the background
	/// width, truncated. For example, before 20, add 10, max 60 and width 200 give bars of 66 and
	/// 100, so the add bar shows the gain beyond the before bar.
	/// </summary>
	public void SetAdvanceLv(int beforeLv, int addLv, int maxLv)
	{
		if(addLv == 0) {
			LabelLv.text = beforeLv.ToString();
			LvBarBefore.width = (mBarBackWidth - mOffsetValue);
			LvBarAdd.width = (mBarBackWidth - mOffsetValue);
		} else {
			LabelLv.text = beforeLv.ToString() + " +" + addLv.ToString();
			
			float beforepercent = (float)beforeLv / (float)maxLv;
			float addpercent = (float)(addLv + beforeLv) / (float)maxLv;

			LvBarBefore.width = (int)(beforepercent * mBarBackWidth);
			LvBarAdd.width = (int)(addpercent * mBarBackWidth);
		}
	}
	
	/// <summary>
	/// Uses the same bar scheme as SetAdvanceLv, here for HP; the after bar is before plus added,
	/// divided by maxHp.
	/// </summary>
	public void SetAdvanceHp(int beforeHp, int addHp, int maxHp)
	{
		if(addHp == 0) {
			LabelHp.text = beforeHp.ToString();
			HpBarBefore.width = (mBarBackWidth - mOffsetValue);
			HpBarAdd.width = (mBarBackWidth - mOffsetValue);
		} else {
			LabelHp.text = beforeHp.ToString() + " +" + addHp.ToString();
			
			float beforepercent = (float)beforeHp / (float)maxHp;
			float addpercent = (float)(addHp + beforeHp) / (float)maxHp;
			
			HpBarBefore.width = (int)(beforepercent * mBarBackWidth);
			HpBarAdd.width = (int)(addpercent * mBarBackWidth);
		}	
	}
	
	/// <summary>
	/// Same before/after bar scheme, for attack.
	/// </summary>
	public void SetAdvanceAtk(int beforeAtk, int addAtk, int maxAtk)
	{
		if(addAtk == 0) {
			LabelAtk.text = beforeAtk.ToString();
			AtkBarBefore.width = (mBarBackWidth - mOffsetValue);
			AtkBarAdd.width = (mBarBackWidth - mOffsetValue);
		} else {
			LabelAtk.text = beforeAtk.ToString() + " +" + addAtk.ToString();
			
			float beforepercent = (float)beforeAtk / (float)maxAtk;
			float addpercent = (float)(addAtk + beforeAtk) / (float)maxAtk;
			
			AtkBarBefore.width = (int)(beforepercent * mBarBackWidth);
			AtkBarAdd.width = (int)(addpercent * mBarBackWidth);
			
		}	
	}

	/// <summary>
	/// Same before/after bar scheme, for defence.
	/// </summary>
	public void SetAdvanceDef(int beforeDef, int addDef, int maxDef)
	{
		if(addDef == 0) {
			LabelDef.text = beforeDef.ToString();
			DefBarBefore.width = (mBarBackWidth - mOffsetValue);
			DefBarAdd.width = (mBarBackWidth - mOffsetValue);
		} else {
			LabelDef.text = beforeDef.ToString() + " +" + addDef.ToString();
			
			float beforepercent = (float)beforeDef / (float)maxDef;
			float addpercent = (float)(addDef + beforeDef) / (float)maxDef;
			
			DefBarBefore.width = (int)(beforepercent * mBarBackWidth);
			DefBarAdd.width = (int)(addpercent * mBarBackWidth);
			
		}	
	}

	/// <summary>
	/// Same before/after bar scheme, for magic.
	/// </summary>
	public void SetAdvanceMagic(int beforeMagic, int addMagic, int maxMagic)
	{
		if(addMagic == 0) {
			LabelMagic.text = beforeMagic.ToString();
			MagicBarBefore.width = (mBarBackWidth - mOffsetValue);
			MagicBarAdd.width = (mBarBackWidth - mOffsetValue);
		} else {
			LabelMagic.text = beforeMagic.ToString() + " +" + addMagic.ToString();
			
			float beforepercent = (float)beforeMagic / (float)maxMagic;
			float addpercent = (float)(addMagic + beforeMagic) / (float)maxMagic;
			
			MagicBarBefore.width = (int)(beforepercent * mBarBackWidth);
			MagicBarAdd.width = (int)(addpercent * mBarBackWidth);
			
		}	
	}
	
	/// <summary>
	/// Same before/after bar scheme, for resist.
	/// </summary>
	public void SetAdvanceResist(int beforeResist, int addResist, int maxResist)
	{
		if(addResist == 0) {
			LabelResist.text = beforeResist.ToString();
			ResistBarBefore.width = (mBarBackWidth - mOffsetValue);
			ResistBarAdd.width = (mBarBackWidth - mOffsetValue);
		} else {
			LabelResist.text = beforeResist.ToString() + " +" + addResist.ToString();
			
			float beforepercent = (float)beforeResist / (float)maxResist;
			float addpercent = (float)(addResist + beforeResist) / (float)maxResist;
			
			ResistBarBefore.width = (int)(beforepercent * mBarBackWidth);
			ResistBarAdd.width = (int)(addpercent * mBarBackWidth);
			
		}	
	}

	/// <summary>
	/// The two groups are always opposite: true shows MaxStage and hides UpgradeStage.
	/// </summary>
	public void SetAdvanceMaxStage(bool maxStage)
	{
		MaxStage.SetActive(maxStage);
		UpgradeStage.SetActive(!maxStage);
	}

	public void SetUnlockGiftIcon(int iconId)
	{
		// A _Middle suffix is added to the looked-up icon name before it is assigned.
		UnlockGiftIcon.spriteName = UI_Manager.getInstance().Get_SpriteName(UI_Type_UIReader.Icon, iconId) + "_Middle";
	}

	public void SetUnlockLeaderShipIcon(int iconId)
	{
		UnlockLeaderIcon.spriteName = UI_Manager.getInstance().Get_SpriteName(UI_Type_UIReader.Icon, iconId);
	}

	public void SetAdvanceEquipButton (GameObject funcTarget, string funcName, object funcPara)
	{
		UI_Manager.SetButtonFunction(EquipButton, funcTarget, funcName, funcPara);
	}
	
	public void SetAdvanceHeroButton (GameObject funcTarget, string funcName, object funcPara)
	{
		UI_Manager.SetButtonFunction(HeroButton, funcTarget, funcName, funcPara);
	}
	
	public void SetAdvanceRuneStoneButton (GameObject funcTarget, string funcName, object funcPara)
	{
		UI_Manager.SetButtonFunction(RuneStoneButton, funcTarget, funcName, funcPara);
	}

	public void SetAdvanceNeedEquip(int iconId, int nameId, bool nameRed)
	{
		UI_Manager ui = UI_Manager.getInstance();
		UpgradeNeedEquipIcon.spriteName = ui.Get_SpriteName(UI_Type_UIReader.Icon, iconId);
		UpgradeNeedEquipName.text = ui.Get_String(StringReader_Type_Enum.Item_Text, nameId);
		
		if(nameRed) {
			// Red text. Each component is written as a 0–255 value divided by 255 to get Unity's
			// 0–1 range; the else branch uses brown.
			UpgradeNeedEquipName.color = new Color((float)237/255, (float)29/255, (float)6/255);
		} else {
			UpgradeNeedEquipName.color = new Color((float)95/255, (float)52/255, (float)2/255);
		}
	}

	public void SetAdvanceNeedHero(int iconId, int lv, bool LvRed)
	{
		UI_Manager ui = UI_Manager.getInstance();

		// A _Little suffix is added to the head sprite name. The level is inserted into a format
		// string read from the UserInterface string table.
		UpgradeNeedHeroIcon.spriteName = ui.Get_SpriteName(UI_Type_UIReader.Head, iconId) + "_Little";     	 	
		UpgradeNeedHeroLv.text = string.Format(ui.Get_String(StringReader_Type_Enum.UserInterface, 3715), lv); 

		if(LvRed) {
			UpgradeNeedHeroLv.color = new Color((float)237/255, (float)29/255, (float)6/255);
		} else {
			UpgradeNeedHeroLv.color = new Color((float)95/255, (float)52/255, (float)2/255);
		}
	}
	
	public void SetAdvanceNeedCost(int cost, bool costRed)
	{
		// Uses the same red-or-brown colouring as the other requirement labels.
		LabelCost.text = cost.ToString();
		if(costRed) {
        	LabelCost.color = new Color((float)237/255, (float)29/255, (float)6/255);
		} else {
        	LabelCost.color = new Color((float)95/255, (float)52/255, (float)2/255);
		}
	}

    public void SetAdvanceButton(GameObject funcTarget, string funcName, object funcPara)
    {
        UI_Manager.SetButtonFunction(AdvanceButton, funcTarget, funcName, funcPara);
    }

	public void SetAdvanceBtnState(bool enabled)
	{
		// Disabling the collider stops clicks from reaching the button, and the back and icon
		// sprites are tinted to match the state.
		ButtonCollider.enabled = enabled;
		if(enabled) {
			UI_Manager.SetSpriteColorState(ButtonBack, UI_Type_SpriteColorState.Default);

			UI_Manager.SetSpriteColorState(ButtonIcon, UI_Type_SpriteColorState.Default);
		} else {
			UI_Manager.SetSpriteColorState(ButtonBack, UI_Type_SpriteColorState.Disabled);
			UI_Manager.SetSpriteColorState(ButtonIcon, UI_Type_SpriteColorState.Disabled);
		}

	}

    public GameObject GetAdvanceButton_Obj()
    {        
        return AdvanceButton.gameObject;
    }

    public void ShowHeroEvolutionEfx()
    {		
		Vector3 hero_3d_pos	= EvolutionTrans.position;
		// The anchor's world position is projected through Cam into screen pixels and passed to
		// the effect manager.
		Vector3 hero_2d_pos	= Cam.WorldToScreenPoint(hero_3d_pos);
		// Show Evolution 2d Efx
		UIEfxManager.getInstance().ShowHeroEvolutionEfx(hero_2d_pos);
    }
	
}
