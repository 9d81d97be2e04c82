/*
 * Carries one ProtoTinyBinary payload named info. WriteToMsg writes it, and ReadFromMsg reads it
 * after base.ReadFromMsg succeeds, then passes the message to CommandFactory's UpdateProcessCmd.
 * DeepClone copies the payload into a new instance.
 */
using inch.dramevo;
namespace inch.dramevo
{
public class P_GC_ActivityInfoToClient_Ntf : ProtocolBase
{
	public const ushort PROTO_ID = 549;
	public ProtoTinyBinary info = new ProtoTinyBinary();
	public P_GC_ActivityInfoToClient_Ntf() : base( P_GC_ActivityInfoToClient_Ntf.PROTO_ID, false)
	{
	}
    
	public override void WriteToMsg(NetMsg msg)
    {
		msg.Write(info);

	}
    
    public override bool ReadFromMsg(NetMsg msg)
    {
        if (!base.ReadFromMsg(msg))
        {
            return false;
        }
		msg.Read(ref info);

    	CommandFactory.getInstance().UpdateProcessCmd(this);
    	return true;
    }    
    
    public P_GC_ActivityInfoToClient_Ntf DeepClone()
    {
    	P_GC_ActivityInfoToClient_Ntf temp = new P_GC_ActivityInfoToClient_Ntf();
		temp.info = info.DeepClone();
        return temp;
    }
}
}
