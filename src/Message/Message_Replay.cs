/*
 * Requests the newest battle replays. When replay data arrives, it loads that data into
 * UserInfoMgr as a PvP defender setup and switches to the attack scene in replay mode.
 * SetUpGameAttackForReplay runs before ChangeScene, writing the defender score, defense level,
 * heroes, army and the GameAttack flags first.
 */
using System.Collections.Generic;
using ObraDor;
using inch.dramevo;

namespace Message
{
    public struct Message_Replay
    {
        #region 请求最新的战场录像
        public static void QueryNewestReplays()
        {
            P_CZ_QueryNewestReplays_Req req = new P_CZ_QueryNewestReplays_Req();
            GameManager.NetMgr.SendNetMessage(req);
        }
        #endregion

        /// <summary>
        /// 跳转到战斗场景进行重演
        /// </summary>
        /// <param name="replayData"></param>
        public static void OnQueryReplayDataAck(ReplayData replayData)
        {
            SetUpGameAttackForReplay(replayData);
            
            // The scene change comes after setup, so the attack state already holds the replay
            // data when the scene loads.
            GameManager.ChangeScene(GameStateEnum.GameState_GameAttack, LoadingUITypeEnum.Normal, false);
        }

        /// <summary>
        /// 设置战斗场景所需的信息
        /// </summary>
        /// <param name="replayData"></param>
        public static void SetUpGameAttackForReplay(ReplayData replayData)
        {
            //战报信息为PVP类型，将相关信息设置在敌我的数据对象上
            UserInfoManager usrInfoMgr = GameManager.UserInfoMgr;

            //保存回放数据
            usrInfoMgr.SetReplayData(replayData);

            //敌方的数据
            usrInfoMgr.DefScore = (int)replayData.defenderScore.GetValue();
            // The score is cast to int and the defense level to byte, so a level above 255 keeps
            // only its low 8 bits.
            usrInfoMgr.DefCastleDefLevel = (byte)replayData.defenderDefLevel.GetValue();
            // The defender technology list is reset to empty rather than filled from the replay.
            usrInfoMgr.DefTechnologyInfo = new List<TechnologyInfo>();
            usrInfoMgr.ServerDefenceHeroInfo.Clear();
            // Defender heroes are cleared first, so a null hero list leaves the defender with
            // none.
            if (replayData.defenderHeroList != null)
            {
                replayData.defenderHeroList.ForEach(hero => usrInfoMgr.ServerDefenceHeroInfo.Add(UserInfoManager.ConvertReplayHeroInfo(hero)));
            }
            usrInfoMgr.ServerDefenceArmyInfoMainLand.Clear();
            // Only the first unit list is converted, and each unit is deep-cloned before
            // conversion. With no lists, the army stays empty.
            if (replayData.replayUnitLists.Count > 0)
            {
                replayData.replayUnitLists[0].units.ForEach(s => usrInfoMgr.ServerDefenceArmyInfoMainLand.Add(
                            UserInfoManager.ConvertReplayUnitDefendInfo(s.DeepClone())));
            }
            usrInfoMgr.DefLandID = 0;

            //重演模式标志
            GameAttack.isReplayMode = true;

            //战斗类型为PvP
            GameAttack.battleType = BattleType.PvP;
        }
    }
}
