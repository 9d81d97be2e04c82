/*
 * Packet with PROTO_ID 998 and no payload fields: WriteToMsg adds nothing, and ReadFromMsg only
 * runs the base read before passing the packet to CommandFactory.
 */
namespace inch.dramevo
{
	///////////////////////////////////////////////////////
	///可视化
	//Visible,9,P_CG_LagCheckSocial_Req,Gate,Q,998
	///////////////////////////////////////////////////////
	public class P_CG_LagCheckSocial_Req : ProtocolBase
	{
		public const	ushort	PROTO_ID = 998;

		public P_CG_LagCheckSocial_Req():
		base( PROTO_ID , false)
		{
		}

		public override void WriteToMsg( NetMsg msg )
		{
		}

		public override bool ReadFromMsg( NetMsg msg )
		{
			// A failed base read returns false before CommandFactory ever sees the packet.
			if( !base.ReadFromMsg( msg ) ) return false;
			
		CommandFactory.getInstance().UpdateProcessCmd(this);

			return true;
		}

		public P_CG_LagCheckSocial_Req DeepClone()
		{
			P_CG_LagCheckSocial_Req ret_value = new P_CG_LagCheckSocial_Req();


			return ret_value;
		}
	}
}
