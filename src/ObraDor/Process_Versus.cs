/*
 * Handles the PvP and revenge flow. Entering a versus match switches to the attack scene. Three
 * notifications fill the defender's identity, score, resources, technology, heroes, army and lands
 * into the Def and ServerDefence fields of GameManager.UserInfoMgr. The result notification
 * records the outcome and ends the campaign. A revenge acknowledgement starts the revenge battle,
 * and a watch acknowledgement stores the defender's setup and opens the defence scene. The
 * defender-data and result handlers both read MyScore, and the result handler overwrites it, so
 * score differences depend on the order in which messages arrive.
 */
using inch.dramevo;
using ObraDor;
using Message;
using System;

namespace ObraDor
{
    public class Process_P_ZC_EnterVersus_Ack : Process_Base  //进入PVP
    {
        public Process_P_ZC_EnterVersus_Ack()
            : base((ushort)164, false)  //进入PVP (cmd_ZC_EnterVersus_Ack  0xa4)
        {
            new inch.dramevo.P_ZC_EnterVersus_Ack();

        }
        public override void OnProcessSerMsg(ProtocolBase NetMsg)
        {
            P_ZC_EnterVersus_Ack ack = (P_ZC_EnterVersus_Ack)NetMsg;
            if (ack.code == (ushort)Proto_Error_Enum.Error_OK)
            {
                // The battle type is set before ChangeScene, so it is already in place when the
                // scene change starts.
                GameAttack.battleType = BattleType.PvP;
                GameManager.ChangeScene(GameStateEnum.GameState_GameAttack, LoadingUITypeEnum.Black, true);
            }
        }
    }
    public class Process_P_ZC_DefenderData_Ntf : Process_Base  //推送防守方信息
    {
        public Process_P_ZC_DefenderData_Ntf()
            : base((ushort)114, false)  //推送防守方信息 (cmd_ZC_DefenderData_Ntf  0x72)
        {
            new inch.dramevo.P_ZC_DefenderData_Ntf();
        }
        public override void OnProcessSerMsg(ProtocolBase NetMsg)
        {
            P_ZC_DefenderData_Ntf ack = (P_ZC_DefenderData_Ntf)NetMsg;

            DefenderBaseData baseData = ack.baseData;
            DefenderExtraData extraData = ack.extraData;
            
            // flagCampainEnd is cleared here and set to true again by the result handler below.
            GameManager.UserInfoMgr.flagCampainEnd = false;
            GameManager.UserInfoMgr.IsShowDefHomeLand = true;
            GameManager.UserInfoMgr.DefRoleID.SetValue(baseData.defenderRoleID.GetValue());
            GameManager.UserInfoMgr.DefNickName.SetValue(baseData.defenderNickName.GetValue());
            GameManager.UserInfoMgr.DefUserLevel = baseData.defenderLevel.GetValue();
            // The score is cast to int because it is used in integer arithmetic with MyScore.
            GameManager.UserInfoMgr.DefScore = (int)baseData.defenderScore.GetValue(); 
            GameManager.UserInfoMgr.DefCastleDefLevel = baseData.defenderDefLevel.GetValue();
            //根据研究推算出的对方可掠夺的资源数量。
            GameManager.UserInfoMgr.DefSnatchRes1Num = extraData.res1NumForSnatch.GetValue();
            GameManager.UserInfoMgr.DefSnatchRes2Num = extraData.res2NumForSnatch.GetValue();
            GameManager.UserInfoMgr.DefTechnologyInfo = baseData.vecTechnologyInfos;
            GameManager.UserInfoMgr.DefAllianceTechList = baseData.conTecLevel;
            // Both limits are stored relative to the current score: with winScore 1050, loseScore
            // 980 and MyScore 1000, BattleMaxScore is 50 and BattleMinScore is -20. MyScore must
            // already be current when this notification arrives.
            GameManager.UserInfoMgr.BattleMaxScore = (int)extraData.winScore.GetValue() - GameManager.UserInfoMgr.MyScore;
            GameManager.UserInfoMgr.BattleMinScore = (int)extraData.loseScore.GetValue() - GameManager.UserInfoMgr.MyScore;
        }
    }
    public class Process_P_ZC_DefenderDefendData_Ntf : Process_Base  //修改防守信息
    {
        public Process_P_ZC_DefenderDefendData_Ntf()
            : base((ushort)21, false)  //修改防守信息 (cmd_ZC_DefenderDefendData_Ntf  0x15)
        {
            new inch.dramevo.P_ZC_DefenderDefendData_Ntf();
        }
        public override void OnProcessSerMsg(ProtocolBase NetMsg)
        {
            UserInfoManager ctl = GameManager.UserInfoMgr;
            P_ZC_DefenderDefendData_Ntf ack = (P_ZC_DefenderDefendData_Ntf)NetMsg;
            // Each hero info is deep-cloned into the list, so later changes to the message do not
            // reach the stored heroes; an empty vector leaves the list empty.
            ctl.ServerDefenceHeroInfo.Clear();
            if (ack.heroData.vecDefenderHeroInfo.Count > 0)
                ack.heroData.vecDefenderHeroInfo.ForEach(ele =>
                {
                    ctl.ServerDefenceHeroInfo.Add(ele.heroInfo.DeepClone());
                }
                );
            else
                ctl.ServerDefenceHeroInfo.Clear();

            // Only the first entry of units is read. Its defendUnits list is stored by reference
            // and DefLandID is set to 0, while an empty units list clears the army and leaves
            // DefLandID as it was.
            if (ack.defendeData.units.Count == 0)
                ctl.ServerDefenceArmyInfoMainLand.Clear();
            else
            {
                ctl.ServerDefenceArmyInfoMainLand = ack.defendeData.units[0].defendUnits;
                ctl.DefLandID = 0;
            }
        }
    }
    public class Process_P_ZC_DefenderLandData_Ntf : Process_Base//推送防守方城池和外域信息
    {
        public Process_P_ZC_DefenderLandData_Ntf()
            : base((ushort)160, false)  //推送防守方城池和外域信息 (cmd_ZC_DefenderLandData_Ntf  0xa0)
        {
            new inch.dramevo.P_ZC_DefenderLandData_Ntf();
        }
        public override void OnProcessSerMsg(ProtocolBase NetMsg)
        {
            P_ZC_DefenderLandData_Ntf ack = (P_ZC_DefenderLandData_Ntf)NetMsg;
            UserInfoManager ctl = GameManager.UserInfoMgr;

            // Both vectors are stored by reference, replacing whatever earlier defender lands were
            // held.
            ctl.DefBuildingBInfo = ack.vecBuildingInfo;
            ctl.DefLandInfo = ack.vecLandInfo;
        }
    }
    public class Process_P_ZC_StartVersusBattle_Ack : Process_Base
    {
        public Process_P_ZC_StartVersusBattle_Ack()
            : base((ushort)59, false)   //请求开始对战返回  (cmd_ZC_StartVersusBattle_Ack  0x3b)
        {
            new inch.dramevo.P_ZC_StartVersusBattle_Ack();

        }
        public override void OnProcessSerMsg(ProtocolBase NetMsg)
        {
            P_ZC_StartVersusBattle_Ack ack = (P_ZC_StartVersusBattle_Ack)NetMsg;
            if (ack.code == (ushort)Proto_Error_Enum.Error_OK)
            {

            }
        }
    }

    public class Process_P_ZC_VersusResult_Ntf : Process_Base     //推送PVP结果
    {
        public Process_P_ZC_VersusResult_Ntf()
            : base((ushort)22, false)    //推送PVP结果  (cmd_ZC_VersusResult_Ntf  0x16)
        {
            new inch.dramevo.P_ZC_VersusResult_Ntf();
        }
        public override void OnProcessSerMsg(ProtocolBase NetMsg)
        {
            P_ZC_VersusResult_Ntf ack = (P_ZC_VersusResult_Ntf)NetMsg;

            // A win with one of the best grades (0-2) goes on to plunder the defender's homeland.
            if (ack.score.GetValue() <= 2 && ack.result.GetValue() == (System.Int32)BattleResult.BR_WIN)
            {
                GameHomeland.CurrentViewerType = HomelandViewerType.Attacker;
            }

            UserInfoManager user = GameManager.UserInfoMgr;

            user.flagCampainEnd = true;
            // The defence level is reset to 1 once the battle ends, regardless of the result.
            user.DefCastleDefLevel = 1;
            // This must run before MyScore is overwritten below: with curPlayerScore 980 and
            // MyScore 1000 the result is -20.
            user.campainStar = (int)ack.curPlayerScore.GetValue() - GameManager.UserInfoMgr.MyScore;//星星差，可以为负数。
            user.campainScore = ack.score.GetValue();
            user.campainProgressRate = ack.progressRate.GetValue();
            user.campainTime = ack.consumeTime.GetValue();
            user.campainRewordInfoList = ack.vecRewardInfo;
            user.MyScore = (int)ack.curPlayerScore.GetValue();
            // The same reward vector is shared by the user info and the attack controller, not
            // copied.
            GameAttack.gCtl.Campaign_RewardInfo = ack.vecRewardInfo;
            // The campaign is ended last, once every campaign field above has been filled.
            GameAttack.gCtl.EndCampaign(0.3f);
        }
    }


    public class Process_P_ZC_EnterVendetta_Ack : Process_Base  //进入复仇返回
    {
        public Process_P_ZC_EnterVendetta_Ack()
            : base((ushort)237, false)  //进入复仇返回 (cmd_ZC_EnterVendetta_Ack  0xed)
        {
            new inch.dramevo.P_ZC_EnterVendetta_Ack();

        }
        public override void OnProcessSerMsg(ProtocolBase NetMsg)
        {

            P_ZC_EnterVendetta_Ack ack = (P_ZC_EnterVendetta_Ack)NetMsg;

            if (ack.code == (ushort)Proto_Error_Enum.Error_OK)
            {
                // The target comes from RevengeBattleUserID on GameHomeland.gCtl, so it must be
                // set and the homeland controller must exist before this ack arrives.
                Message_Battle.StartVendettaBattle(GameHomeland.gCtl.RevengeBattleUserID);
            }
        }
    }

    public class Process_P_ZC_FinishVendetta_Ack : Process_Base  //完成复仇返回
    {
        public Process_P_ZC_FinishVendetta_Ack()
            : base((ushort)574, false)  //完成复仇返回 (cmd_ZC_FinishVendetta_Ack  0x23e)
        {
            new inch.dramevo.P_ZC_FinishVendetta_Ack();

        }
        public override void OnProcessSerMsg(ProtocolBase NetMsg)
        {
            P_ZC_FinishVendetta_Ack ack = (P_ZC_FinishVendetta_Ack)NetMsg;

            if (ack.code == (ushort)Proto_Error_Enum.Error_OK)
            {

            }
        }
    }

    public class Process_P_ZC_WatchDefenderInfo_Ack : Process_Base  //查看防守方信息返回
    {
        public Process_P_ZC_WatchDefenderInfo_Ack()
            : base((ushort)541, false)  //查看防守方信息返回 (cmd_ZC_WatchDefenderInfo_Ack  0x21d)
        {
            new inch.dramevo.P_ZC_WatchDefenderInfo_Ack();

        }
        public override void OnProcessSerMsg(ProtocolBase NetMsg)
        {
            P_ZC_WatchDefenderInfo_Ack m = (P_ZC_WatchDefenderInfo_Ack)NetMsg;

            UnityEngine.Debug.Log("------ watch defender info ack ------");

            // Unlike the defend-data handler, these lists are taken by reference without cloning,
            // and they replace the stored ones outright.
            GameManager.UserInfoMgr.ServerDefenceArmyInfoMainLand = m.defenderDefendInfo.vecUnitDefendInfo0;
            GameManager.UserInfoMgr.ServerDefenceHeroInfo = m.defenderHeroInfo.vecDefenderHeroInfo;
            GameManager.UserInfoMgr.DefTechnologyInfo = m.technologyInfo;

            // The scene switch comes after the defender data is stored, so the defence scene opens
            // with this defender's army, heroes and technology.
            GameHomeland.gCtl.Change2DefenceScene(false, UI_Defense_Data.DEFENSE_TYPE.DT_PVP);

           
        }
    }
}
