/*
 * Reader for HeroEvolveChangeInfo records keyed by hero id, where a record's nextHeroID names the
 * next hero in a chain. initHeroIDGrpList follows these links from every record and keeps only
 * chains of exactly four ids. Lookups by any id in a chain search that list. initHeroExSkillMap
 * maps each id of a kept chain to one exclusive equipment skill list, built with
 * HeroGenerateInfo_Reader and ExclusiveEquipSkillInfo_Reader.
 */
using System.Collections.Generic;
using inch.dramevo;

public class HeroEvolveChangeInfo_Reader : DataReaderClassEx< inch.dramevo.HeroEvolveChangeInfo, HeroEvolveChangeInfo_Reader > {

	public const string CONF_DAT_FILE_PATH = "/Config/HeroEvolveChangeInfo.dat";

	#region implemented abstract members of FileClass

    public HeroEvolveChangeInfo_Reader()
        : base()
	{
	}

    protected override int getKey(inch.dramevo.HeroEvolveChangeInfo info)
    {
		return info.id.GetValue();
	}
	
	public override string	getLoadFileName()
	{
		return CONF_DAT_FILE_PATH;
	}
	#endregion
	
	/// <summary>
	/// keys:heroID, value:heroExSkillList
	/// </summary>
	private bool heroExSkillInited = false;
	private Dictionary<ushort, List<ExclusiveEquipSkillInfo>> exSkillMap;
	
	private List<HeroIDGrp> idGrpList;
	private bool isInitedIDGrpList = false;

    public List<HeroIDGrp> GetHeroIDGroup() {
		if (!isInitedIDGrpList) {
            initHeroIDGrpList();
        }
        return idGrpList;
    }

    /// <summary>
    /// An id in no kept group makes FindIndex return -1, and grp[-1] throws
    /// ArgumentOutOfRangeException; GetHeroMaxStageID behaves the same way.
    /// </summary>
    public HeroIDGrp  GetHeroIDGrpByAnyID(ushort anyIDofHero) {
        List<HeroIDGrp> grp = GetHeroIDGroup();
        int ret = grp.FindIndex(s => testOneOfGrp(s.idList , anyIDofHero));
        return grp[ret];
    }

    public ushort GetHeroMaxStageID(ushort anyIDofHero) {
        List<HeroIDGrp> grp = GetHeroIDGroup();
        int ret = grp.FindIndex(s => testOneOfGrp(s.idList, anyIDofHero));
        // idList[3] is the fourth and last id of the chain.
        return grp[ret].idList[3];
    }

    private bool testOneOfGrp(ushort[] idGrp, ushort heroID) {
        foreach (ushort grpHero in idGrp) {
            if (grpHero == heroID)
                return true;
        }
        return false;
    }

	public List<ExclusiveEquipSkillInfo> GetExclusiveSkillList(ushort heroID)
	{
		if (!heroExSkillInited) {
			initHeroExSkillMap();
		}
		// A heroID absent from exSkillMap throws KeyNotFoundException from the Dictionary indexer.
		return exSkillMap[heroID];
	}


	/// <summary>
	/// 获取英雄专属装备上的技能
	/// </summary>
	private void initHeroExSkillMap()
	{
        //读取HeroGenerateInfo 得到每个英雄可穿戴的专属ID  
        //读取ExclusiveEquipSkillInfo 逐个获取专属装备，并得到技能信息
        //读取HeroEvolveChangeInfo 逐个获取
        HeroGenerateInfo_Reader hgi = HeroGenerateInfo_Reader.getInstance();
        ExclusiveEquipSkillInfo_Reader expx = ExclusiveEquipSkillInfo_Reader.getInstance();
        List<HeroIDGrp> idGrps = this.GetHeroIDGroup();
        exSkillMap = new Dictionary<ushort, List<ExclusiveEquipSkillInfo>>();
        foreach (HeroIDGrp idGrp in idGrps) {
            // One list per group, seeded with the skill for the itemID in the first hero's
            // HeroGenerateInfo. One more entry follows for each needExclusiveEquips id in that
            // hero's evolve record.
            List<ExclusiveEquipSkillInfo> skillList = new List<ExclusiveEquipSkillInfo>(5);
            ushort firstHeroITD = idGrp.idList[0];
            skillList.Add(expx.getInfo((int)hgi.getInfo(firstHeroITD).itemID.GetValue()));

            HeroEvolveChangeInfo evolveChangeInfo = getInfo(firstHeroITD);
            foreach (DWORD id in evolveChangeInfo.needExclusiveEquips) {
                uint exID = id.GetValue();
                skillList.Add(expx.getInfo((int)exID)); ;
            }
            foreach (ushort heroID in idGrp.idList) {
                // Every id of the group shares this same list instance, and Dictionary.Add throws
                // if an id was already added by an earlier group.
                exSkillMap.Add(heroID, skillList);
            }
        }
	}


	/// <summary>
	/// initHeroIDGrpList
	/// </summary>
    private void initHeroIDGrpList() {
        // A chain starts from every record, so records in the middle give shorter chains, which
        // the RemoveAll below drops. Example: records A, B and C with nextHeroID B, C and D, where
        // getInfo(D) gives null, yield chains of 4, 3 and 2 ids; only A,B,C,D is kept.
        idGrpList = new List<HeroIDGrp>();
        System.Collections.IDictionaryEnumerator itor = getData().GetEnumerator();
        while (itor.MoveNext()) {
            HeroIDGrp grp = HeroIDGrp.Create();
            HeroEvolveChangeInfo info = itor.Value as HeroEvolveChangeInfo;
            setHeroIDGrp(info.id.GetValue(), ref grp);
            idGrpList.Add(grp);
        }

        idGrpList.RemoveAll(s => s.setIndex != 4);
        isInitedIDGrpList = true;
    }

    /// <summary>
    /// Puts heroID in the next free slot, then recurses on nextHeroID while getInfo returns a
    /// record. ref is needed because HeroIDGrp is a struct, so setIndex changes must reach the
    /// caller.
    /// </summary>
    private void setHeroIDGrp(ushort heroID, ref HeroIDGrp grp) {
        grp.idList[grp.setIndex] = heroID;
        grp.setIndex++;

        HeroEvolveChangeInfo info = getInfo(heroID);
        if (info != null) {
            setHeroIDGrp(info.nextHeroID.GetValue(), ref grp);
        }
    }


    /// <summary>
    /// Create is used because a default HeroIDGrp would leave idList null; setIndex counts how many
    /// of the four slots are filled.
    /// </summary>
    public struct HeroIDGrp {
        public ushort[] idList;
        public byte setIndex;

        public static HeroIDGrp Create() {
            HeroIDGrp x;
            x.idList = new ushort[4];
            x.setIndex = 0;
            return x;
        }
    }
}
