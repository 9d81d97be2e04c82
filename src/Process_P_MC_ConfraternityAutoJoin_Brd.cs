/*
 * Receives the alliance auto-join broadcast and casts it to its message type; it stores nothing
 * and raises no UI event.
 */
using inch.dramevo;
using ObraDor;

public class Process_P_MC_ConfraternityAutoJoin_Brd : Process_Base
{
    public Process_P_MC_ConfraternityAutoJoin_Brd()
        : base(685, false)
    {
        P_MC_ConfraternityAutoJoin_Brd NetMsg = new P_MC_ConfraternityAutoJoin_Brd();
    }
    public override void OnProcessSerMsg(ProtocolBase NetMsg)
    {
        P_MC_ConfraternityAutoJoin_Brd message = (P_MC_ConfraternityAutoJoin_Brd)NetMsg;
    }
}
