/*
 * Carries one md5 string. WriteToMsg writes it, and ReadFromMsg reads it once base.ReadFromMsg
 * succeeds, then passes the message to CommandFactory's UpdateProcessCmd. DeepClone gives a new
 * instance holding a DeepClone of md5.
 */
using inch.dramevo;
namespace inch.dramevo
{
public class P_CG_CheckActivityVersion_Req : ProtocolBase
{
	public const ushort PROTO_ID = 547;
	public ProtoString md5 = new ProtoString();
	public P_CG_CheckActivityVersion_Req() : base( P_CG_CheckActivityVersion_Req.PROTO_ID, false)
	{
	}
    
	public override void WriteToMsg(NetMsg msg)
    {
		msg.Write(md5);

	}
    
    public override bool ReadFromMsg(NetMsg msg)
    {
        if (!base.ReadFromMsg(msg))
        {
            return false;
        }
		msg.Read(ref md5);

    	CommandFactory.getInstance().UpdateProcessCmd(this);
    	return true;
    }    
    
    public P_CG_CheckActivityVersion_Req DeepClone()
    {
    	P_CG_CheckActivityVersion_Req temp = new P_CG_CheckActivityVersion_Req();
		temp.md5 = md5.DeepClone();
        return temp;
    }
}
}
