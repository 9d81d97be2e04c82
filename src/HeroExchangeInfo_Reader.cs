/*
 * Reader for HeroExchangeInfo records keyed by id. It finds records by the hero type in their
 * first gain detail, through a lazily built map from hero type to record id, and through a linear
 * scan that returns that hero's star level.
 */
using System.Collections.Generic;
using inch.dramevo;

public class HeroExchangeInfo_Reader : DataReaderClassEx< inch.dramevo.HeroExchangeInfo, HeroExchangeInfo_Reader > {
	
	public const string CONF_DAT_FILE_PATH = "/Config/HeroExchangeInfo.dat";

    /// <summary>
    /// heroMap和宝箱相关
    /// keys:hero.id; value:exchange.id
    /// </summary>
	private bool mapInited = false;
	private Dictionary<ushort, uint> heroExchangeMap = new Dictionary<ushort, uint>();

	#region implemented abstract members of FileClass

    public HeroExchangeInfo_Reader()
        : base()
	{
	}

    protected override int getKey(inch.dramevo.HeroExchangeInfo info)
    {
		return (int)info.id.GetValue();
	}
	
	public override string	getLoadFileName()
	{
		return CONF_DAT_FILE_PATH;
	}

	#endregion
	
	/// <summary>
	/// The map key is heroType from gainDetails[0]. Dictionary.Add throws if two records give the
	/// same hero type, and mapInited is set only after every record has been added.
	/// </summary>
	private void InitExchangeMap()
	{
		System.Collections.IDictionaryEnumerator itor = getData().GetEnumerator();
		while(itor.MoveNext()) {
			inch.dramevo.HeroExchangeInfo  chgInfo = itor.Value as inch.dramevo.HeroExchangeInfo;

            inch.dramevo.GainInfo gain = chgInfo.gain;
			heroExchangeMap.Add( gain.gainDetails[0].body.hero.heroType.GetValue(), chgInfo.id.GetValue() );
		}
		mapInited = true;
	}
	
	public uint GetExchangeID (ushort heroID)
	{
		if (!mapInited) {
			InitExchangeMap();
		}
		// A hero id that no record maps throws KeyNotFoundException from the indexer.
		return heroExchangeMap[heroID];
	}

    /// <summary>
    /// Scans all records without using the map, returns the starLevel of the first match, and
    /// returns 0 when no record's first gain detail has this hero type.
    /// </summary>
    public byte GetHeroInitialLvByUnitIndex(ushort unitIndex) {
        System.Collections.IDictionaryEnumerator itor = getData().GetEnumerator();
        while (itor.MoveNext()) {
            inch.dramevo.HeroExchangeInfo chgInfo = itor.Value as inch.dramevo.HeroExchangeInfo;
            if (chgInfo.gain.gainDetails[0].body.hero.heroType.GetValue() == unitIndex) {
                return chgInfo.gain.gainDetails[0].body.hero.starLevel.GetValue();
            }
        }
        return 0;
    }
}
