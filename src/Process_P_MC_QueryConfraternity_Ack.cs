/*
 * Shows the result of an alliance search: a zero code hands the found alliance's briefInfo to
 * OnSetSearchUI.
 */
using ObraDor;
using inch.dramevo;

public class Process_P_MC_QueryConfraternity_Ack : Process_Base
{
    public Process_P_MC_QueryConfraternity_Ack()
        : base(692, false)
    {
        P_MC_QueryConfraternity_Ack NetMsg = new P_MC_QueryConfraternity_Ack();
    }
    public override void OnProcessSerMsg(ProtocolBase NetMsg)
    {
        P_MC_QueryConfraternity_Ack message = (P_MC_QueryConfraternity_Ack)NetMsg;
        if (message.code.GetValue() == 0)
        {
            HomelandUIMnger.BroadCast("OnSetSearchUI", message.briefInfo);
        }
        else
        {
            // On any other code, text 567 from the String_Hits_Reader table is shown as an error
            // message with duration argument 2.
            TextInfo msg = DataReaderClassEx<TextInfo, String_Hits_Reader>.getInstance().getInfo(567);
            GameManager._GMgr.ShowScreenErrorMessage(msg.content.GetValue(), 2);
        }
    }
}
