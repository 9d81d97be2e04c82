/*
 * Packet with PROTO_ID 486 whose only payload is the DWORD exchangeIndex, written and read in the
 * same single-field layout.
 */
namespace inch.dramevo
{
	///////////////////////////////////////////////////////
	///可视化
	//Visible,22,P_CZ_ExchangeHero_Req,Zone,Q,486
	//DWORD,exchangeIndex,,,1
	///////////////////////////////////////////////////////
	public class P_CZ_ExchangeHero_Req : ProtocolBase
	{
		public const	ushort	PROTO_ID = 486;
		public	DWORD		exchangeIndex = new DWORD();

		public P_CZ_ExchangeHero_Req():
		base( PROTO_ID , false)
		{
		}

		public override void WriteToMsg( NetMsg msg )
		{
			msg.Write(exchangeIndex);
		}

		public override bool ReadFromMsg( NetMsg msg )
		{
			if( !base.ReadFromMsg( msg ) ) return false;
			
			// If base.ReadFromMsg returns false, this line is never reached: exchangeIndex keeps
			// its previous value and CommandFactory is not called.
			msg.Read(ref exchangeIndex);
		CommandFactory.getInstance().UpdateProcessCmd(this);

			return true;
		}

		public P_CZ_ExchangeHero_Req DeepClone()
		{
			P_CZ_ExchangeHero_Req ret_value = new P_CZ_ExchangeHero_Req();

			ret_value.exchangeIndex		= exchangeIndex.DeepClone();

			return ret_value;
		}
	}
}
