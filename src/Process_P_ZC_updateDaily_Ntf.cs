/*
 * Passes the server's dailyRecord to UpdateDailyRecords. Unlike the daily load handler, which
 * calls ResetDailyRecords, it makes no DailyController calls.
 */
using inch.dramevo;
using ObraDor;
using UnityEngine;

public class Process_P_ZC_updateDaily_Ntf : Process_Base
{
    public Process_P_ZC_updateDaily_Ntf()
        : base(477, false)
    {
        new P_ZC_updateDaily_Ntf();
    }
    public override void OnProcessSerMsg(ProtocolBase NetMsg)
    {
        P_ZC_updateDaily_Ntf Message = (P_ZC_updateDaily_Ntf)NetMsg;
        GameManager.UserInfoMgr.UpdateDailyRecords(Message.dailyRecord);
    }
}
