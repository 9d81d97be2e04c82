/*
 * Keeps the client's alliance funds in step with a server broadcast. The new bankroll is written
 * into the alliance brief info, then the same value goes to the RefreshAllianceFunds UI event.
 */
using ObraDor;
using inch.dramevo;

public class Process_P_MC_ConfraternityBankroll_Brd : Process_Base
{
    public Process_P_MC_ConfraternityBankroll_Brd()
        : base(722, false)
    {
        new P_MC_ConfraternityBankroll_Brd();
    }
    public override void OnProcessSerMsg(ProtocolBase NetMsg)
    {
        P_MC_ConfraternityBankroll_Brd message = (P_MC_ConfraternityBankroll_Brd)NetMsg;
        GameManager.UserInfoMgr.GetUserAllianceInfo().briefInfo.bankroll.SetValue(message.bankroll.GetValue());
        HomelandUIMnger.BroadCast("RefreshAllianceFunds", message.bankroll.GetValue());

    }
}
