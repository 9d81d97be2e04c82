/*
 * Carries a result code and, only when that code equals 1, an md5 string and a DWORD count.
 * WriteToMsg and ReadFromMsg apply the same test, so both sides agree on the layout.
 */
using inch.dramevo;
namespace inch.dramevo
{
public class P_GC_CheckActivityVersion_Ack : ProtocolBase
{
	public const ushort PROTO_ID = 548;
	public WORD code = new WORD();
	public ProtoString md5 = new ProtoString();
	public DWORD count = new DWORD();
	public P_GC_CheckActivityVersion_Ack() : base( P_GC_CheckActivityVersion_Ack.PROTO_ID, false)
	{
	}
    
	public override void WriteToMsg(NetMsg msg)
    {
		msg.Write(code);
		if(code.GetValue() == (ushort)1)
		{
		msg.Write(md5);
		}
		if(code.GetValue() == (ushort)1)
		{
		msg.Write(count);
		}

	}
    
    public override bool ReadFromMsg(NetMsg msg)
    {
        if (!base.ReadFromMsg(msg))
        {
            return false;
        }
		msg.Read(ref code);
		// With code 1 the message holds code, md5 and count. With any other code, only the code is
		// read, and md5 and count keep whatever values this instance already held.
		if(code.GetValue() == (ushort)1)
		{
		msg.Read(ref md5);
		}
		if(code.GetValue() == (ushort)1)
		{
		msg.Read(ref count);
		}

    	CommandFactory.getInstance().UpdateProcessCmd(this);
    	return true;
    }    
    
    public P_GC_CheckActivityVersion_Ack DeepClone()
    {
    	P_GC_CheckActivityVersion_Ack temp = new P_GC_CheckActivityVersion_Ack();
		temp.code = code.DeepClone();
		temp.md5 = md5.DeepClone();
		temp.count = count.DeepClone();
        return temp;
    }
}
}
