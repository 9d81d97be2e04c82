/*
 * Applies the player's activity records to ActivityControl and forwards lottery rewards. The login
 * notification reloads activity data, applies each record in order, and checks first-charge
 * completion once at the end. The change notification applies one record and runs the same check.
 * The lottery notification broadcasts its reward list to the UI.
 */
using System.Collections.Generic;
using inch.dramevo;
using JokerConfig;
using Message;
using UnityEngine;

namespace ObraDor
{
    /// <summary>
    /// 登陆时获取玩家活动数据处理器
    /// </summary>
    public class Process_P_ZC_LoadCharacterActivity_Ntf : Process_Base
    {
        public Process_P_ZC_LoadCharacterActivity_Ntf() : base(Proto_P_GC.Proto_P_ZC_LOAD_CHARACTER_ACTIVITY_NTF, false)
        {
            new P_ZC_LoadCharacterActivity_Ntf();
        }

        public override void OnProcessSerMsg(ProtocolBase NetMsg)
        {
            P_ZC_LoadCharacterActivity_Ntf msg = NetMsg as P_ZC_LoadCharacterActivity_Ntf;
            Debug.Log("============Load CharacterActivity==========");
            ActivityControl control = ActivityControl.GetInstance();
            // LoadData runs before any record is applied, so every record is applied on top of the
            // loaded data.
            control.LoadData();
            foreach (ActivityRecord archieve in msg.records)
            {
                ActivityLogger.Print(archieve);
                control.UpdateActivityObject(archieve);
            }
            // Checked once after all records are applied, so the check sees the full set.
            control.CheckFirstChargeFinish();
        }
    }
    /// <summary>
    /// 玩家当前活动数据发生改变返回 (通常玩家完成某个任务或重置任务）
    /// </summary>
    public class Process_P_ZC_CharacterActivityChange_Ntf : Process_Base
    {
        public Process_P_ZC_CharacterActivityChange_Ntf() : base(Proto_P_GC.Proto_P_ZC_CHARACTER_ACTIVITY_CHANGE_NTF, false)
        {
            new P_ZC_CharacterActivityChange_Ntf();
        }

        public override void OnProcessSerMsg(ProtocolBase NetMsg)
        {
            P_ZC_CharacterActivityChange_Ntf msg = NetMsg as P_ZC_CharacterActivityChange_Ntf;
            Debug.Log("============CharacterActivityChange==========");
            ActivityLogger.Print(msg.record);
            ActivityControl.GetInstance().UpdateActivityObject(msg.record);
            // Here the check runs after each single change.
            ActivityControl.GetInstance().CheckFirstChargeFinish();
        }
    }
    /// <summary>
    /// 抽卡发奖结果返回
    /// </summary>
    public class Process_P_ZC_LotteryReward_Ntf : Process_Base
    {
        public Process_P_ZC_LotteryReward_Ntf() : base(Proto_P_GC.Proto_P_ZC_LOTTERY_REWARD_NTF, false)
        {
            new P_ZC_LotteryReward_Ntf();
        }

        public override void OnProcessSerMsg(ProtocolBase NetMsg)
        {
            P_ZC_LotteryReward_Ntf msg = NetMsg as P_ZC_LotteryReward_Ntf;

            List<RewardContentInfo> list = msg.LotteryRewardVec;

            // The reward list is broadcast without a code check.
            HomelandUIMnger.BroadCast("ShowDrawResult",list);
        }
    }
}
