/*
 * Loads QuestInfo records keyed by id and exposes a quest's type field as a QuestType value.
 */
using inch.dramevo;

public class QuestInfo_Reader : DataReaderClassEx<QuestInfo, QuestInfo_Reader>
{
	public QuestInfo_Reader() 
        : base()
    {
    }

    protected override int getKey(QuestInfo info)
    {
        return info.id.GetValue();
    }

    public override string getLoadFileName()
    {
        return "/Config/QuestInfo.dat";
    }

    /// <summary>
    /// The ushort id widens to the int key.
    /// </summary>
    public QuestType GetQuestType(ushort questID)
    {
        QuestInfo info = getInfo(questID);
        return (QuestType)info.type.GetValue();
    }
}
