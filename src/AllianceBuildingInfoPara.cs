using inch.dramevo;

/// <summary>
/// Which alliance building the info screen shows, and at what level.
/// </summary>
public class AllianceBuildingInfoPara
{
	public int level;
	public ConfraternityStationType buildingType;

	public AllianceBuildingInfoPara()
	{
	}

	public AllianceBuildingInfoPara(int level, ConfraternityStationType buildingType)
	{
		this.level = level;
		this.buildingType = buildingType;
	}
}
