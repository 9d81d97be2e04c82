/*
 * Stores a broadcast alliance notice and raises OnMemeberInfoReady.
 */
using ObraDor;
using inch.dramevo;

public class Process_P_MC_ConfraternityNotice_Brd : Process_Base
{
    public Process_P_MC_ConfraternityNotice_Brd()
        : base(662, false)
    {
        P_MC_ConfraternityNotice_Brd NetMsg = new P_MC_ConfraternityNotice_Brd();
    }
    public override void OnProcessSerMsg(ProtocolBase NetMsg)
    {
        P_MC_ConfraternityNotice_Brd message = (P_MC_ConfraternityNotice_Brd)NetMsg;

        string noticeInfo = message.notice.GetValue();

        UserInfoManager gMgr = GameManager.UserInfoMgr;
        // The notice goes into detailInfo. The description broadcast handler, by contrast, writes
        // the description into briefInfo.
        gMgr.GetUserAllianceInfo().detailInfo.notice.SetValue(noticeInfo);

        HomelandUIMnger.BroadCast("OnMemeberInfoReady");
    }
}
