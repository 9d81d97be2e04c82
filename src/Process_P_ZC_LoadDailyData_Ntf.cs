/*
 * Replaces the stored daily records with the server's dailyRecord data, then has DailyController
 * recount stamina and arena-challenge purchases.
 */
using inch.dramevo;
using ObraDor;
using UnityEngine;

public class Process_P_ZC_LoadDailyData_Ntf : Process_Base
{
    public Process_P_ZC_LoadDailyData_Ntf()
        : base(353, false)
    {
        new P_ZC_LoadDailyData_Ntf();
    }
    public override void OnProcessSerMsg(ProtocolBase NetMsg)
    {
        P_ZC_LoadDailyData_Ntf Message = (P_ZC_LoadDailyData_Ntf)NetMsg;
        // The reset runs before the two DailyController updates, so they run with the new records
        // already in place.
        GameManager.UserInfoMgr.ResetDailyRecords(Message.dailyRecord);
        DailyController gCtl = DailyController.GetInstance();
        gCtl.UpdateBuyStaminaCount();
        gCtl.UpdateBuyArenaChallengeTimesCount();
    }
}
