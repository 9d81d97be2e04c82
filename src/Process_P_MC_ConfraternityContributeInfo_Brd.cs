/*
 * Inserts or updates one member's army contribution in the shared ConfraternityArmyContanier list,
 * matching entries by charID, then announces the stored entry to the UI.
 */
using System.Collections.Generic;
using ObraDor;
using inch.dramevo;

public class Process_P_MC_ConfraternityContributeInfo_Brd : Process_Base
{
    public Process_P_MC_ConfraternityContributeInfo_Brd()
        : base(682, false)
    {
        P_MC_ConfraternityContributeInfo_Brd NetMsg = new P_MC_ConfraternityContributeInfo_Brd();
    }
    public override void OnProcessSerMsg(ProtocolBase NetMsg)
    {
        P_MC_ConfraternityContributeInfo_Brd message = (P_MC_ConfraternityContributeInfo_Brd)NetMsg;

        uint charID = message.info.charID.GetValue();
        List<ConfraternityContributeArmyInfo> list = AllianceWaitFinList.ConfraternityArmyContanier.GetInfos();
        // The clone, not message.info, is the object that gets stored and broadcast.
        ConfraternityContributeArmyInfo info = message.info.DeepClone();
        // FindIndex returns -1 when no entry has this charID. Example: if the list holds chars 7
        // and 9, a broadcast for char 9 replaces index 1, while one for char 12 is appended as a
        // third entry.
        int updatePos=list.FindIndex((s) =>
        {
            return s.charID.GetValue()==charID;
        });

        if (updatePos == -1)
        {
            list.Add(info);
        }
        else
        {
            list[updatePos] = info;
        }

        HomelandUIMnger.BroadCast("OnConfraternityContributeBrd", info);
    }
}
