/*
 * Holds one stored mail: a QWORD id, a category byte, the receiver, a binary payload in data,
 * attached replay data, a status byte, and send and expiry times. The eight fields cross NetMsg in
 * declaration order, and DeepClone copies each of them.
 */
namespace inch.dramevo
{
	public class MailInfo : ProtocolBase
	{
		public MailID id = new MailID();
		// 0.NormalMail 1.AttackCampaignReport 2.DefendCampaignReport 3.SystemMail
		public BYTE type = new BYTE();
		public DWORD receiverID = new DWORD();
		/// <summary>
		/// This class treats the payload as opaque: it is written and read as one ProtoTinyBinary
		/// without looking at type.
		/// </summary>
		public ProtoTinyBinary data = new ProtoTinyBinary();
		public ReplayData replayData = new ReplayData();
		public BYTE status = new BYTE();
		public TIME_SEC sendTime = new TIME_SEC();
		public TIME_SEC expireTime = new TIME_SEC();

		public MailInfo()
		{
		}

		public override void WriteToMsg(NetMsg msg)	
		{
			msg.Write(id);
			msg.Write(type);
			msg.Write(receiverID);
			msg.Write(data);
			msg.Write(replayData);
			msg.Write(status);
			msg.Write(sendTime);
			msg.Write(expireTime);
			return ;
		}

		public override bool ReadFromMsg(NetMsg msg)
		{
			msg.Read(ref id);
			msg.Read(ref type);
			msg.Read(ref receiverID);
			msg.Read(ref data);
			msg.Read(ref replayData);
			msg.Read(ref status);
			msg.Read(ref sendTime);
			msg.Read(ref expireTime);
			return true;
		}

		public MailInfo DeepClone()
		{
			MailInfo other = new MailInfo();
			other.id = id.DeepClone();
			other.type = type.DeepClone();
			other.receiverID = receiverID.DeepClone();
			other.data = data.DeepClone();
			other.replayData = replayData.DeepClone();
			other.status = status.DeepClone();
			other.sendTime = sendTime.DeepClone();
			other.expireTime = expireTime.DeepClone();
			return other;
		}

	}
}
