/*
 * On a successful delete reply, removes the mail with the returned ID from the client's mail list,
 * then tells the homeland UI which mail was deleted.
 */
using UnityEngine;
using System.Collections.Generic;
using inch.dramevo;
using Debug = ObraDor.MyDebug;

namespace ObraDor
{
	public class Process_P_MC_DeleteMail_Ack : Process_Base
	{
		
		public Process_P_MC_DeleteMail_Ack()
			: base(231, false)
		{
			ProtocolBase NetMsg = new P_MC_DeleteMail_Ack();
		}
		
		public override void OnProcessSerMsg(ProtocolBase NetMsg)
		{
			P_MC_DeleteMail_Ack msg = (P_MC_DeleteMail_Ack) NetMsg;
			if( (ushort)(msg.code) == (ushort)Proto_Error_Enum.Proto_Error_None )
			{								
				// delete success in server, so delete client
				ulong mailID = msg.id.GetValue();
				List<ClientMailData> mailList = MailCtrl.GetInstance().GetMailList();
				foreach( ClientMailData clientMail in mailList)
				{
					if( clientMail.MailID == mailID)
					{
						mailList.Remove(clientMail);
						// Breaking right after Remove is required, because changing a List during
						// foreach makes the next iteration throw; it also means only the first
						// matching mail is removed.
						break;
					}
				}
				HomelandUIMnger.BroadCast("OnDeleteMailSucess",mailID);					
			}
		}
	}
}
