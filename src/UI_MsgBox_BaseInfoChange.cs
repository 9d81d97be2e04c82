/// <summary>
/// Builds flat UI snapshots from game data: an item's name and icon IDs, a reward entry, a
/// leadership skill's values at a given level, and a hero's stats at the current star next to the
/// stats at the following star. The static factories each fetch a config record by integer ID
/// through a singleton reader from DataReaderClassEx and copy selected values out as ints. The hero
/// factory also merges server attributes with equipment and extra bonuses through
/// BattleAttributeUtils. None of the structs keep state between calls.
/// </summary>
public struct UI_Struct_ListBaseInfo
{
    public int m_ID;
    public int m_Name_ID;
    public int m_Icon_ID;

    /// <summary>
    /// m_ID keeps the requested ID, while the name and icon IDs come from the item record's name
    /// and iconID values.
    /// </summary>
    public static UI_Struct_ListBaseInfo GetFrom(uint itemID)
    {
        int nID = (int)itemID;
        inch.dramevo.ItemInfo Item = DataReaderClassEx<inch.dramevo.ItemInfo, ItemInfo_Reader>.getInstance().getInfo(nID);

        // BaseInfo is declared without new, so C# definite assignment requires every field to be
        // set before the return; any field added to the struct must also be assigned here.
        UI_Struct_ListBaseInfo BaseInfo;
        BaseInfo.m_ID = nID;

        BaseInfo.m_Name_ID = (int)Item.name.GetValue();
        BaseInfo.m_Icon_ID = (int)Item.iconID.GetValue();

        return BaseInfo;
    }

}

/// <summary>
/// Holds one reward entry as given, with no table lookup; m_Count is 0 when the constructor is
/// called without a count.
/// </summary>
public struct UI_Struct_ComplexItem
{
    public inch.dramevo.RewardContentType m_Type;
    public int m_ID;
    public int m_Name_ID;
    public int m_Icon_ID;
    public int m_Count;


    public UI_Struct_ComplexItem(inch.dramevo.RewardContentType type, int id, int nameId, int iconId, int count = 0)
    {
        this.m_Type = type;
        this.m_ID = id;
        this.m_Name_ID = nameId;
        this.m_Icon_ID = iconId;
        this.m_Count = count;
    }
}

public struct UI_Struct_LeaderShip
{
    public int m_ID;
    public int m_NameID;
    public int m_DescID;
    public int m_Level;
    public int[] m_Argument;
    public inch.dramevo.LDSP_ENHANCE_TYPE[] LeaderShipCategory;
    public int m_IconID;

    /// <summary>
    /// Produces one category and one argument per leadershipLvInfo entry, and index i in
    /// LeaderShipCategory and m_Argument refers to the same entry.
    /// </summary>
    public static UI_Struct_LeaderShip getFrom(inch.dramevo.LeadershipAttr attr)
    {
        int nID = attr.skillID.GetValue();
        int nLv = attr.skillLevel.GetValue();
        LeadershipInfo_Reader Reader = DataReaderClassEx<inch.dramevo.LeadershipInfo, LeadershipInfo_Reader>.getInstance();
        UI_Struct_LeaderShip LeaderSkill = new UI_Struct_LeaderShip();
        inch.dramevo.LeadershipInfo info = Reader.getInfo(nID);
        LeaderSkill.m_ID = nID;
        LeaderSkill.m_NameID = (int)info.name.GetValue();
        LeaderSkill.m_DescID = (int)info.desc.GetValue();
        LeaderSkill.m_Level = nLv;
        // Both arrays take the entry count, so a skill with no entries yields empty arrays.
        int nSize = info.leadershipLvInfo.Count;
        LeaderSkill.m_Argument = new int[nSize];
        LeaderSkill.LeaderShipCategory = new inch.dramevo.LDSP_ENHANCE_TYPE[nSize];
        for (int i = 0; i < nSize; ++i )
        {
            inch.dramevo.LeadershipLvInfo LvInfo = info.leadershipLvInfo[i];
            LeaderSkill.LeaderShipCategory[i] = (inch.dramevo.LDSP_ENHANCE_TYPE)LvInfo.type.GetValue();

            int nRowLv = nLv;
            if (nRowLv > LvInfo.lvAddition.Count)
            {
                nRowLv = LvInfo.lvAddition.Count;
            }

            // Levels are 1-based, so level n reads lvAddition[n - 1]. A level past the list
            // count is lowered to Count first, so with 5 entries level 7 reads index 4. The
            // lowered level applies only to this entry.
            LeaderSkill.m_Argument[i] = LvInfo.lvAddition[nRowLv - 1].GetValue();
        }
        LeaderSkill.m_IconID = (int)info.iconID.GetValue();
        return LeaderSkill;
    }
}

public struct UI_Hero_Starup_State
{
    public int m_Atk;  //攻击
    public int m_AtkUp; //增加的攻击
    public int m_MAtk; //魔攻
    public int m_MAtkUp;//增加的魔攻
    public int m_Hp;    //生命
    public int m_HpUp;  //增加的生命
    public int m_Def;   //防御
    public int m_DefUp;//增加的防御
    public int m_MDef;  //魔防
    public int m_MDefUp;//增加的魔防

    public int m_Atkap;
    public int m_AtkapUp;

    public int m_MAtkap;
    public int m_MAtkapUp;

    public int m_Hpap;
    public int m_HpapUp;

    public int m_Defap;
    public int m_DefapUp;

    public int m_MDefap;
    public int m_MDefapUp;

    /// <summary>
    /// The plain fields hold current values, and the Up fields hold values at the next star. For
    /// the five main stats, the Up field is the full next-star value, but for the ap fields it is
    /// the difference between the two stars.
    /// </summary>
    public static UI_Hero_Starup_State GetFrom(inch.dramevo.Hero serverInfo)
    {
        UI_Hero_Data ThisHero = new UI_Hero_Data();

        UI_Hero_Starup_State Ret = new UI_Hero_Starup_State();
        // Bonuses are added to TempAtt, a DeepClone, rather than to serverInfo.battleAttribute
        // directly.
        inch.dramevo.BattleAttribute TempAtt = serverInfo.battleAttribute.DeepClone();
        BattleAttributeUtils.GetExEquipSkillAddition(TempAtt, serverInfo);

        int nHeroStarLvl = serverInfo.starLevel.GetValue();

        Ret.m_Atk = (int)(TempAtt.attack.GetValue());
        Ret.m_MAtk = (int)(TempAtt.mattack.GetValue());
        Ret.m_Hp = (int)(TempAtt.maxHP.GetValue());
        Ret.m_Def = (int)(TempAtt.defence.GetValue());
        Ret.m_MDef = (int)(TempAtt.mdefence.GetValue());

        HeroExclusiveInfo_Reader Reader = DataReaderClassEx<inch.dramevo.HeroExclusiveInfo, HeroExclusiveInfo_Reader>.getInstance();
        inch.dramevo.HeroExclusiveInfo Info = Reader.getInfo(serverInfo.unitIndex.GetValue());
        // Base attributes for star level plus one are computed from the unit index, the current
        // unit level and the evolve stage from the exclusive-info table.
        inch.dramevo.BattleAttribute UpLvlAttr = BattleAttributeUtils.GetHeroBaseAttributes((ushort)serverInfo.unitIndex.GetValue(), (byte)(nHeroStarLvl + 1), serverInfo.unitLevel.GetValue(), Info.evolveStage.GetValue());

        //英雄装备
        uint heroInstanceID = serverInfo.heroInstanceId.GetValue();
        ItemPacket m_xHeroEquipPack = GameManager.UserInfoMgr.getHeroItemPacket(heroInstanceID);
        // Equipment from the hero's item packet is added first, then the same extra addition that
        // the current attributes received.
        BattleAttributeUtils.EquipmentAddition(UpLvlAttr, m_xHeroEquipPack);
        BattleAttributeUtils.GetExEquipSkillAddition(UpLvlAttr, serverInfo);

        Ret.m_AtkUp = (int)(UpLvlAttr.attack.GetValue());
        Ret.m_MAtkUp = (int)(UpLvlAttr.mattack.GetValue());
        Ret.m_HpUp = (int)(UpLvlAttr.maxHP.GetValue());
        Ret.m_DefUp = (int)(UpLvlAttr.defence.GetValue());
        Ret.m_MDefUp = (int)(UpLvlAttr.mdefence.GetValue());

        inch.dramevo.StarLevelInfo starinfo = DataReaderClassEx<inch.dramevo.StarLevelInfo, StarLevelInfo_Reader>.getInstance().getInfo(serverInfo.unitIndex.GetValue());
        // starList is read at star minus one, so star 3 reads starList[2].
        Ret.m_Atkap = starinfo.starList[nHeroStarLvl - 1].attackQuality.GetValue();
        Ret.m_MAtkap = starinfo.starList[nHeroStarLvl - 1].mAttackQuality.GetValue();
        Ret.m_Hpap = starinfo.starList[nHeroStarLvl - 1].hpQuality.GetValue();
        Ret.m_Defap = starinfo.starList[nHeroStarLvl - 1].defenceQuality.GetValue();
        Ret.m_MDefap = starinfo.starList[nHeroStarLvl - 1].mDefenceQuality.GetValue();

        // starList[nHeroStarLvl] is the next star's row, so starList must have a row past the
        // current star. For example, a quality of 120 now and 135 next gives m_AtkapUp = 15.
        Ret.m_AtkapUp = starinfo.starList[nHeroStarLvl].attackQuality.GetValue() - Ret.m_Atkap;
        Ret.m_MAtkapUp = starinfo.starList[nHeroStarLvl].mAttackQuality.GetValue() - Ret.m_MAtkap;
        Ret.m_HpapUp = starinfo.starList[nHeroStarLvl].hpQuality.GetValue() - Ret.m_Hpap;
        Ret.m_DefapUp = starinfo.starList[nHeroStarLvl].defenceQuality.GetValue() - Ret.m_Defap;
        Ret.m_MDefapUp = starinfo.starList[nHeroStarLvl].mDefenceQuality.GetValue() - Ret.m_MDefap;
        return Ret;
    }
}
