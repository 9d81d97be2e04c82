/*
 * Carries one ActivityRecord. WriteToMsg writes it, and ReadFromMsg reads it once base.ReadFromMsg
 * succeeds, then hands the message to CommandFactory's UpdateProcessCmd. DeepClone builds a new
 * instance holding the record's DeepClone.
 */
using inch.dramevo;
namespace inch.dramevo
{
public class P_ZC_CharacterActivityChange_Ntf : ProtocolBase
{
	public const ushort PROTO_ID = 578;
	public ActivityRecord record = new ActivityRecord();
	public P_ZC_CharacterActivityChange_Ntf() : base( P_ZC_CharacterActivityChange_Ntf.PROTO_ID, false)
	{
	}
    
	public override void WriteToMsg(NetMsg msg)
    {
		msg.Write(record);

	}
    
    public override bool ReadFromMsg(NetMsg msg)
    {
        if (!base.ReadFromMsg(msg))
        {
            return false;
        }
		msg.Read(ref record);

    	CommandFactory.getInstance().UpdateProcessCmd(this);
    	return true;
    }    
    
    public P_ZC_CharacterActivityChange_Ntf DeepClone()
    {
    	P_ZC_CharacterActivityChange_Ntf temp = new P_ZC_CharacterActivityChange_Ntf();
		temp.record = record.DeepClone();
        return temp;
    }
}
}
