/*
 * Handles the server's instance replies. Entering an instance stores the defence units and
 * switches to the attack scene, and starting a battle queues hero survive rewards. The result
 * notice stores score, progress and rewards, then ends the battle. The info ack stores the
 * instance list, and a sweep grants rewards and refreshes the world map resource display. State is
 * shared through GameManager.UserInfoMgr and GameAttack's static members and controller.
 */
using inch.dramevo;
using System;

namespace ObraDor
{
    /// <summary>  进入副本消息 </summary>
    public class Process_P_ZC_EnterInstance_Ack : Process_Base
    {

        public Process_P_ZC_EnterInstance_Ack() : base(165, false)
        {
            new P_ZC_EnterInstance_Ack();
        }

        public override void OnProcessSerMsg(ProtocolBase NetMsg)
        {
            P_ZC_EnterInstance_Ack obj = (P_ZC_EnterInstance_Ack)NetMsg;
            if (obj.code.GetValue() == 0)
            {
                // The defence units, battle type and DefLandID of 0 are all set before
                // ChangeScene, so the attack scene finds them in place when it loads.
                GameManager.UserInfoMgr.ServerDefenceArmyInfoMainLand = obj.vecDefendUnit;
                GameAttack.battleType = BattleType.Instance;
                GameManager.UserInfoMgr.DefLandID = 0;
                GameManager.ChangeScene(GameStateEnum.GameState_GameAttack, LoadingUITypeEnum.Normal, false);
            }
        }
    }

    /// <summary>  开始副本战斗消息 </summary>
    public class Process_P_ZC_StartInstanceBattle_Ack : Process_Base
    {

        public Process_P_ZC_StartInstanceBattle_Ack() : base(428, false)
        {
            new P_ZC_StartInstanceBattle_Ack();
        }

        public override void OnProcessSerMsg(ProtocolBase NetMsg)
        {
            P_ZC_StartInstanceBattle_Ack obj = (P_ZC_StartInstanceBattle_Ack)NetMsg;
            // No code is checked. Each survive reward is deep-cloned and added to GameAttack, and
            // an empty list adds nothing.
            foreach (var vec in obj.vecSurviveReward)
            {
                GameAttack.AddHeroSurviveReward(vec.DeepClone());
            }
        }
    }

    /// <summary> 副本战斗结果消息 </summary>
    public class Process_P_ZC_InstanceResult_Ntf : Process_Base
    {

        public Process_P_ZC_InstanceResult_Ntf() : base(167, false)
        {
            new P_ZC_InstanceResult_Ntf();
        }

        public override void OnProcessSerMsg(ProtocolBase NetMsg)
        {
            P_ZC_InstanceResult_Ntf obj = (P_ZC_InstanceResult_Ntf)NetMsg;
            GameHelper.FormattedLog("Process_Instance.P_ZC_InstanceResult_Ntf====>{0},{1},{2}", obj.score.GetValue(), obj.progressRate.GetValue(), obj.vecRewardInfo.Count);
            // Every result field is stored before EndDungeonBattle is called with 0.3f, so the
            // battle ends with the score, progress, rewards and other player state already set.
            GameAttack.gCtl.TryShowCampaignResult = true;
            GameManager.UserInfoMgr.campainScore = obj.score.GetValue();
            GameManager.UserInfoMgr.campainProgressRate = obj.progressRate.GetValue();
            GameAttack.gCtl.Campaign_RewardInfo = obj.vecRewardInfo;
            GameManager.UserInfoMgr.otherPlayerState = obj.otherPlayerState.GetValue();
            GameAttack.gCtl.EndDungeonBattle(0.3f);
        }
    }

    /// <summary> 副本难度信息返回 </summary>
    public class Process_P_ZC_LoadRoleInstanceInfo_Ack : Process_Base
    {

        public Process_P_ZC_LoadRoleInstanceInfo_Ack() : base(72, false)
        {
            new P_ZC_LoadRoleInstanceInfo_Ack();
        }

        public override void OnProcessSerMsg(ProtocolBase NetMsg)
        {
            P_ZC_LoadRoleInstanceInfo_Ack obj = (P_ZC_LoadRoleInstanceInfo_Ack)NetMsg;
            if (obj.code.GetValue() == 0)
            {
                // The update flag and the new list are set together on success. On failure only a
                // log line is written.
                GameManager.UserInfoMgr.needUpdateRoleInstanceInfo = true;
                GameManager.UserInfoMgr.RoleInstanceInfoList = obj.vecRoleInstInfo;
            }
            else
            {
                //遇到了错误情况的处理.
                GameHelper.FormattedLog("Error:Process_Instance.P_ZC_LoadRoleInstanceInfo_Ack,{0}====>", obj.code.GetValue());
            }
        }
    }

    /// <summary> 扫荡副本消息  </summary>
    public class Process_P_ZC_SweepInstance_Ack : Process_Base
    {

        public Process_P_ZC_SweepInstance_Ack() : base(279, false)
        {
            new P_ZC_SweepInstance_Ack();
        }

        public override void OnProcessSerMsg(ProtocolBase NetMsg)
        {
            P_ZC_SweepInstance_Ack obj = (P_ZC_SweepInstance_Ack)NetMsg;
            if (obj.code.GetValue() == 0)
            {
                // Listeners are told before the rewards are applied, so resource values they read
                // during the broadcast do not yet include this sweep.
                HomelandUIMnger.BroadCast("OnSweepInstanceAck", obj);

                // Both the main rewards and the attached rewards are added through
                // RewardUtils.GainRes, one entry at a time.
                foreach (vecRewardContentInfo vec in obj.vecRewardInfo)
                {
                    RewardUtils.GainRes(vec.rewardContentInfo);
                }
                foreach (var vec in obj.vecAttachRewardInfo)
                {
                    RewardUtils.GainRes(vec.rewardContentInfo);
                }

                // The world map resource bar is refreshed only when the world map controller and
                // its info object both exist. Otherwise the rewards are applied with no display
                // update here.
                if (GameWorldmap.gCtl != null)
                {
                    UnityEngine.GameObject uinfo = GameWorldmap.gCtl.UI_WorldmapInfo;
                    UserInfoManager httpResMgr = GameManager.UserInfoMgr;
                    if (uinfo != null)
                    {
                        UI_WorldMap_Manager mgr = UI_WorldMap_Manager.getInstance();
                        // Gold shows nowRes1 against StorageRes1Limit, and Crystal on the next
                        // line shows nowRes2 against StorageRes2Limit.
                        mgr.SetPlayerInfo_Self_Res(uinfo, UI_Type_Resources.Gold, httpResMgr.GetCastleData(CastleData.nowRes1), httpResMgr.GetCastleData(CastleData.StorageRes1Limit));
                        mgr.SetPlayerInfo_Self_Res(uinfo, UI_Type_Resources.Crystal, httpResMgr.GetCastleData(CastleData.nowRes2), httpResMgr.GetCastleData(CastleData.StorageRes2Limit));
                    }
                }
            }
        }
    }

    public class Process_P_ZC_CreateNewInstance_Ack : Process_Base
    {
        public Process_P_ZC_CreateNewInstance_Ack() : base(148, false)
        {
            new P_ZC_CreateNewInstance_Ack();
        }

        public override void OnProcessSerMsg(ProtocolBase NetMsg)
        {
            P_ZC_CreateNewInstance_Ack obj = (P_ZC_CreateNewInstance_Ack)NetMsg;
            // The code and its enum name are logged. Nothing else happens, whether the code is 0
            // or not.
            MyDebug.FmLogW("Process_GMCommand.P_ZC_CreateNewInstance_Ack====>({0}){1}", obj.code.GetValue(), (Proto_Error_Enum)obj.code.GetValue());
            if (obj.code.GetValue() == 0)
            {
            }
        }
    }
}
