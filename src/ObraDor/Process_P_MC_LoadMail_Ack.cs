/*
 * Handles the mailbox summary reply. On success it sends one mail-info request per summary entry,
 * using that entry's type. It clears the mail control's list when any entry has type 0, and
 * replaces the user info manager's brief list with this reply's entries. A non-success code
 * changes nothing.
 */
using System.Collections.Generic;
using inch.dramevo;


namespace ObraDor
{
    public class Process_P_MC_LoadMail_Ack : Process_Base
    {
        public Process_P_MC_LoadMail_Ack()
            : base(P_MC_LoadMail_Ack.PROTO_ID, false)
        {
            new P_MC_LoadMail_Ack();
        }

        public override void OnProcessSerMsg(ProtocolBase NetMsg)
        {
            P_MC_LoadMail_Ack recMsg = NetMsg as P_MC_LoadMail_Ack;
            if (recMsg.code == (ushort)Proto_Error_Enum.PEE_SUCCESS)
            {
                bool isListReload = false;
                foreach (inch.dramevo.MailBoxBriefItem briefInfo in recMsg.briefInfos)
                {
                    inch.dramevo.P_CM_LoadMailInfo_Req req = new inch.dramevo.P_CM_LoadMailInfo_Req();
                    req.type.SetValue(briefInfo.type.GetValue());
                    GameManager.NetMgr.SendNetMessage(req, false, false);
                    // Once the flag is true it stays true. For example, types 2, 0, 1 set it at
                    // the second entry.
                    isListReload = isListReload || briefInfo.type.GetValue() == 0;
                }
                if( isListReload )
                {
                    MailCtrl.GetInstance().GetMailList().Clear();
                }
                UserInfoManager userInfoMgr = GameManager.UserInfoMgr;
                List<MailBoxBriefItem> mailBriefInfoList = userInfoMgr.mMailBriefInfoList;
                // Clearing and refilling keeps the same list object, so code holding
                // mMailBriefInfoList sees the new entries.
                if(mailBriefInfoList.Count!=0)
                {
                    mailBriefInfoList.Clear();
                }
                List<MailBoxBriefItem> loadMailList = recMsg.briefInfos;
                foreach(MailBoxBriefItem item in loadMailList)
                {
                    mailBriefInfoList.Add(item);
                }
            }
        }
    }
}
