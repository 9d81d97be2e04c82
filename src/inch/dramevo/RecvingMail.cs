/*
 * Mail envelope with a category byte, a receiver id and a binary payload, written and read in that
 * order and copied field by field by DeepClone. Its layout matches SendingMail exactly.
 */
namespace inch.dramevo
{
	public class RecvingMail : ProtocolBase
	{
		// 0.NormalMail 1.AttackCampaignReport 2.DefendCampaignReport 3.SystemMail
		public BYTE type = new BYTE();
		public DWORD receiverID = new DWORD();
		public ProtoTinyBinary data = new ProtoTinyBinary();

		public RecvingMail()
		{
		}

		public override void WriteToMsg(NetMsg msg)	
		{
			msg.Write(type);
			msg.Write(receiverID);
			msg.Write(data);
			return ;
		}

		public override bool ReadFromMsg(NetMsg msg)
		{
			msg.Read(ref type);
			msg.Read(ref receiverID);
			msg.Read(ref data);
			return true;
		}

		public RecvingMail DeepClone()
		{
			RecvingMail other = new RecvingMail();
			other.type = type.DeepClone();
			other.receiverID = receiverID.DeepClone();
			other.data = data.DeepClone();
			return other;
		}

	}
}
