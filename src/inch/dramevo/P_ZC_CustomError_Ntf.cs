/*
 * Packet with PROTO_ID 358 carrying an ErrorSystemType codeType and a DWORD customCode. Both are
 * always present, are written and read in that order, and the decoded packet is then passed to
 * CommandFactory.
 */
namespace inch.dramevo
{
	///////////////////////////////////////////////////////
	///可视化
	//Visible,7,P_ZC_CustomError_Ntf,Zone,A,358
	//ErrorSystemType,codeType,,,1
	//DWORD,customCode,,,2
	///////////////////////////////////////////////////////
	public class P_ZC_CustomError_Ntf : ProtocolBase
	{
		public const	ushort	PROTO_ID = 358;
		public	ErrorSystemType		codeType = new ErrorSystemType();
		public	DWORD		customCode = new DWORD();

		public P_ZC_CustomError_Ntf():
		base( PROTO_ID , false)
		{
		}

		public override void WriteToMsg( NetMsg msg )
		{
			msg.Write(codeType);
			msg.Write(customCode);
		}

		public override bool ReadFromMsg( NetMsg msg )
		{
			if( !base.ReadFromMsg( msg ) ) return false;
			
			// There is no success check on a code here. Both fields are read unconditionally after
			// the base read.
			msg.Read(ref codeType);
			msg.Read(ref customCode);
		CommandFactory.getInstance().UpdateProcessCmd(this);

			return true;
		}

		public P_ZC_CustomError_Ntf DeepClone()
		{
			P_ZC_CustomError_Ntf ret_value = new P_ZC_CustomError_Ntf();

			ret_value.codeType		= codeType.DeepClone();
			ret_value.customCode		= customCode.DeepClone();

			return ret_value;
		}
	}
}
