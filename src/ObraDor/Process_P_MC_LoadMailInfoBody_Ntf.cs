/*
 * Appends the mail entries of each body notice to
 * Process_P_MC_LoadMailInfo_Ack.MailInfoTempContainer. This is the static container that the
 * mail-info reply initialises with the expected total.
 */
using inch.dramevo;


namespace ObraDor
{
    /// <summary>
    /// 支持邮件批量同步
    /// </summary>
    public class Process_P_MC_LoadMailInfoBody_Ntf : Process_Base
    {
        public Process_P_MC_LoadMailInfoBody_Ntf()
            : base(P_MC_LoadMailInfoBody_Ntf.PROTO_ID, false)
        {
            new P_MC_LoadMailInfoBody_Ntf();
        }

        public override void OnProcessSerMsg(ProtocolBase NetMsg)
        {
            P_MC_LoadMailInfoBody_Ntf recMsg = NetMsg as P_MC_LoadMailInfoBody_Ntf;
            Process_P_MC_LoadMailInfo_Ack.MailInfoTempContainer.AppendInfo(recMsg.infos);
        }
    }
}
