/*
 * Carries two strings, notice then args, written and read in that order. ReadFromMsg reads them
 * after base.ReadFromMsg succeeds and passes the message to CommandFactory's UpdateProcessCmd.
 * DeepClone copies both into a new instance.
 */
using inch.dramevo;
namespace inch.dramevo
{
public class P_MC_SysNotice_Brd : ProtocolBase
{
	public const ushort PROTO_ID = 635;
	public ProtoString notice = new ProtoString();
	public ProtoString args = new ProtoString();
	public P_MC_SysNotice_Brd() : base( P_MC_SysNotice_Brd.PROTO_ID, false)
	{
	}
    
	public override void WriteToMsg(NetMsg msg)
    {
		msg.Write(notice);
		msg.Write(args);

	}
    
    public override bool ReadFromMsg(NetMsg msg)
    {
        if (!base.ReadFromMsg(msg))
        {
            return false;
        }
		msg.Read(ref notice);
		msg.Read(ref args);

    	CommandFactory.getInstance().UpdateProcessCmd(this);
    	return true;
    }    
    
    public P_MC_SysNotice_Brd DeepClone()
    {
    	P_MC_SysNotice_Brd temp = new P_MC_SysNotice_Brd();
		temp.notice = notice.DeepClone();
		temp.args = args.DeepClone();
        return temp;
    }
}
}
