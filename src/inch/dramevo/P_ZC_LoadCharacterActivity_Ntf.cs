/*
 * Carries a list of ActivityRecord entries preceded by a one-byte count. ReadFromMsg rebuilds
 * records after base.ReadFromMsg succeeds and hands the message to CommandFactory's
 * UpdateProcessCmd. DeepClone puts a DeepClone of each record into a new instance.
 */
using System.Collections.Generic;
using inch.dramevo;
namespace inch.dramevo
{
public class P_ZC_LoadCharacterActivity_Ntf : ProtocolBase
{
	public const ushort PROTO_ID = 569;
	public List<ActivityRecord> records = new List<ActivityRecord>();
	public P_ZC_LoadCharacterActivity_Ntf() : base( P_ZC_LoadCharacterActivity_Ntf.PROTO_ID, false)
	{
	}
    
	public override void WriteToMsg(NetMsg msg)
    {
        msg.Write((byte)records.Count);
        for (int i = 0; i < records.Count; i++)
        {
            msg.Write(records[i]);
        }


	}
    
    public override bool ReadFromMsg(NetMsg msg)
    {
        if (!base.ReadFromMsg(msg))
        {
            return false;
        }
        // Clearing first means a second read on the same instance replaces rather than appends. A
        // count byte of 3, for example, reads exactly three records, and 255 is the most one
        // message can hold.
        records.Clear();
        byte count = 0;
        msg.Read(ref count);
        for (int i = 0; i < count; i++)
        {
            ActivityRecord temp = new ActivityRecord();
            msg.Read(ref temp);
            records.Add(temp);
        }

    	CommandFactory.getInstance().UpdateProcessCmd(this);
    	return true;
    }    
    
    public P_ZC_LoadCharacterActivity_Ntf DeepClone()
    {
    	P_ZC_LoadCharacterActivity_Ntf temp = new P_ZC_LoadCharacterActivity_Ntf();
        int len = records.Count;
        temp.records.Clear();
        for (int i = 0; i < len; i++)
        {
            temp.records.Add(records[i].DeepClone());
        }
        return temp;
    }
}
}
