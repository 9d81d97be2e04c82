/*
 * Packet with PROTO_ID 462 carrying one DWORD, commodityItemID. WriteToMsg and ReadFromMsg move
 * that single value, and a successful read passes the packet to CommandFactory.
 */
namespace inch.dramevo
{
	///////////////////////////////////////////////////////
	///可视化
	//Visible,23,P_CZ_BuyCommodityItem_Req,Zone,Q,462
	//DWORD,commodityItemID,,,1
	///////////////////////////////////////////////////////
	public class P_CZ_BuyCommodityItem_Req : ProtocolBase
	{
		public const	ushort	PROTO_ID = 462;
		public	DWORD		commodityItemID = new DWORD();

		public P_CZ_BuyCommodityItem_Req():
		base( PROTO_ID , false)
		{
		}

		public override void WriteToMsg( NetMsg msg )
		{
			msg.Write(commodityItemID);
		}

		public override bool ReadFromMsg( NetMsg msg )
		{
			if( !base.ReadFromMsg( msg ) ) return false;
			
			// Read only after the base read succeeds. The field order must match WriteToMsg, which
			// writes just this one value.
			msg.Read(ref commodityItemID);
		CommandFactory.getInstance().UpdateProcessCmd(this);

			return true;
		}

		public P_CZ_BuyCommodityItem_Req DeepClone()
		{
			P_CZ_BuyCommodityItem_Req ret_value = new P_CZ_BuyCommodityItem_Req();

			ret_value.commodityItemID		= commodityItemID.DeepClone();

			return ret_value;
		}
	}
}
