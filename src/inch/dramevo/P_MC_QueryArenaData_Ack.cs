/*
 * Carries a WORD result code followed by an ArenaRankData block. Both are always written and read,
 * whatever the code. After reading, the message is passed to CommandFactory's UpdateProcessCmd,
 * and DeepClone copies both fields.
 */
using inch.dramevo;
namespace inch.dramevo
{
public class P_MC_QueryArenaData_Ack : ProtocolBase
{
	public const ushort PROTO_ID = 783;
	public WORD code = new WORD();
	public ArenaRankData rankData = new ArenaRankData();
	public P_MC_QueryArenaData_Ack() : base( P_MC_QueryArenaData_Ack.PROTO_ID, false)
	{
	}
    
	public override void WriteToMsg(NetMsg msg)
    {
		msg.Write(code);
		msg.Write(rankData);

	}
    
    public override bool ReadFromMsg(NetMsg msg)
    {
        if (!base.ReadFromMsg(msg))
        {
            return false;
        }
		msg.Read(ref code);
		msg.Read(ref rankData);

    	CommandFactory.getInstance().UpdateProcessCmd(this);
    	return true;
    }    
    
    public P_MC_QueryArenaData_Ack DeepClone()
    {
    	P_MC_QueryArenaData_Ack temp = new P_MC_QueryArenaData_Ack();
		temp.code = code.DeepClone();
		temp.rankData = rankData.DeepClone();
        return temp;
    }
}
}
