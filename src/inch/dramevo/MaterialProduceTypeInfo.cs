/*
 * Same id-only layout: one WORD out and back. Reads report true, and short input throws inside
 * NetMsg.
 */
namespace inch.dramevo
{
	public class MaterialProduceTypeInfo : ProtocolBase
	{
		public WORD id = new WORD();

		public MaterialProduceTypeInfo() : base()
		{
		}

		public override void WriteToMsg(NetMsg msg)
		{
			msg.Write<WORD>(id);
		}

		public override bool ReadFromMsg(NetMsg msg)
		{
			msg.Read<WORD>(ref id);
			return true;
		}
	}
}
