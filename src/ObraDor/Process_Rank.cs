/*
 * Handles three ranking messages from the server: a notification that replaces the cached
 * score-rank list, an acknowledgement that stores the player's own rank number and reward state,
 * and an acknowledgement of a reward claim. Each handler casts the incoming ProtocolBase straight
 * to its concrete type, so it must only be handed messages of that type. Results are kept on
 * GameManager.UserInfoMgr, and the UI is reached through HomelandUIMnger broadcasts by name.
 */
using inch.dramevo;
using ObraDor;
using Message;

namespace ObraDor
{
    public class Process_P_MC_ScoreRankInfo_Ntf : Process_Base
    {
        public Process_P_MC_ScoreRankInfo_Ntf()
            : base((ushort)435, false)
        {
            new inch.dramevo.P_MC_ScoreRankInfo_Ntf();
        }

        public override void OnProcessSerMsg(ProtocolBase NetMsg)
        {
            P_MC_ScoreRankInfo_Ntf ntf = (P_MC_ScoreRankInfo_Ntf)NetMsg;
            GameManager._GMgr.ClsMsgConnectDlg();

            MyDebug.FmLogW("Process_Rank.P_MC_ScoreRankInfo_Ntf====>");
            // Clearing first makes each notification a full replacement of the list, not an
            // append; an empty vector leaves the list empty.
            GameManager.UserInfoMgr.scoreRankInfoList.Clear();
            for (int i = 0; i < ntf.vecScoreRankInfo.Count; i++)
            {
                GameManager.UserInfoMgr.scoreRankInfoList.Add(ntf.vecScoreRankInfo[i]);
            }
        }
    }
    public class Process_P_MC_QueryMyRank_Ack : Process_Base
    {
        public Process_P_MC_QueryMyRank_Ack()
            : base((ushort)434, false)
        {
            new inch.dramevo.P_MC_QueryMyRank_Ack();
        }
        public override void OnProcessSerMsg(ProtocolBase NetMsg)
        {
            P_MC_QueryMyRank_Ack ack = (P_MC_QueryMyRank_Ack)NetMsg;

            // Any code other than success is ignored, so the earlier rank values stay as they
            // were.
            if (ack.code == (ushort)Proto_Error_Enum.Error_OK)
            {
                var user = GameManager.UserInfoMgr;
                user.MyRankNum = (System.Int32)ack.rankNo.GetValue();
                // hasReward is cast directly to the enum, so the server's values must line up with
                // RankTakeRewardTypeEnum.
                user.CanTakeRankingReward = (RankTakeRewardTypeEnum)ack.hasReward.GetValue();
                HomelandUIMnger.BroadCast("OnQueryMyRankAck", this);
            }
        }
    }

    public class Process_P_MC_TakeRankReward_Ack : Process_Base
    {
        public Process_P_MC_TakeRankReward_Ack()
            : base((ushort)470, false)
        {
            new inch.dramevo.P_MC_TakeRankReward_Ack();
        }
        public override void OnProcessSerMsg(ProtocolBase NetMsg)
        {
            P_MC_TakeRankReward_Ack ack = (P_MC_TakeRankReward_Ack)NetMsg;

            if (ack.code == (ushort)Proto_Error_Enum.Error_OK)//领取成功
            {
                var user = GameManager.UserInfoMgr;

                UnityEngine.Debug.Log("Success in taking reward");

                // The handler itself, not the ack, is the broadcast argument, and the reward
                // acknowledgement goes out before SendRankToServer.
                HomelandUIMnger.BroadCast("OnTakeRewardAck", this);
                HomelandUIMnger.BroadCast("SendRankToServer", this);

            }
            else//失败  
            {
                // Failure is only logged; no UI broadcast is sent.
                UnityEngine.Debug.Log("Failure to accept the award");
            }


        }
    }


}
