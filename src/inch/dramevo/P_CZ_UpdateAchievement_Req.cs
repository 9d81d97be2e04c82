/*
 * Carries an achievement ID, a byte objectIndex, a byte finished and a QuestObjectData block,
 * written and read in that fixed order. After a successful base.ReadFromMsg, the fields are read
 * and the message is passed to CommandFactory's UpdateProcessCmd.
 */
using inch.dramevo;
namespace inch.dramevo
{
public class P_CZ_UpdateAchievement_Req : ProtocolBase
{
	public const ushort PROTO_ID = 704;
	public AchievementID achievementID = new AchievementID();
	public BYTE objectIndex = new BYTE();
	public BYTE finished = new BYTE();
	public QuestObjectData data = new QuestObjectData();
	public P_CZ_UpdateAchievement_Req() : base( P_CZ_UpdateAchievement_Req.PROTO_ID, false)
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
		// The four reads must stay in the same order as the writes in WriteToMsg; moving one would
		// shift every later field.
		msg.Read(ref achievementID);
		msg.Read(ref objectIndex);
		msg.Read(ref finished);
		msg.Read(ref data);

    	CommandFactory.getInstance().UpdateProcessCmd(this);
    	return true;
    }    
    
    public P_CZ_UpdateAchievement_Req DeepClone()
    {
    	// Each field of the new instance is replaced with that field's own DeepClone result.
    	P_CZ_UpdateAchievement_Req temp = new P_CZ_UpdateAchievement_Req();
		temp.achievementID = achievementID.DeepClone();
		temp.objectIndex = objectIndex.DeepClone();
		temp.finished = finished.DeepClone();
		temp.data = data.DeepClone();
        return temp;
    }
}
}
