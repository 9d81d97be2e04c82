/*
 * Holds a building's id and slot position as two WORD fields, written and read in that order.
 * DeepClone returns a new instance built from each field's DeepClone.
 */
using inch;

namespace inch.dramevo
{
	public class InitBuildInfoS : ProtocolBase 
	{
		public WORD id = new WORD();	//建筑ID,为8位,最后1为标记是否是主城
		public WORD slotIndex = new WORD();	//建筑格子位置

		public InitBuildInfoS() : base()
		{
		}

		public override void WriteToMsg(NetMsg msg)
		{
			msg.Write<WORD>( id );
			msg.Write<WORD>( slotIndex );
		}

		public override bool ReadFromMsg(NetMsg msg)
		{
			msg.Read<WORD>(ref id);
			msg.Read<WORD>(ref slotIndex);
			return true;
		}

		public InitBuildInfoS DeepClone()
		{
			InitBuildInfoS result = new InitBuildInfoS();

			result.id = id.DeepClone();
			result.slotIndex = slotIndex.DeepClone();

			return result;
		}
	}
}
