/*
 * Describes one reward code configuration: id, rewardType, rewardID, rewardGenType and a
 * ProtoString description, written and read in that order. DeepClone copies every field, including
 * the description, into a new instance.
 */
namespace inch.dramevo
{
	public class RewardCodingConfig : ProtocolBase
	{
		public WORD id = new WORD();
		public WORD rewardType = new WORD();
		public DWORD rewardID = new DWORD();
		public BYTE rewardGenType = new BYTE();
		public ProtoString rewardCodeDesc = new ProtoString();

		
			public override void WriteToMsg( NetMsg msg )
		{
			msg.Write( this.id );
			msg.Write( this.rewardType );
			msg.Write( this.rewardID );
			msg.Write( this.rewardGenType );
			// The description goes last, after all the fixed fields, so its encoding does not
			// shift where the other fields sit.
			msg.Write( this.rewardCodeDesc );
		}

		public override bool ReadFromMsg( NetMsg msg )
		{
			msg.Read(ref this.id);
			msg.Read(ref this.rewardType);
			msg.Read(ref this.rewardID);
			msg.Read(ref this.rewardGenType);
			msg.Read(ref this.rewardCodeDesc);

			return true;
		}
		
		public RewardCodingConfig DeepClone()
		{
			RewardCodingConfig copy = new RewardCodingConfig();
			copy.id = this.id.DeepClone();
			copy.rewardType = this.rewardType.DeepClone();
			copy.rewardID = this.rewardID.DeepClone();
			copy.rewardGenType = this.rewardGenType.DeepClone();
			copy.rewardCodeDesc = this.rewardCodeDesc.DeepClone();
			return copy;
		}
	}
}
