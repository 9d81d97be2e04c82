/*
 * Pairs a DWORD id with ProtoString content, sent and read with the id first. DeepClone clones
 * both fields.
 */
namespace inch.dramevo
{
	public class StringHitsInfo : ProtocolBase
	{
		public DWORD id = new DWORD();										// id
		public ProtoString content = new ProtoString();						// 内容

		public StringHitsInfo() {}

		public override void WriteToMsg(NetMsg msg)
		{
			 msg.Write(id);
			 msg.Write(content);
		}

		public override bool ReadFromMsg(NetMsg msg)
		{
			 // The id is read before content, matching WriteToMsg.
			 msg.Read(ref id);
			 msg.Read(ref content);
			return true;
		}

		public StringHitsInfo DeepClone(){
			return new StringHitsInfo
			{
				id = this.id.DeepClone(),
				content = this.content.DeepClone()
			};
		}
	}
}
