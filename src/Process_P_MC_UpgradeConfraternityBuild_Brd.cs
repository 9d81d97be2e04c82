/*
 * Applies a broadcast alliance building upgrade. The station type is cast to
 * ConfraternityStationType and sent to OnAllianceBuildingUpgraded, then the homeland controller is
 * given the type and the new level.
 */
using ObraDor;
using inch.dramevo;
using UnityEngine;

public class Process_P_MC_UpgradeConfraternityBuild_Brd : Process_Base
{
    public Process_P_MC_UpgradeConfraternityBuild_Brd()
        : base(718, false)
    {
        new P_MC_UpgradeConfraternityBuild_Brd();
    }

    public override void OnProcessSerMsg(ProtocolBase NetMsg)
    {
        P_MC_UpgradeConfraternityBuild_Brd message = (P_MC_UpgradeConfraternityBuild_Brd)NetMsg;
        ConfraternityStationType type = (ConfraternityStationType)message.confraternityStation.type.GetValue();
        HomelandUIMnger.BroadCast("OnAllianceBuildingUpgraded", type);

        // When GameHomeland.gCtl is null only the controller call is skipped; the UI event above
        // has already fired.
        if (GameHomeland.gCtl != null)
        {
            GameHomeland.gCtl.OnAllianceBuildingUpgradeBrd(type, message.confraternityStation.level.GetValue());
        }
    }
}
