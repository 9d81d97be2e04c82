/*
 * Loads GlobalInfo records keyed by id and derives hero limits from them and from
 * HeroExclusiveInfo.
 */
using UnityEngine;
using inch.dramevo;

public class GlobalInfo_Reader : DataReaderClassEx<inch.dramevo.GlobalInfo, GlobalInfo_Reader>
{
	public GlobalInfo_Reader() 
        : base()
    {
    }

    protected override int getKey(inch.dramevo.GlobalInfo info)
    {
        return (int)info.id.GetValue();
    }

    public override string getLoadFileName()
    {
        return "/Config/GlobalInfo.dat";
    }
	
	/// <summary>
	/// Evolve stages 1 to 4 give 3 to 6 slots; any other stage gives 3.
	/// </summary>
	public int GetHeroEquipSlots(int heroID)
	{
		HeroExclusiveInfo reader = HeroExclusiveInfo_Reader.getInstance().getInfo(heroID);
		int stage = (int)reader.evolveStage.GetValue();
		switch(stage)
		{
			case 1:
				return 3;
			case 2:
				return 4;
			case 3:
				return 5;
			case 4:
				return 6;
			default:
				return 3;
		}
	}
	
	/// <summary>
	/// Record 1's Value string is parsed as an int; a non-numeric value throws FormatException.
	/// </summary>
	public int GetHeroMaxLevel()
	{
		var info = getInfo(1);
		return int.Parse(info.Value.GetValue());
	}
	
	/// <summary>
	/// Record 2's value plus one, so a stored 3 gives 4.
	/// </summary>
	public int GetHeroMaxEvolveStage()
	{
		var info = getInfo(2);
		return int.Parse(info.Value.GetValue()) +1 ;
	}
}
