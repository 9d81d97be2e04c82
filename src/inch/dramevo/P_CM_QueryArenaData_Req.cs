/*
 * Request with no payload. WriteToMsg writes nothing, and ReadFromMsg returns false if
 * base.ReadFromMsg fails; otherwise it passes the message to CommandFactory's UpdateProcessCmd and
 * returns true. DeepClone just builds a fresh instance.
 */
using inch.dramevo;
namespace inch.dramevo
{
public class P_CM_QueryArenaData_Req : ProtocolBase
{
	public const ushort PROTO_ID = 813;
	public P_CM_QueryArenaData_Req() : base( P_CM_QueryArenaData_Req.PROTO_ID, false)
	{
	}
    
	public override void WriteToMsg(NetMsg msg)
    {

	}
    
    public override bool ReadFromMsg(NetMsg msg)
    {
        if (!base.ReadFromMsg(msg))
        {
            return false;
        }

    	CommandFactory.getInstance().UpdateProcessCmd(this);
    	return true;
    }    
    
    public P_CM_QueryArenaData_Req DeepClone()
    {
    	P_CM_QueryArenaData_Req temp = new P_CM_QueryArenaData_Req();
        return temp;
    }
}
}
