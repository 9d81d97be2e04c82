/*
 * Carries a confraternity building's id and contribution limit as two BYTE fields. WriteToMsg and
 * ReadFromMsg must keep them in the same order, and DeepClone returns a new instance built from
 * each field's DeepClone.
 */
using inch;

namespace inch.dramevo
{
	public class ConfraternityBuildInfo : ProtocolBase 
	{
		public BYTE id = new BYTE();	//建筑ID
		public BYTE contributeLimit = new BYTE();	//贡献限制

		public ConfraternityBuildInfo() : base()
		{
		}

		public override void WriteToMsg(NetMsg msg)
		{
			msg.Write<BYTE>( id );
			msg.Write<BYTE>( contributeLimit );
		}

		public override bool ReadFromMsg(NetMsg msg)
		{
			msg.Read<BYTE>(ref id);
			msg.Read<BYTE>(ref contributeLimit);
			return true;
		}

		public ConfraternityBuildInfo DeepClone()
		{
			ConfraternityBuildInfo result = new ConfraternityBuildInfo();

			result.id = id.DeepClone();
			result.contributeLimit = contributeLimit.DeepClone();

			return result;
		}
	}
}
