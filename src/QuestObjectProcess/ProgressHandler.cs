/*
 * Turns a quest's goal data and progress data into a current/goal pair for display, either as a
 * whole-number percentage or as "current/goal" text. Both public methods read the goal type from
 * qcObject.goals and call GetQuestProgressParam. That method switches on the type, picks the
 * matching sub-record from goals.body and progress.body, and for a few types replaces the stored
 * count with live values from GameManager.UserInfoMgr or AchievementController. A pair of -1
 * values marks a quest whose progress cannot be shown, and the callers map it to 0 percent or an
 * empty string. The handler keeps no per-quest state and is reached through one lazily created
 * instance.
 */
using UnityEngine;
using System.Collections.Generic;
using inch.dramevo;
using QuestObjectProcess;

namespace QuestObjectProcess
{
    public class ProgressHandler
    {
        /// <summary>
        /// This is the sentinel placed in both fields when a quest's progress cannot be shown; the
        /// public methods test either field against it.
        /// </summary>
        const int mWrongProgress = -1;
        /// <summary>
        /// The private constructor makes GetInstance the only way to obtain an instance.
        /// </summary>
        private ProgressHandler()
        { }

        static private ProgressHandler smInstance = null;

        /// <summary>
        /// GetInstance creates the instance on the first call and returns the same object
        /// afterwards; the object holds no per-quest data, so sharing it carries nothing between
        /// quests.
        /// </summary>
        static public ProgressHandler GetInstance()
        {
            if (smInstance == null)
                smInstance = new ProgressHandler();
            return smInstance;
        }

        /// <summary>
        /// The percentage is computed in float and truncated toward zero by the int cast. For
        /// example, 2 of 3 gives 66.67, which is returned as 66, and 5 of 4 gives 125, because
        /// nothing limits the result to 100.
        /// </summary>
        public int GetProcess(QuestClientObject qcObject)
        {
            int goalType = (int)qcObject.goals.type.GetValue();
            QuestProgressParam param = GetQuestProgressParam(qcObject,(QuestObjectType)goalType);

            int current = param.current;
            int goal = param.goal;
            // Either field equal to -1 maps to 0 percent, so the sentinel never reaches the
            // division.
            if (current == mWrongProgress || goal == mWrongProgress)
                return 0;

            return (int)(((float)(current) / (float)(goal)) * 100);
        }

        /// <summary>
        /// This performs the same lookup as GetProcess but formats the raw numbers, so current 3
        /// and goal 10 give "3/10".
        /// </summary>
        public string GetProcessText(QuestClientObject qcObject)
        {
            int goalType = (int)qcObject.goals.type.GetValue();
            QuestProgressParam param = GetQuestProgressParam(qcObject, (QuestObjectType)goalType);
            
            // The sentinel pair yields an empty string, so the display shows nothing instead of
            // "-1/-1".
            if (param.current== mWrongProgress || param.goal == mWrongProgress)
                return string.Empty;

            return string.Format("{0}/{1}", param.current, param.goal);
        }

        //回传当前进度(current)&对应需求目标(goal)
        struct QuestProgressParam
        {
            /// <summary>
            /// Both fields are int so that -1 can mark the unknown case; the switch gathers uint
            /// values and converts them at the end.
            /// </summary>
            public int current;
            public int goal;
        }

        /// <summary>
        /// Most cases follow one pattern. A missing goal sub-record returns the -1 pair, a missing
        /// progress sub-record counts as 0 progress, and otherwise the progress and goal counters
        /// are read from matching fields. A few cases take progress from live client state instead,
        /// some fix the result at 0/1, and one group reports the -1 pair outright.
        /// </summary>
        private QuestProgressParam GetQuestProgressParam(QuestClientObject qcObject,QuestObjectType type)
        {
            // Most cases dereference progress.body and goals.body directly, so qcObject and both
            // of these objects must be non-null on entry.
            QuestObjectData pData = qcObject.progress;
            QuestObjectParam goals = qcObject.goals;

            QuestProgressParam param = new QuestProgressParam();
            // A fresh -1/-1 pair is built on each call, and any case whose goal sub-record is
            // missing returns it early.
            QuestProgressParam wrongParam = new QuestProgressParam();
            wrongParam.current = mWrongProgress;
            wrongParam.goal = mWrongProgress;

            // The counters stay uint while a case runs; a type that falls to default leaves both
            // at 0, so such a quest comes back as 0/0 rather than as the -1 pair.
            uint progress = 0;
            uint goal = 0;

            switch (type)
            {
                // A missing kill record means nothing has been killed yet, so progress starts at 0
                // against the goal's unitNum.
                case QuestObjectType.QOT_KILLUNIT:
                    {
                        if (goals.body.killUnit == null)
                            return wrongParam;

                        if (pData.body.killUnit == null)
                            progress = 0;
                        else
                            progress = pData.body.killUnit.count.GetValue();

                        goal = goals.body.killUnit.unitNum.GetValue();
                    }
                    break;

                case QuestObjectType.QOT_UPGRADEBUILDING:
                    {
                        if (goals.body.upgradeBuilding == null)
                            return wrongParam;

                        goal = goals.body.upgradeBuilding.buildingLv.GetValue();
                        ushort bdType = goals.body.upgradeBuilding.buildingType.GetValue();
                        // Progress here is not a stored counter but the highest level the player
                        // currently has for the building type named in the goal, read from
                        // UserInfoMgr.
                        progress = (uint)GameManager.UserInfoMgr.GetBuildingTypeMaxLevel((BuildingDetailType_Enum)bdType);
                        // Reduced to done or not done: the result is 1/1 when the highest
                        // level reaches or passes the goal level, and 0/1 otherwise.
                        progress = progress >= goal ? 1u : 0u;
                        goal = 1;
                    }
                    break;

                // Instance passes read passTimes on both sides, from the progress record and from
                // the goal record.
                case QuestObjectType.QOT_INSTANCEPASS:
                    {
                        if (goals.body.instancePass == null)
                            return wrongParam;

                        if (pData.body.instancePass == null)
                            progress = 0;
                        else
                            progress = pData.body.instancePass.passTimes.GetValue();

                        goal = goals.body.instancePass.passTimes.GetValue();
                    }
                    break;

                // The population cap comes from the stored progress record, not from live city
                // data, unlike the current-population case below.
                case QuestObjectType.QOT_MAXPOPULATION:
                    {
                        if (goals.body.maxPopulation == null)
                            return wrongParam;

                        if (pData.body.maxPopulation == null)
                            progress = 0;
                        else
                            progress = pData.body.maxPopulation.curMaxPopulation.GetValue();

                        goal = goals.body.maxPopulation.curMaxPopulation.GetValue();
                    }
                    break;

                case QuestObjectType.QOT_CURPOPULATION:
                    {
                        if (goals.body.curPopulation == null)
                            return wrongParam;

                        // The progress record only decides whether to look: when it exists, the
                        // value shown is the live CurrentPopulation from UserInfoMgr, and when it
                        // is absent, progress stays 0 whatever the current population is.
                        if (pData.body.curPopulation == null)
                            progress = 0;
                        else
                            progress = (uint)GameManager.UserInfoMgr.CurrentPopulation;

                        goal = goals.body.curPopulation.curPopulation.GetValue();
                    }
                    break;

                case QuestObjectType.QOT_HEROENHANCE:
                    {
                        if (goals.body.heroEnhance == null)
                            return wrongParam;

                        if (pData.body.heroEnhance == null)
                            progress = 0;
                        else
                            progress = pData.body.heroEnhance.times.GetValue();

                        goal = goals.body.heroEnhance.times.GetValue();
                    }
                    break;

                case QuestObjectType.QOT_PVPCAMPAIGN_WITH_RESULT:
                    {
                        if (goals.body.pvpCampaignResult == null)
                            return wrongParam;

                        if (pData.body.pvpCampaignResult == null)
                            progress = 0;
                        else
                            progress = pData.body.pvpCampaignResult.times.GetValue();

                        goal = goals.body.pvpCampaignResult.times.GetValue();
                    }
                    break;

                case QuestObjectType.QOT_PRODUCEEQUIP:
                    {
                        if (goals.body.produceEquip == null)
                            return wrongParam;

                        if (pData.body.produceEquip == null)
                            progress = 0;
                        else
                            progress = pData.body.produceEquip.times.GetValue();

                        goal = goals.body.produceEquip.times.GetValue();
                    }
                    break;

                case QuestObjectType.QOT_PRODUCEHERO:
                    {
                        if (goals.body.produceHero == null)
                            return wrongParam;

                        // As with current population, the record only decides whether to look: if
                        // it is present, progress is the player's total hero count from
                        // getHeroCount(), compared with the goal's num.
                        if (pData.body.produceHero == null)
                            progress = 0;
                        else
                            progress = (uint)GameManager.UserInfoMgr.getHeroCount();

                        goal = goals.body.produceHero.num.GetValue();
                    }
                    break;

                case QuestObjectType.QOT_BLACKMARKETDEAL:
                    {
                        if (goals.body.blackMarketDeal == null)
                            return wrongParam;

                        if (pData.body.blackMarketDeal == null)
                            progress = 0;
                        else
                            progress = pData.body.blackMarketDeal.dealTimes.GetValue();

                        goal = goals.body.blackMarketDeal.dealTimes.GetValue();
                    }
                    break;

                case QuestObjectType.QOT_PLACEDEFENDARMY:
                    {
                        if (goals.body.placeDefendArmy == null)
                            return wrongParam;

                        if (pData.body.placeDefendArmy == null)
                            progress = 0;
                        else
                            progress = pData.body.placeDefendArmy.placePopulation.GetValue();

                        goal = goals.body.placeDefendArmy.placePopulation.GetValue();
                    }
                    break;

                // Here progress and goal use different field names, curSnatchNum against num,
                // unlike most cases where both sides share one name.
                case QuestObjectType.QOT_PVPSNATCHRES:
                    {
                        if (goals.body.pvpSnatchRes == null)
                            return wrongParam;

                        if (pData.body.pvpSnatchRes == null)
                            progress = 0;
                        else
                            progress = pData.body.pvpSnatchRes.curSnatchNum.GetValue();

                        goal = goals.body.pvpSnatchRes.num.GetValue();
                    }
                    break;

                // Score follows the same split as resource snatching: the progress counter is
                // curScoreNum and the goal counter is num.
                case QuestObjectType.QOT_GETSCORE:
                    {
                        if (goals.body.getScore == null)
                            return wrongParam;

                        if (pData.body.getScore == null)
                            progress = 0;
                        else
                            progress = pData.body.getScore.curScoreNum.GetValue();

                        goal = goals.body.getScore.num.GetValue();
                    }
                    break;

                case QuestObjectType.QOT_UNITNUM:
                    {
                        if (goals.body.unitNum == null)
                            return wrongParam;

                        if (pData.body.unitNum == null)
                            progress = 0;
                        else
                            progress = pData.body.unitNum.unitNum.GetValue();

                        goal = goals.body.unitNum.unitNum.GetValue();
                    }
                    break;

                case QuestObjectType.QOT_BUILDINGNUM:
                    {
                        if (goals.body.buildingNum == null)
                            return wrongParam;

                        if (pData.body.buildingNum == null)
                            progress = 0;
                        else
                            progress = pData.body.buildingNum.buildingNum.GetValue();

                        goal = goals.body.buildingNum.buildingNum.GetValue();
                    }
                    break;

                // Worker count reads num from the progress record but workerNum from the goal
                // record.
                case QuestObjectType.QOT_WORKERNUM:
                    {
                        if (goals.body.workerNum == null)
                            return wrongParam;

                        if (pData.body.workerNum == null)
                            progress = 0;
                        else
                            progress = pData.body.workerNum.num.GetValue();

                        goal = goals.body.workerNum.workerNum.GetValue();
                    }
                    break;

                case QuestObjectType.QOT_PVPCAMPAIGN_WITH_HERO:
                    {
                        if (goals.body.pvpCampaignWithHero == null)
                            return wrongParam;

                        if (pData.body.pvpCampaignWithHero == null)
                            progress = 0;
                        else
                            progress = pData.body.pvpCampaignWithHero.heroNum.GetValue();

                        goal = goals.body.pvpCampaignWithHero.heroNum.GetValue();
                    }
                    break;

                // Each PvP campaign variant reads its own sub-record, so a goal of one variant
                // never takes progress from another variant's record.
                case QuestObjectType.QOT_PVPCAMPAIGN_TIMES:
                    {
                        if (goals.body.pvpCampaignTimes == null)
                            return wrongParam;

                        if (pData.body.pvpCampaignTimes == null)
                            progress = 0;
                        else
                            progress = pData.body.pvpCampaignTimes.times.GetValue();

                        goal = goals.body.pvpCampaignTimes.times.GetValue();
                    }
                    break;

                case QuestObjectType.QOT_PVPCAMPAIGN_SCORE:
                    {
                        if (goals.body.pvpCampaignScore == null)
                            return wrongParam;

                        if (pData.body.pvpCampaignScore == null)
                            progress = 0;
                        else
                            progress = pData.body.pvpCampaignScore.times.GetValue();

                        goal = goals.body.pvpCampaignScore.times.GetValue();
                    }
                    break;

                case QuestObjectType.QOT_PVPCAMPAIGN_WITH_ENVOLVE_HERO:
                    {
                        if (goals.body.pvpCampaignWithEnvolveHero == null)
                            return wrongParam;

                        if (pData.body.pvpCampaignWithEnvolveHero == null)
                            progress = 0;
                        else
                            progress = pData.body.pvpCampaignWithEnvolveHero.heroNum.GetValue();

                        goal = goals.body.pvpCampaignWithEnvolveHero.heroNum.GetValue();
                    }
                    break;

                case QuestObjectType.QOT_PVPCAMPAIGN_WITH_POPULATION:
                    {
                        if (goals.body.pvpCampaignWithPopulation == null)
                            return wrongParam;

                        if (pData.body.pvpCampaignWithPopulation == null)
                            progress = 0;
                        else
                            progress = pData.body.pvpCampaignWithPopulation.population.GetValue();

                        goal = goals.body.pvpCampaignWithPopulation.population.GetValue();
                    }
                    break;

                case QuestObjectType.QOT_PVPCAMPAIGN_WITH_VENDETTA:
                    {
                        if (goals.body.pvpCampaignWithVendetta == null)
                            return wrongParam;

                        if (pData.body.pvpCampaignWithVendetta == null)
                            progress = 0;
                        else
                            progress = pData.body.pvpCampaignWithVendetta.times.GetValue();

                        goal = goals.body.pvpCampaignWithVendetta.times.GetValue();
                    }
                    break;

                case QuestObjectType.QOT_EQUIP_HERO:
                    {
                        if (goals.body.equipHero == null)
                            return wrongParam;

                        if (pData.body.equipHero == null)
                            progress = 0;
                        else
                            progress = pData.body.equipHero.equipNum.GetValue();

                        goal = goals.body.equipHero.equipNum.GetValue();
                    }
                    break;

                // Progress is the amount of one resource now held in the castle, chosen by the
                // goal's resType: 1 reads nowRes1, 2 reads nowRes2, and any other value leaves
                // progress at 0. This case never reads the progress record, so the value follows
                // the current stock and falls when resources are spent.
                case QuestObjectType.QOT_RES_STORAGE:
                    {
                        if (goals.body.resStorage == null)
                            return wrongParam;
                        
                        uint _resType = qcObject.goals.body.resStorage.resType.GetValue();
                        progress = 0;
                        if(_resType == 1)
                        {
                            progress = (uint)GameManager.UserInfoMgr.GetCastleData(CastleData.nowRes1);
                        }
                        else if(_resType == 2)
                        {
                            progress = (uint)GameManager.UserInfoMgr.GetCastleData(CastleData.nowRes2);
                        }
                        goal = goals.body.resStorage.resNum.GetValue();
                    }
                    break;

                case QuestObjectType.QOT_RES_CONSUME:
                    {
                        if (goals.body.resConsume == null)
                            return wrongParam;

                        if (pData.body.resConsume == null)
                            progress = 0;
                        else
                            progress = pData.body.resConsume.resNum.GetValue();

                        goal = goals.body.resConsume.resNum.GetValue();
                    }
                    break;
                case QuestObjectType.QOT_DEFEND_SUCCESS:
                    {
                        if (goals.body.defendSuccess == null)
                            return wrongParam;

                        if (pData.body.defendSuccess == null)
                            progress = 0;
                        else
                            progress = pData.body.defendSuccess.times.GetValue();

                        goal = goals.body.defendSuccess.times.GetValue();
                    }
                    break;
                case QuestObjectType.QOT_KILL_HERO:
                    {
                        if (goals.body.killHero == null)
                            return wrongParam;

                        if (pData.body.killHero == null)
                            progress = 0;
                        else
                            progress = pData.body.killHero.num.GetValue();

                        goal = goals.body.killHero.num.GetValue();

                    }
                    break;

                case QuestObjectType.QOT_DESTROY_TOWER:
                    {
                        if (goals.body.destroyTower == null)
                            return wrongParam;

                        if (pData.body.destroyTower == null)
                            progress = 0;
                        else
                            progress = pData.body.destroyTower.num.GetValue();

                        goal = goals.body.destroyTower.num.GetValue();
                    }
                    break;

                case QuestObjectType.QOT_DESTROY_TRAP:
                    {
                        if (goals.body.destroyTrap == null)
                            return wrongParam;

                        if (pData.body.destroyTrap == null)
                            progress = 0;
                        else
                            progress = pData.body.destroyTrap.num.GetValue();

                        goal = goals.body.destroyTrap.num.GetValue();
                    }
                    break;

                case QuestObjectType.QOT_COLONIZE:
                    {
                        if (goals.body.colonize == null)
                            return wrongParam;

                        if (pData.body.colonize == null)
                            progress = 0;
                        else
                            progress = pData.body.colonize.count.GetValue();

                        goal = goals.body.colonize.count.GetValue();
                    }
                    break;

                case QuestObjectType.QOT_OVERTHROW_COLONIZE:
                    {
                        if (goals.body.overthrowColonize == null)
                            return wrongParam;

                        if (pData.body.overthrowColonize == null)
                            progress = 0;
                        else
                            progress = pData.body.overthrowColonize.count.GetValue();

                        goal = goals.body.overthrowColonize.count.GetValue();
                    }
                    break;

                case QuestObjectType.QOT_BLACKMARKET_REFRESH:
                    {
                        if (goals.body.blackMarketRefresh == null)
                            return wrongParam;

                        if (pData.body.blackMarketRefresh == null)
                            progress = 0;
                        else
                            progress = pData.body.blackMarketRefresh.count.GetValue();

                        goal = goals.body.blackMarketRefresh.count.GetValue();
                    }
                    break;

                case QuestObjectType.QOT_GAMBLING:
                    {
                        if (goals.body.gambling == null)
                            return wrongParam;

                        if (pData.body.gambling == null)
                            progress = 0;
                        else
                            progress = pData.body.gambling.count.GetValue();

                        goal = goals.body.gambling.count.GetValue();
                    }
                    break;

                case QuestObjectType.QOT_RESET_PASSIVESKILL:
                    {
                        if (goals.body.resetPassiveSkill == null)
                            return wrongParam;

                        if (pData.body.resetPassiveSkill == null)
                            progress = 0;
                        else
                            progress = pData.body.resetPassiveSkill.count.GetValue();

                        goal = goals.body.resetPassiveSkill.count.GetValue();
                    }
                    break;

                case QuestObjectType.QOT_EVOLUTION_HERO:
                    {
                        if (goals.body.evolutionHero == null)
                            return wrongParam;

                        if (pData.body.evolutionHero == null)
                            progress = 0;
                        else
                            progress = pData.body.evolutionHero.count.GetValue();

                        goal = goals.body.evolutionHero.count.GetValue();
                    }
                    break;

                // Progress is rebuilt from achievement data instead of the quest record. Each
                // finished achievement adds 3, but only when its starNum is 3 and its diamondCount
                // is nonzero. Then each achievement in the full list with a nonzero reward adds
                // its star number minus 1. For example, two qualifying finished achievements give
                // 6, and one listed achievement at star 2 with a reward adds 1, for a total of 7.
                case QuestObjectType.QOT_FINISHSTARNUM:
                    {
                        if (goals.body.finishStarNum == null)
                            return wrongParam;

                        goal = qcObject.goals.body.finishStarNum.num.GetValue();
                        progress = 0;
                        SortedList<ushort, AchievementClientData> achievmentDataList = AchievementController.GetInstance().GetAchievementList();
                        LinkedList<AchievementController.FinAchievement> mFinAchievementsData = AchievementController.GetInstance().GetFinishedAchievements(false);
                        foreach (AchievementController.FinAchievement finAchievement in mFinAchievementsData)
                        {
                            if (finAchievement.starNum != 3 || finAchievement.diamondCount == 0)
                                continue;
                            progress += 3;
                        }
                        foreach (KeyValuePair<ushort, AchievementClientData> achievementPair in achievmentDataList)
                        {
                            AchievementClientData data = achievementPair.Value;
                            int reward = (int)data.GetReward();
                            if (reward == 0)
                                continue;
                            // A listed achievement with a reward adds 0 at star 1 and 2 at star 3.
                            int curStarNum = data.GetStarNum() - 1;
                            progress += (uint)curStarNum;
                        }
                    }
                    break;

                case QuestObjectType.QOT_RECEIVEACHIEVEMENT:
                    {
                        if (goals.body.receiveAchievement == null)
                            return wrongParam;

                        if (pData.body.receiveAchievement == null)
                            progress = 0;
                        else
                            progress = pData.body.receiveAchievement.num.GetValue();

                        goal = goals.body.receiveAchievement.num.GetValue();
                    }
                    break;

                case QuestObjectType.QOT_LOGINCOUNTS:
                    {
                        if (goals.body.loginCount == null)
                            return wrongParam;

                        if (pData.body.loginCount == null)
                            progress = 0;
                        else
                            progress = pData.body.loginCount.count.GetValue();

                        goal = goals.body.loginCount.count.GetValue();
                    }
                    break;

                case QuestObjectType.QOT_DIAMONDCASH:
                    {
                        if (goals.body.diamondCash == null)
                            return wrongParam;

                        if (pData.body.diamondCash == null)
                            progress = 0;
                        else
                            progress = pData.body.diamondCash.num.GetValue();

                        goal = goals.body.diamondCash.num.GetValue();
                    }
                    break;

                // Hard instance passes have their own sub-record, separate from the normal
                // instancePass counter above.
                case QuestObjectType.QOT_HARDINSTANCEPASS:
                    {
                        if (goals.body.hardInstancePass == null)
                            return wrongParam;

                        if (pData.body.hardInstancePass == null)
                            progress = 0;
                        else
                            progress = pData.body.hardInstancePass.passTimes.GetValue();

                        goal = goals.body.hardInstancePass.passTimes.GetValue();
                    }
                    break;
                case QuestObjectType.QOT_CHARGE:
                    {
                        if (goals.body.charge == null)
                            return wrongParam;

                        if (pData.body.charge == null)
                            progress = 0;
                        else
                            progress = pData.body.charge.num.GetValue();

                        goal = goals.body.charge.num.GetValue();
                    }
                    break;
                case QuestObjectType.QOT_CONTRIBUTEARMY:
                    {
                        if (goals.body.contributeArmy == null)
                            return wrongParam;

                        if (pData.body.contributeArmy == null)
                            progress = 0;
                        else
                            progress = pData.body.contributeArmy.count.GetValue();

                        goal = goals.body.contributeArmy.count.GetValue();
                    }
                    break;
                // Confirmed contributions are measured in population, not in a number of
                // confirmations: both sides read population.
                case QuestObjectType.QOT_CONFIRMCONTRIBUTEARMY:
                    {
                        if (goals.body.confirmContributeArmy == null)
                            return wrongParam;

                        if (pData.body.confirmContributeArmy == null)
                            progress = 0;
                        else
                            progress = pData.body.confirmContributeArmy.population.GetValue();

                        goal = goals.body.confirmContributeArmy.population.GetValue();
                    }
                    break;

                case QuestObjectType.QOT_FACEBOOK_SHARE:
                    {
                        if (goals.body.facebookShare == null)
                            return wrongParam;

                        if (pData.body.facebookShare == null)
                            progress = 0;
                        else
                            progress = pData.body.facebookShare.times.GetValue();

                        goal = goals.body.facebookShare.times.GetValue();
                    }
                    break;

                case QuestObjectType.QOT_UNIT_BATTLE:
                    {
                        if (goals.body.unitBattle == null)
                            return wrongParam;

                        if (pData.body.unitBattle == null)
                            progress = 0;
                        else
                            progress = pData.body.unitBattle.count.GetValue();

                        goal = goals.body.unitBattle.count.GetValue();
                    }
                    break;


                case QuestObjectType.QOT_APPLY_CONFRATERNITY:
                    {
                        if (goals.body.applyConfraternity == null)
                            return wrongParam;

                        if (pData.body.applyConfraternity == null)
                            progress = 0;
                        else
                            progress = pData.body.applyConfraternity.times.GetValue();

                        goal = goals.body.applyConfraternity.times.GetValue();
                    }
                    break;
                case QuestObjectType.QOT_WINE_EXCHANGE:// 宴会兑换任务类型
                    {
                        if (goals.body.wineExchange == null)
                            return wrongParam;
                        if (pData.body.wineExchange == null)
                            progress = 0;
                        else
                            progress = pData.body.wineExchange.times.GetValue();
                        goal = goals.body.wineExchange.times.GetValue();
                    }
                    break;
                // These four unit and exclusive-equipment types only check that the goal record
                // exists and then always report 0/1, so GetProcess gives 0 and the text reads
                // "0/1" whatever the player has done.
                case QuestObjectType.QOT_UNITLVUP:
                    {
                        if (goals.body.unitLvUp == null)
                            return wrongParam;

                        progress = 0;
                        goal = 1;


                    }
                    break;

                // This case gives the same fixed 0/1 result as the unit level-up case.
                case QuestObjectType.QOT_UNIT_SKILL:
                    {
                        if (goals.body.unitSkill == null)
                            return wrongParam;

                        progress = 0;
                        goal = 1;                       

                    }
                    break;
    
                // The exclusive-equipment level case also ignores the progress record and reports
                // 0/1.
                case QuestObjectType.QOT_EXCLUSIVEEQUIP_LEVEL:
                    {
                        if (goals.body.exclusiveEquipLevel == null)
                            return wrongParam;

                        progress = 0;
                        goal = 1;
                    }
                    break;

                // The exclusive-equipment skill case likewise reports 0/1 once its goal record
                // exists.
                case QuestObjectType.QOT_EXCLUSIVEEQUIP_SKILL:
                    {
                        if (goals.body.exclusiveEquipSkill == null)
                            return wrongParam;

                        progress = 0;
                        goal = 1;
                    }
                    break;

                // These types return the -1 pair without reading any data, so their progress is
                // never shown: GetProcess returns 0 and GetProcessText returns an empty string.
                case QuestObjectType.QOT_HEROLVUP:
                case QuestObjectType.QOT_GETHERO:             
                case QuestObjectType.QOT_UPGRADE_TOWER:
                case QuestObjectType.QOT_UPGRADE_TRAP:
                case QuestObjectType.QOT_ADD_GIFT_PT:
                case QuestObjectType.QOT_MODIFY_NICKNAME:
                case QuestObjectType.QOT_LOGIN:
                case QuestObjectType.QOT_SALE:
                case QuestObjectType.QOT_SIGNIN:
                case QuestObjectType.QOT_JOINCONFRATERNITY:
                case QuestObjectType.QOT_HERO_SKILL:
                case QuestObjectType.QOT_BINDING_ACCOUNT:
                case QuestObjectType.QOT_PLACEARENADEFENDARMY:  
                    param.current = mWrongProgress;
                    param.goal = mWrongProgress;
                    return param;

                // Unlisted types keep progress and goal at 0 and reach the conversion below as
                // 0/0.
                default:
                    break;
            }
            // This is a uint to int conversion; in the default unchecked context, a counter above
            // int.MaxValue would come out negative.
            param.current = (int)progress;
            param.goal = (int)goal;

            return param;


        }

        private delegate int GetProgress(QuestClientObject qcObject);
        private delegate string GetProgressText(QuestClientObject qcObject);
    }


}
