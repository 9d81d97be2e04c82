/*
 * Describes one month-card offer: a byte id; DWORD references for name, description, icon and
 * award table; a charge condition; a price; a WORD duration; and a renewal limit. The nine fields
 * go through NetMsg in declaration order, and DeepClone copies each of them.
 */
namespace inch.dramevo
{
	// MonthCard begin
	public class MonthCardInfo : ProtocolBase
	{
		public BYTE id = new BYTE();
		/// <summary>
		/// name and desc are DWORD values rather than strings, so no text is carried in this
		/// record.
		/// </summary>
		public DWORD name = new DWORD();
		public DWORD desc = new DWORD();
		public DWORD icon = new DWORD();
		public DWORD chargeCondition = new DWORD();
		public DWORD price = new DWORD();
		public WORD duration = new WORD();
		public DWORD renewalLimit = new DWORD();
		public DWORD awardTable = new DWORD();

		public MonthCardInfo()
		{
		}

		public override void WriteToMsg(NetMsg msg)	
		{
			msg.Write(id);
			msg.Write(name);
			msg.Write(desc);
			msg.Write(icon);
			msg.Write(chargeCondition);
			msg.Write(price);
			// duration is a WORD while its neighbours are DWORD values. ReadFromMsg must read it
			// at the same position, or every later field shifts.
			msg.Write(duration);
			msg.Write(renewalLimit);
			msg.Write(awardTable);
			return ;
		}

		public override bool ReadFromMsg(NetMsg msg)
		{
			msg.Read(ref id);
			msg.Read(ref name);
			msg.Read(ref desc);
			msg.Read(ref icon);
			msg.Read(ref chargeCondition);
			msg.Read(ref price);
			msg.Read(ref duration);
			msg.Read(ref renewalLimit);
			msg.Read(ref awardTable);
			return true;
		}

		public MonthCardInfo DeepClone()
		{
			MonthCardInfo other = new MonthCardInfo();
			other.id = id.DeepClone();
			other.name = name.DeepClone();
			other.desc = desc.DeepClone();
			other.icon = icon.DeepClone();
			other.chargeCondition = chargeCondition.DeepClone();
			other.price = price.DeepClone();
			other.duration = duration.DeepClone();
			other.renewalLimit = renewalLimit.DeepClone();
			other.awardTable = awardTable.DeepClone();
			return other;
		}

	}

	// MonthCard end
}
