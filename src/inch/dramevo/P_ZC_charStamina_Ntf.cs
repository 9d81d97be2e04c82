/*
 * Packet with PROTO_ID 478 made of a DWORD charStamina followed by a time_t recoverCalcStartTime,
 * with no condition on either field.
 */
namespace inch.dramevo
{
	///////////////////////////////////////////////////////
	///可视化
	//Visible,5,P_ZC_charStamina_Ntf,Zone,A,478
	//DWORD,charStamina,,,1
	//time_t,recoverCalcStartTime,,,2
	///////////////////////////////////////////////////////
	public class P_ZC_charStamina_Ntf : ProtocolBase
	{
		public const	ushort	PROTO_ID = 478;
		public	DWORD		charStamina = new DWORD();
		public	time_t		recoverCalcStartTime = new time_t();

		public P_ZC_charStamina_Ntf():
		base( PROTO_ID , false)
		{
		}

		public override void WriteToMsg( NetMsg msg )
		{
			msg.Write(charStamina);
			msg.Write(recoverCalcStartTime);
		}

		public override bool ReadFromMsg( NetMsg msg )
		{
			if( !base.ReadFromMsg( msg ) ) return false;
			
			msg.Read(ref charStamina);
			// Read second to match WriteToMsg, so a decoded packet always has both fields set
			// before CommandFactory sees it.
			msg.Read(ref recoverCalcStartTime);
		CommandFactory.getInstance().UpdateProcessCmd(this);

			return true;
		}

		public P_ZC_charStamina_Ntf DeepClone()
		{
			P_ZC_charStamina_Ntf ret_value = new P_ZC_charStamina_Ntf();

			ret_value.charStamina		= charStamina.DeepClone();
			// Both fields are copied through their own DeepClone methods.
			ret_value.recoverCalcStartTime		= recoverCalcStartTime.DeepClone();

			return ret_value;
		}
	}
}
