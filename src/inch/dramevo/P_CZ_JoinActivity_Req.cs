/*
 * Carries a WORD aitivityID followed by a DWORD customID. ReadFromMsg reads them after a
 * successful base.ReadFromMsg, then passes the message to CommandFactory's UpdateProcessCmd.
 * DeepClone copies both fields into a new instance.
 */
using inch.dramevo;
namespace inch.dramevo
{
public class P_CZ_JoinActivity_Req : ProtocolBase
{
	public const ushort PROTO_ID = 573;
	public WORD aitivityID = new WORD();
	public DWORD customID = new DWORD();
	public P_CZ_JoinActivity_Req() : base( P_CZ_JoinActivity_Req.PROTO_ID, false)
	{
	}
    
	public override void WriteToMsg(NetMsg msg)
    {
		msg.Write(aitivityID);
		msg.Write(customID);

	}
    
    public override bool ReadFromMsg(NetMsg msg)
    {
        if (!base.ReadFromMsg(msg))
        {
            return false;
        }
		// Reads in the same order WriteToMsg writes, so the two fields line up on both ends.
		msg.Read(ref aitivityID);
		msg.Read(ref customID);

    	CommandFactory.getInstance().UpdateProcessCmd(this);
    	return true;
    }    
    
    public P_CZ_JoinActivity_Req DeepClone()
    {
    	P_CZ_JoinActivity_Req temp = new P_CZ_JoinActivity_Req();
		temp.aitivityID = aitivityID.DeepClone();
		temp.customID = customID.DeepClone();
        return temp;
    }
}
}
