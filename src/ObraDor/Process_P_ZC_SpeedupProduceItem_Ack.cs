/*
 * Handles the reply to speeding up item production by logging its result code as a warning. The
 * code is written both as a raw number and as its Proto_Error_Enum name.
 */
namespace ObraDor
{
	public class Process_P_ZC_SpeedupProduceItem_Ack:Process_Base
	{
		public Process_P_ZC_SpeedupProduceItem_Ack():base(423,false)
		{
			inch.dramevo.P_ZC_SpeedupProduceItem_Ack value = new inch.dramevo.P_ZC_SpeedupProduceItem_Ack();
		}
		#region implemented abstract members of Process_Base
		public override void OnProcessSerMsg (inch.dramevo.ProtocolBase NetMsg)
		{
			// This cast throws InvalidCastException if any other message type is passed in.
			inch.dramevo.P_ZC_SpeedupProduceItem_Ack m = (inch.dramevo.P_ZC_SpeedupProduceItem_Ack)NetMsg;
			MyDebug.FmLogW("Process_Building.P_ZC_SpeedupProduceItem_Ack====>({0}){1}",m.code.GetValue(),(inch.dramevo.Proto_Error_Enum)m.code.GetValue());
			if(m.code.GetValue()!=(ushort)inch.dramevo.Proto_Error_Enum.Proto_Error_Enum_SUCCESS)
			{
				return;
			}
		}
		#endregion
	}
}
