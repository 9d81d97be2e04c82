/*
 * Removes one member's entry from the shared army-contribution list when the server broadcasts its
 * removal, then raises OnRemoveConfraternityContributeBrd.
 */
using System.Collections.Generic;
using ObraDor;
using inch.dramevo;

public class Process_P_MC_RemoveConfraternityContribute_Brd : Process_Base
{
    public Process_P_MC_RemoveConfraternityContribute_Brd()
        : base(694, false)
    {
        P_MC_RemoveConfraternityContribute_Brd NetMsg = new P_MC_RemoveConfraternityContribute_Brd();
    }
    public override void OnProcessSerMsg(ProtocolBase NetMsg)
    {
        P_MC_RemoveConfraternityContribute_Brd message = (P_MC_RemoveConfraternityContribute_Brd)NetMsg;
        
        List<ConfraternityContributeArmyInfo> infos = AllianceWaitFinList.ConfraternityArmyContanier.GetInfos();
        // Find returns the first entry whose charID equals the broadcast's charID, and Remove then
        // deletes that entry by equality. The UI event below fires whether or not a matching entry
        // existed.
        ConfraternityContributeArmyInfo info = infos.Find((ConfraternityContributeArmyInfo s) =>
        {
            return s.charID.GetValue() == message.charID.GetValue();
        });

        infos.Remove(info);

        HomelandUIMnger.BroadCast("OnRemoveConfraternityContributeBrd");
    }
}
