/*
 * Carries an ErrorType result code, a WORD finishCount and a list of Achievement entries prefixed
 * by a one-byte count. All three are read regardless of the code. After a successful
 * base.ReadFromMsg, the fields are read in that order and the message is passed to
 * CommandFactory's UpdateProcessCmd. DeepClone copies the code, the count and each list entry.
 */
using System.Collections.Generic;
using inch.dramevo;
namespace inch.dramevo
{
public class P_ZC_LoadAchievementInfo_Ack : ProtocolBase
{
	public const ushort PROTO_ID = 376;
	public ErrorType code = new ErrorType();
	public WORD finishCount = new WORD();
	public List<Achievement> vecAchievementInfo = new List<Achievement>();
	public P_ZC_LoadAchievementInfo_Ack() : base( P_ZC_LoadAchievementInfo_Ack.PROTO_ID, false)
	{
	}
    
	public override void WriteToMsg(NetMsg msg)
    {
		msg.Write(code);
		msg.Write(finishCount);
        msg.Write((byte)vecAchievementInfo.Count);
        for (int i = 0; i < vecAchievementInfo.Count; i++)
        {
            msg.Write(vecAchievementInfo[i]);
        }


	}
    
    public override bool ReadFromMsg(NetMsg msg)
    {
        if (!base.ReadFromMsg(msg))
        {
            return false;
        }
		msg.Read(ref code);
		msg.Read(ref finishCount);
        // Clearing before the loop keeps a reused instance from mixing old and new entries. The
        // byte count limits the list to 255 entries, and 0 leaves it empty.
        vecAchievementInfo.Clear();
        byte count = 0;
        msg.Read(ref count);
        for (int i = 0; i < count; i++)
        {
            Achievement temp = new Achievement();
            msg.Read(ref temp);
            vecAchievementInfo.Add(temp);
        }

    	CommandFactory.getInstance().UpdateProcessCmd(this);
    	return true;
    }    
    
    public P_ZC_LoadAchievementInfo_Ack DeepClone()
    {
    	P_ZC_LoadAchievementInfo_Ack temp = new P_ZC_LoadAchievementInfo_Ack();
		temp.code = code.DeepClone();
		temp.finishCount = finishCount.DeepClone();
        int len = vecAchievementInfo.Count;
        temp.vecAchievementInfo.Clear();
        for (int i = 0; i < len; i++)
        {
            temp.vecAchievementInfo.Add(vecAchievementInfo[i].DeepClone());
        }
        return temp;
    }
}
}
