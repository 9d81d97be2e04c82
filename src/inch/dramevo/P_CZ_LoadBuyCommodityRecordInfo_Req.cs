/*
 * Packet with PROTO_ID 465 and an empty payload. Decoding is just the base read followed by
 * handing the packet to CommandFactory.
 */
namespace inch.dramevo
{
	///////////////////////////////////////////////////////
	///可视化
	//Visible,23,P_CZ_LoadBuyCommodityRecordInfo_Req,Zone,Q,465
	///////////////////////////////////////////////////////
	public class P_CZ_LoadBuyCommodityRecordInfo_Req : ProtocolBase
	{
		public const	ushort	PROTO_ID = 465;

		public P_CZ_LoadBuyCommodityRecordInfo_Req():
		base( PROTO_ID , false)
		{
		}

		public override void WriteToMsg( NetMsg msg )
		{
		}

		public override bool ReadFromMsg( NetMsg msg )
		{
			// Returning false here skips the dispatch, so only packets whose base read succeeded
			// reach CommandFactory.
			if( !base.ReadFromMsg( msg ) ) return false;
			
		CommandFactory.getInstance().UpdateProcessCmd(this);

			return true;
		}

		public P_CZ_LoadBuyCommodityRecordInfo_Req DeepClone()
		{
			P_CZ_LoadBuyCommodityRecordInfo_Req ret_value = new P_CZ_LoadBuyCommodityRecordInfo_Req();


			return ret_value;
		}
	}
}
