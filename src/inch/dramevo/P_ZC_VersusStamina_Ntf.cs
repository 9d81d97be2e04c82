/*
 * Packet with PROTO_ID 301 carrying a DWORD pvpStamina and a time_t recoverCalcStartTime. Both are
 * always present and kept in that order by WriteToMsg and ReadFromMsg.
 */
namespace inch.dramevo
{
	///////////////////////////////////////////////////////
	///可视化
	//Visible,23,P_ZC_VersusStamina_Ntf,Zone,A,301
	//DWORD,pvpStamina,,,1
	//time_t,recoverCalcStartTime,,,2
	///////////////////////////////////////////////////////
	public class P_ZC_VersusStamina_Ntf : ProtocolBase
	{
		public const	ushort	PROTO_ID = 301;
		public	DWORD		pvpStamina = new DWORD();
		public	time_t		recoverCalcStartTime = new time_t();

		public P_ZC_VersusStamina_Ntf():
		base( PROTO_ID , false)
		{
		}

		public override void WriteToMsg( NetMsg msg )
		{
			msg.Write(pvpStamina);
			msg.Write(recoverCalcStartTime);
		}

		public override bool ReadFromMsg( NetMsg msg )
		{
			if( !base.ReadFromMsg( msg ) ) return false;
			
			msg.Read(ref pvpStamina);
			// The time_t field comes after the stamina value. Writers and readers must agree on
			// this order, or each value would be read from the other's bytes.
			msg.Read(ref recoverCalcStartTime);
		CommandFactory.getInstance().UpdateProcessCmd(this);

			return true;
		}

		public P_ZC_VersusStamina_Ntf DeepClone()
		{
			P_ZC_VersusStamina_Ntf ret_value = new P_ZC_VersusStamina_Ntf();

			ret_value.pvpStamina		= pvpStamina.DeepClone();
			ret_value.recoverCalcStartTime		= recoverCalcStartTime.DeepClone();

			return ret_value;
		}
	}
}
