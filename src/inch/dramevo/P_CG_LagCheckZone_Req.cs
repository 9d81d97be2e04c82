/*
 * Packet with PROTO_ID 993 that carries no fields. Serializing writes nothing, and decoding
 * succeeds whenever the base read does, after which the packet goes to CommandFactory.
 */
namespace inch.dramevo
{
	///////////////////////////////////////////////////////
	///可视化
	//Visible,9,P_CG_LagCheckZone_Req,Zone,Q,993
	///////////////////////////////////////////////////////
	public class P_CG_LagCheckZone_Req : ProtocolBase
	{
		public const	ushort	PROTO_ID = 993;

		public P_CG_LagCheckZone_Req():
		base( PROTO_ID , false)
		{
		}

		public override void WriteToMsg( NetMsg msg )
		{
		}

		public override bool ReadFromMsg( NetMsg msg )
		{
			if( !base.ReadFromMsg( msg ) ) return false;
			
		CommandFactory.getInstance().UpdateProcessCmd(this);

			return true;
		}

		public P_CG_LagCheckZone_Req DeepClone()
		{
			// With no fields to copy, the clone is just a fresh instance.
			P_CG_LagCheckZone_Req ret_value = new P_CG_LagCheckZone_Req();


			return ret_value;
		}
	}
}
