/// <summary>
/// The guide a tip of the lost-instance screen leads to (UI_InstanceTipsInfo guideMode), in the
/// order GameWorldmap.GoToInstanceLostGuide handles them; 0 leads nowhere.
/// </summary>
public enum INST_GUIDE_TYPE
{
	IGT_UPGRADECASTLE = 1,
	IGT_ENHANCEUNIT,
	IGT_ENHANCEHERO,
	IGT_UPGRADEHERO,
	IGT_GIFT,
	IGT_EVOLVE,
	IGT_LEADERSHIP,
	IGT_EQUIPMENT,
	IGT_ENHANCEEQUIP,
	IGT_HEROSTARLVUP,
	IGT_EXCLUSIVESKILL,
}
