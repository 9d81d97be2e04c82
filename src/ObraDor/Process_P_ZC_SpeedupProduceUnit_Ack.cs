/*
 * Handles the reply to speeding up unit production by logging its result code as a warning, then
 * checking the code and whether the game is in the homeland state.
 */
namespace ObraDor
{
	public class Process_P_ZC_SpeedupProduceUnit_Ack:Process_Base
	{
		public Process_P_ZC_SpeedupProduceUnit_Ack():base(238,false)
		{
			inch.dramevo.P_ZC_SpeedupProduceUnit_Ack value = new inch.dramevo.P_ZC_SpeedupProduceUnit_Ack();
		}
		
		#region implemented abstract members of Process_Base
		public override void OnProcessSerMsg (inch.dramevo.ProtocolBase NetMsg)
		{
			// This cast throws InvalidCastException if any other message type is passed in.
			inch.dramevo.P_ZC_SpeedupProduceUnit_Ack m = (inch.dramevo.P_ZC_SpeedupProduceUnit_Ack)NetMsg;
			MyDebug.FmLogW("Process_Building.P_ZC_SpeedupProduceUnit_Ack====>({0}){1}",m.code.GetValue(),(inch.dramevo.Proto_Error_Enum)m.code.GetValue());
			if(m.code.GetValue()!=(ushort)inch.dramevo.Proto_Error_Enum.Proto_Error_Enum_SUCCESS)
			{
				return;
			}
			if(GameManager.GameState != GameStateEnum.GameState_GameHomeLand){
				return;
			}
		}
		#endregion
	}
}
