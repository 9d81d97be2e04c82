/*
 * Same layout as StringHitsInfo: a DWORD id followed by ProtoString content, read in that order.
 * DeepClone clones both fields.
 */
namespace inch.dramevo
{
	public class StringHitsInfo_english : ProtocolBase
	{
		public DWORD id = new DWORD();										// ID
		public ProtoString content = new ProtoString();						// 内容

		public StringHitsInfo_english() {}

		public override void WriteToMsg(NetMsg msg)
		{
			 msg.Write(id);
			 msg.Write(content);
		}

		public override bool ReadFromMsg(NetMsg msg)
		{
			 // Mirrors WriteToMsg, so content is read only after the id.
			 msg.Read(ref id);
			 msg.Read(ref content);
			return true;
		}

		public StringHitsInfo_english DeepClone(){
			return new StringHitsInfo_english
			{
				id = this.id.DeepClone(),
				content = this.content.DeepClone()
			};
		}
	}
}
