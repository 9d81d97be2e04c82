/*
 * Loads EquipmentInfo records keyed by id and reads an equipment's quality as an ItemQualityEnum.
 */
using inch.dramevo;

public class EquipmentInfo_Reader : DataReaderClassEx<EquipmentInfo, EquipmentInfo_Reader>
{
	public EquipmentInfo_Reader() 
        : base()
    {
    }

    protected override int getKey(EquipmentInfo info)
    {
        return (int)info.id.GetValue();
    }

    public override string getLoadFileName()
    {
        return "/Config/EquipmentInfo.dat";
    }

    /// <summary>
    /// Casts the stored quality number directly to the enum.
    /// </summary>
    public ItemQualityEnum GetEquipQuality(int id)
    {
        EquipmentInfo info = getInfo(id);
        return (ItemQualityEnum)info.quality.GetValue();
    }
}
