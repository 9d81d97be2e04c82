/*
 * Packet with PROTO_ID 268 carrying two WORD fields, pos then count, which WriteToMsg and
 * ReadFromMsg handle in that fixed order.
 */
namespace inch.dramevo
{
	///////////////////////////////////////////////////////
	///可视化
	//Visible,21,P_CZ_SellItem_Req,Gate,Q,268
	//WORD,pos,,,1
	//WORD,count,,,2
	///////////////////////////////////////////////////////
	public class P_CZ_SellItem_Req : ProtocolBase
	{
		public const	ushort	PROTO_ID = 268;
		public	WORD		pos = new WORD();
		public	WORD		count = new WORD();

		public P_CZ_SellItem_Req():
		base( PROTO_ID , false)
		{
		}

		public override void WriteToMsg( NetMsg msg )
		{
			// pos must come before count on the wire. Swapping either the writes or the reads
			// would make the receiver take one field for the other.
			msg.Write(pos);
			msg.Write(count);
		}

		public override bool ReadFromMsg( NetMsg msg )
		{
			if( !base.ReadFromMsg( msg ) ) return false;
			
			msg.Read(ref pos);
			msg.Read(ref count);
		CommandFactory.getInstance().UpdateProcessCmd(this);

			return true;
		}

		public P_CZ_SellItem_Req DeepClone()
		{
			P_CZ_SellItem_Req ret_value = new P_CZ_SellItem_Req();

			ret_value.pos		= pos.DeepClone();
			ret_value.count		= count.DeepClone();

			return ret_value;
		}
	}
}
