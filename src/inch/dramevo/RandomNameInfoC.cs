/*
 * A table row holding only a DWORD id, 4 bytes on the wire, with no other fields.
 */
namespace inch.dramevo
{
	public class RandomNameInfoC : ProtocolBase
	{
		public DWORD id = new DWORD();

		public RandomNameInfoC() : base()
		{
		}

		public override void WriteToMsg(NetMsg msg)
		{
			msg.Write<DWORD>(id);
		}

		public override bool ReadFromMsg(NetMsg msg)
		{
			msg.Read<DWORD>(ref id);
			return true;
		}
	}
}
