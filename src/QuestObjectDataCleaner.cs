/*
 * Zeroes the progress counter inside a quest objective's data, choosing the body field from the
 * objective type stored in data.type. Most types reset one count, times or amount field; some
 * break without changing anything, and a type with no case also leaves the data untouched.
 */
using inch.dramevo;

public static class QuestObjectDataCleaner
{
	public static void Clean(QuestObjectData data)
	{
        if (data == null)
            return;
        
		// Only the body member matching this type is written; every other member of body keeps its
		// value.
		QuestObjectType type = (QuestObjectType)data.type.GetValue();
		switch (type)
		{
		case QuestObjectType.QOT_KILLUNIT:
			// The kill count restarts at zero, the same pattern each resetting case below follows
			// with its own field.
			data.body.killUnit.count.SetValue(0u);
			break;
		// Building-upgrade objectives keep their data as is; the other empty cases behave the same
		// way.
		case QuestObjectType.QOT_UPGRADEBUILDING:
			break;
		case QuestObjectType.QOT_INSTANCEPASS:
			data.body.instancePass.passTimes.SetValue(0u);
			break;
		case QuestObjectType.QOT_UNITLVUP:
			break;
		// The value reset here is the current maximum population, not a count of actions.
		case QuestObjectType.QOT_MAXPOPULATION:
			data.body.maxPopulation.curMaxPopulation.SetValue(0u);
			break;
		case QuestObjectType.QOT_CURPOPULATION:
			break;
		case QuestObjectType.QOT_HEROENHANCE:
			data.body.heroEnhance.times.SetValue(0u);
			break;
		case QuestObjectType.QOT_PVPCAMPAIGN_WITH_RESULT:
			data.body.pvpCampaignResult.times.SetValue(0u);
			break;
		case QuestObjectType.QOT_PRODUCEEQUIP:
			break;
		case QuestObjectType.QOT_HEROLVUP:
			break;
		case QuestObjectType.QOT_GETHERO:
			break;
		case QuestObjectType.QOT_PRODUCEHERO:
			data.body.produceHero.num.SetValue(0u);
			break;
		case QuestObjectType.QOT_BLACKMARKETDEAL:
			data.body.blackMarketDeal.dealTimes.SetValue(0u);
			break;
		case QuestObjectType.QOT_PLACEDEFENDARMY:
			// For army placement the placed population is zeroed rather than a times counter.
			data.body.placeDefendArmy.placePopulation.SetValue(0u);
			break;
		case QuestObjectType.QOT_PVPSNATCHRES:
			data.body.pvpSnatchRes.curSnatchNum.SetValue(0u);
			break;
		case QuestObjectType.QOT_GETSCORE:
			data.body.getScore.curScoreNum.SetValue(0u);
			break;
		case QuestObjectType.QOT_UNITNUM:
			data.body.unitNum.unitNum.SetValue(0u);
			break;
		case QuestObjectType.QOT_BUILDINGNUM:
			data.body.buildingNum.buildingNum.SetValue(0u);
			break;
		case QuestObjectType.QOT_WORKERNUM:
			break;
		case QuestObjectType.QOT_PVPCAMPAIGN_TIMES:
			data.body.pvpCampaignTimes.times.SetValue(0u);
			break;
		case QuestObjectType.QOT_PVPCAMPAIGN_SCORE:
			// The score variant zeroes a field named times, not a score field.
			data.body.pvpCampaignScore.times.SetValue(0u);
			break;
		case QuestObjectType.QOT_PVPCAMPAIGN_WITH_HERO:
			data.body.pvpCampaignWithHero.heroNum.SetValue(0u);
			break;
		case QuestObjectType.QOT_PVPCAMPAIGN_WITH_ENVOLVE_HERO:
			data.body.pvpCampaignWithEnvolveHero.heroNum.SetValue(0u);
			break;
		case QuestObjectType.QOT_PVPCAMPAIGN_WITH_POPULATION:
			data.body.pvpCampaignWithPopulation.population.SetValue(0u);
			break;
		case QuestObjectType.QOT_PVPCAMPAIGN_WITH_VENDETTA:
			data.body.pvpCampaignWithVendetta.campaignScore.SetValue(0u);
			break;
		case QuestObjectType.QOT_EQUIP_HERO:
			data.body.equipHero.equipNum.SetValue(0u);
			break;
		case QuestObjectType.QOT_RES_STORAGE:
			break;
		case QuestObjectType.QOT_RES_CONSUME:
			data.body.resConsume.resNum.SetValue(0u);
			break;
		case QuestObjectType.QOT_DEFEND_SUCCESS:
			data.body.defendSuccess.times.SetValue(0u);
			break;
		case QuestObjectType.QOT_KILL_HERO:
			data.body.killHero.num.SetValue(0u);
			break;
		case QuestObjectType.QOT_DESTROY_TOWER:
			data.body.destroyTower.num.SetValue(0u);
			break;
		case QuestObjectType.QOT_DESTROY_TRAP:
			data.body.destroyTrap.num.SetValue(0u);
			break;
		case QuestObjectType.QOT_UPGRADE_TOWER:
			break;
		case QuestObjectType.QOT_UPGRADE_TRAP:
			break;
		case QuestObjectType.QOT_ADD_GIFT_PT:
			data.body.addGiftPt.count.SetValue(0);
			break;
		case QuestObjectType.QOT_COLONIZE:
			data.body.colonize.count.SetValue(0);
			break;
		case QuestObjectType.QOT_OVERTHROW_COLONIZE:
			data.body.overthrowColonize.count.SetValue(0);
			break;
		case QuestObjectType.QOT_BLACKMARKET_REFRESH:
			data.body.blackMarketRefresh.count.SetValue(0);
			break;
		case QuestObjectType.QOT_GAMBLING:
			data.body.gambling.count.SetValue(0);
			break;
		case QuestObjectType.QOT_RESET_PASSIVESKILL:
			data.body.resetPassiveSkill.count.SetValue(0);
			break;
		case QuestObjectType.QOT_EVOLUTION_HERO:
			data.body.evolutionHero.count.SetValue(0);
			break;
		case QuestObjectType.QOT_FINISHSTARNUM:
			break;
		case QuestObjectType.QOT_RECEIVEACHIEVEMENT:
			data.body.receiveAchievement.num.SetValue(0);
			break;
		case QuestObjectType.QOT_LOGINCOUNTS:
			data.body.loginCount.count.SetValue(0);
			break;
		case QuestObjectType.QOT_DIAMONDCASH:
			data.body.diamondCash.num.SetValue(0u);
			break;
		case QuestObjectType.QOT_HARDINSTANCEPASS:
			data.body.hardInstancePass.passTimes.SetValue(0);
			break;
		case QuestObjectType.QOT_CHARGE:
			data.body.charge.num.SetValue(0u);
			break;
		case QuestObjectType.QOT_MODIFY_NICKNAME:
			break;
		// QOT_LOGIN resets the same loginCount member as QOT_LOGINCOUNTS, so both types clear one
		// counter.
		case QuestObjectType.QOT_LOGIN:
			data.body.loginCount.count.SetValue(0);
			break;
		case QuestObjectType.QOT_SALE:
			data.body.sale.count.SetValue(0);
			break;
		case QuestObjectType.QOT_SIGNIN:
			data.body.signIn.times.SetValue(0u);
			break;
		case QuestObjectType.QOT_JOINCONFRATERNITY:
			break;
		case QuestObjectType.QOT_CONTRIBUTEARMY:
			data.body.contributeArmy.count.SetValue(0);
			break;
		case QuestObjectType.QOT_CONFIRMCONTRIBUTEARMY:
			data.body.confirmContributeArmy.population.SetValue(0);
			break;
		// Last handled type; a value matching no case falls out of the switch with data unchanged.
		case QuestObjectType.QOT_FACEBOOK_SHARE:
			data.body.facebookShare.times.SetValue(0u);
			break;
			
        }
	}
}
