/*
 * Broadcasts OnSynthesizeEquip to the homeland UI when the synthesis reply reports success. Any
 * other code returns at once, with nothing logged or reset.
 */
using inch.dramevo;


namespace ObraDor
{
	public class Process_P_ZC_SynthesizeEquip_Ack : Process_Base
	{

		public Process_P_ZC_SynthesizeEquip_Ack()
			: base(P_ZC_SynthesizeEquip_Ack.PROTO_ID, false)
		{
			new P_ZC_SynthesizeEquip_Ack();
		}

		public override void OnProcessSerMsg(ProtocolBase NetMsg)
		{
            P_ZC_SynthesizeEquip_Ack p_ZC_SynthesizeEquip_Ack = NetMsg as P_ZC_SynthesizeEquip_Ack;
            if (p_ZC_SynthesizeEquip_Ack.code.GetValue() != (uint)Proto_Error_Enum.PEE_SUCCESS)
                return;
            HomelandUIMnger.BroadCast("OnSynthesizeEquip");  

		}

	}
}
