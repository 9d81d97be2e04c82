/*
 * Feeds the alliance homeland HUD: gold and crystal bars with labels, diamond and contribution
 * counts, alliance icon, level and description, and button wiring. A bar's fill is its x scale,
 * computed by UI_Manager.GetPercent from the current count and the max stored by the matching
 * Set...MaxCount. The max must therefore be set before the current count, or the bar uses the
 * earlier max (0 before any call). Buttons are wired by target object, method name and parameter
 * through UI_Manager.SetButtonFunction.
 */
using UnityEngine;
public class UI_Root_Alliance_Homeland_Update : MonoBehaviour 
{
	public UIButtonMessage_Plus ChatButton;
	public UIButtonMessage_Plus BuildButton;
	public UIButtonMessage_Plus RecruitButton;
	public UIButtonMessage_Plus HeroButton;
	public UIButtonMessage_Plus ReturnButton;
	public UIButtonMessage_Plus AddGemButton;

	/// <summary>
	/// Maxes stored only for the bar ratio; the MAX labels are written at the same time.
	/// </summary>
	private int mGoldMaxCount;
	private int mCrystalMaxCount;

	public Transform	GoldBarTrans;
	public Transform	CrystalBarTrans;
	public UILabel		MaxGoldLabel;
	public UILabel		CurGoldLabel;
	public UILabel		MaxCrystalLabel;
	public UILabel		CurCrystalLabel;
	public UILabel		DiamondLabel;
	public UILabel		ContributeLabel;
	public UISprite		AllianceIcon;
	public UILabel		AllianceDesc;
	public UILabel		AllianceLv;

	public void SetGoldMaxCount(int maxCount)
	{
		MaxGoldLabel.text	= "MAX:" + maxCount.ToString();
		mGoldMaxCount		= maxCount;
	}

	public void SetCurGoldCount(int count)
	{
		// Only x is scaled, so the bar fills horizontally.
		GoldBarTrans.localScale = new Vector3(UI_Manager.GetPercent(count, mGoldMaxCount), 1f, 1f);
		
		CurGoldLabel.text		= count.ToString();
	}

	public void SetCrystalMaxCount(int maxCount)
	{
		MaxCrystalLabel.text	= "MAX:" + maxCount.ToString();
		mCrystalMaxCount		= maxCount;
	}

	public void SetCurCrystalCount(int count)
	{
		CrystalBarTrans.localScale	= new Vector3(UI_Manager.GetPercent(count, mCrystalMaxCount), 1f, 1f);
		
		CurCrystalLabel.text		= count.ToString();
	}

	public void SetDiamondCount(int count)
	{
		DiamondLabel.text	= count.ToString();
	}
	
	public void SetContributionCount(int count)
	{
		ContributeLabel.text		= count.ToString();
	}
	
	public void SetAllianceInfo(int iconId, int lv, string desc)
	{
		AllianceIcon.spriteName	= UI_Manager.getInstance().Get_SpriteName(UI_Type_UIReader.Icon, iconId);
		// Example: level 3 shows "Lv.3".
		AllianceLv.text = "Lv." + lv;
		AllianceDesc.text = desc;
	}
	
	/// <summary>
	/// funcPara is an object, so any value can be passed to the callback.
	/// </summary>
	public void SetChatButton(GameObject funcTarget, string funcName, object funcPara)
	{
		UI_Manager.SetButtonFunction(ChatButton, funcTarget, funcName, funcPara);
	}

	public void SetBuildButton(GameObject funcTarget, string funcName, object funcPara)
	{
		UI_Manager.SetButtonFunction(BuildButton, funcTarget, funcName, funcPara);
	}
	
	public void SetRecruitButton(GameObject funcTarget, string funcName, object funcPara)
	{
		UI_Manager.SetButtonFunction(RecruitButton, funcTarget, funcName, funcPara);
	}
	
	public void SetHeroButton(GameObject funcTarget, string funcName, object funcPara)
	{
		UI_Manager.SetButtonFunction(HeroButton, funcTarget, funcName, funcPara);
	}
	
	public void SetReturnButton(GameObject funcTarget, string funcName, object funcPara)
	{
		UI_Manager.SetButtonFunction(ReturnButton, funcTarget, funcName, funcPara);
	}
	
	public void SetAddGemButton(GameObject funcTarget, string funcName, object funcPara)
	{
		UI_Manager.SetButtonFunction(AddGemButton, funcTarget, funcName, funcPara);
	}
    public void SetAddGemEnable(bool enable)
    {
        // Only toggles the button's visibility; its wiring is kept.
        AddGemButton.gameObject.SetActive(enable);
    }
}
