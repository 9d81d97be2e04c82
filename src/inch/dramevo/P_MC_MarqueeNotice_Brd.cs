/*
 * Carries one notice string. WriteToMsg writes it, and ReadFromMsg reads it once base.ReadFromMsg
 * succeeds, then hands the message to CommandFactory's UpdateProcessCmd. DeepClone builds a new
 * instance with a DeepClone of the notice.
 */
using inch.dramevo;
namespace inch.dramevo
{
public class P_MC_MarqueeNotice_Brd : ProtocolBase
{
	public const ushort PROTO_ID = 823;
	public ProtoString notice = new ProtoString();
	public P_MC_MarqueeNotice_Brd() : base( P_MC_MarqueeNotice_Brd.PROTO_ID, false)
	{
	}
    
	public override void WriteToMsg(NetMsg msg)
    {
		msg.Write(notice);

	}
    
    public override bool ReadFromMsg(NetMsg msg)
    {
        if (!base.ReadFromMsg(msg))
        {
            return false;
        }
		msg.Read(ref notice);

    	CommandFactory.getInstance().UpdateProcessCmd(this);
    	return true;
    }    
    
    public P_MC_MarqueeNotice_Brd DeepClone()
    {
    	P_MC_MarqueeNotice_Brd temp = new P_MC_MarqueeNotice_Brd();
		temp.notice = notice.DeepClone();
        return temp;
    }
}
}
