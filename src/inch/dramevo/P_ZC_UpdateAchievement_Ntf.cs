/*
 * Carries an achievement ID, a byte objectIndex, a byte finished and a QuestObjectData block in
 * that fixed order. ReadFromMsg reads them after base.ReadFromMsg succeeds, then passes the
 * message to CommandFactory's UpdateProcessCmd. DeepClone copies each field.
 */
using inch.dramevo;
namespace inch.dramevo
{
public class P_ZC_UpdateAchievement_Ntf : ProtocolBase
{
	public const ushort PROTO_ID = 383;
	public AchievementID achievementID = new AchievementID();
	public BYTE objectIndex = new BYTE();
	public BYTE finished = new BYTE();
	public QuestObjectData data = new QuestObjectData();
	public P_ZC_UpdateAchievement_Ntf() : base( P_ZC_UpdateAchievement_Ntf.PROTO_ID, false)
	{
	}
    
	public override void WriteToMsg(NetMsg msg)
    {
		msg.Write(achievementID);
		msg.Write(objectIndex);
		msg.Write(finished);
		msg.Write(data);

	}
    
    public override bool ReadFromMsg(NetMsg msg)
    {
        if (!base.ReadFromMsg(msg))
        {
            return false;
        }
		// Kept in the same order as WriteToMsg; reordering one read would misalign every field
		// after it.
		msg.Read(ref achievementID);
		msg.Read(ref objectIndex);
		msg.Read(ref finished);
		msg.Read(ref data);

    	CommandFactory.getInstance().UpdateProcessCmd(this);
    	return true;
    }    
    
    public P_ZC_UpdateAchievement_Ntf DeepClone()
    {
    	P_ZC_UpdateAchievement_Ntf temp = new P_ZC_UpdateAchievement_Ntf();
		temp.achievementID = achievementID.DeepClone();
		temp.objectIndex = objectIndex.DeepClone();
		temp.finished = finished.DeepClone();
		temp.data = data.DeepClone();
        return temp;
    }
}
}
