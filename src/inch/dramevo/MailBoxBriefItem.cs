/*
 * Summarises one mailbox category for a listing: the category byte, the number of new mails and
 * the total number of mails, moved through NetMsg in that order and copied field by field by
 * DeepClone.
 */
namespace inch.dramevo
{
	public class MailBoxBriefItem : ProtocolBase
	{
		// 0.NormalMail 1.AttackCampaignReport 2.DefendCampaignReport 3.SystemMail
		public BYTE type = new BYTE();
		public WORD newMailNum = new WORD();
		public WORD mailNum = new WORD();

		public MailBoxBriefItem()
		{
		}

		public override void WriteToMsg(NetMsg msg)	
		{
			msg.Write(type);
			msg.Write(newMailNum);
			msg.Write(mailNum);
			return ;
		}

		public override bool ReadFromMsg(NetMsg msg)
		{
			msg.Read(ref type);
			msg.Read(ref newMailNum);
			msg.Read(ref mailNum);
			return true;
		}

		public MailBoxBriefItem DeepClone()
		{
			MailBoxBriefItem other = new MailBoxBriefItem();
			other.type = type.DeepClone();
			other.newMailNum = newMailNum.DeepClone();
			other.mailNum = mailNum.DeepClone();
			return other;
		}

	}
}
