/*
 * Writes a broadcast alliance description into the brief info, then raises OnMemeberInfoReady so
 * member screens can redraw. The notice broadcast handler raises the same event.
 */
using ObraDor;
using inch.dramevo;

public class Process_P_MC_ConfraternityDesc_Brd : Process_Base
{
    public Process_P_MC_ConfraternityDesc_Brd()
        : base(668, false)
    {
        P_MC_ConfraternityDesc_Brd NetMsg = new P_MC_ConfraternityDesc_Brd();
    }
    public override void OnProcessSerMsg(ProtocolBase NetMsg)
    {
        P_MC_ConfraternityDesc_Brd message = (P_MC_ConfraternityDesc_Brd)NetMsg;

        UserInfoManager aMgr = GameManager.UserInfoMgr;
        aMgr.GetUserAllianceInfo().briefInfo.desc.SetValue(message.desc.GetValue());
        HomelandUIMnger.BroadCast("OnMemeberInfoReady");
    }
}
