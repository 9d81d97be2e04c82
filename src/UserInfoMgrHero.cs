/*
 * Holds the client-side data for each hero: enhancement values, skill and gift data, evolution
 * timing, and a combined HeroAllInfo record with level and experience figures. The two structs and
 * HeroAllInfo offer DeepClone, and HeroAllInfo's version calls the nested DeepClone methods to
 * build its copy. HeroEvolveData tracks evolution against server time. HeroAllInfo decides whether
 * a hero may fight in a game state and whether its level and equipped exclusive item meet the
 * evolution requirements.
 */
using UnityEngine;
using inch.dramevo;
using System.Collections.Generic;

public struct HeroEnhanceData{
    public HeroEnhanceEleInfo enhanceEleInfo;
    public int enhanceAP;
    public int enhanceHP;
    public int nextAP;
    public int nextHP;
    public int maxAP;
    public int maxHP;
    public HeroEnhanceData DeepClone(){
        return new HeroEnhanceData(){
            enhanceEleInfo = this.enhanceEleInfo.DeepClone(),
            enhanceAP = this.enhanceAP,
            enhanceHP = this.enhanceHP,
            nextAP = this.nextAP,
            nextHP = this.nextHP,
            maxAP = this.maxAP,
            maxHP = this.maxHP
        };
    }
}

public struct HeroSkillData
{
    public SkillInfoC initSkillInfoC ;
    public SkillInfoC passSkillInfoC ;
    public SkillInfoC nomlSkillInfoC ;
    public Dictionary<ushort, byte> giftDict;

    /// <summary>
    /// giftDict is copied into a new Dictionary, so adding or removing gifts on the clone leaves
    /// the source dictionary unchanged. giftDict must not be null, because the Dictionary copy
    /// constructor throws on null, and null is its value in a default HeroSkillData.
    /// </summary>
    public HeroSkillData DeepClone()
    {
        return new HeroSkillData(){
            initSkillInfoC = this.initSkillInfoC.DeepClone(),
            passSkillInfoC = this.passSkillInfoC.DeepClone(),
            nomlSkillInfoC = this.nomlSkillInfoC.DeepClone(),
            giftDict = new Dictionary<ushort, byte>(giftDict)
        };
    }
}

public class HeroEvolveData
{
    bool canEvolve;//是否可以进阶
    bool isEvolving;
    int evolveCompleteTime;

    public HeroEvolveData()
    {
        canEvolve = false;
        isEvolving = false;
        evolveCompleteTime = 0;
    }

    /// <summary>
    /// Computed against the server clock on every read. For example, a complete time of 1000 and a
    /// server time of 940 give 60, and the value goes negative once the complete time has passed.
    /// </summary>
    public int TimeLeft{
        get{
            return evolveCompleteTime - GameManager.TimeMgr.GetNowTimeBaseOnServer();
        }
    }

    public bool CanEvolve{
        get{return canEvolve;}
        set{canEvolve = value;}
    }

    /// <summary>
    /// Only SetupEvolveCompleteTime sets this flag to true, and only CheckEvolveComplete sets it
    /// back to false. The EvolveCompleteTime setter changes the time without touching the flag.
    /// </summary>
    public bool IsEvolving{
        get{return isEvolving;}
    }

    public int EvolveCompleteTime{
        get{return evolveCompleteTime;}
        set{evolveCompleteTime = value;}
    }

    public void SetupEvolveCompleteTime(int time){
        evolveCompleteTime = time;
        isEvolving = true;
    }

    /// <summary>
    /// 检查是否已经进化完成.
    /// </summary>
    /// <returns><c>true</c>, if evolve complete was checked, <c>false</c> otherwise.</returns>
    public bool CheckEvolveComplete()
    {
        // A complete time of 1000 at server time 1000 gives 0, so completion is reported and
        // isEvolving is cleared. Later calls keep returning true.
        if (TimeLeft <= 0)
        {
            isEvolving = false;
            return true;
        }
        return false;
    }
}

public class HeroAllInfo
{
    public int pos;//在君主详情里的位置
    public Hero serverHeroInfo;
    public UnitBaseInfo baseInfoC;
    public HeroAttributeLvInfo baseLvInfo;
    public HeroExclusiveInfo exInfo;
    public HeroEvolveChangeInfo evolveInfo;
    public HeroSkillData skillData;
    public uint maxLevel;
    public uint levelExp;
    public uint levelExpMax;
    public uint levelAllExpMax;
    public float levelExpRatio;
    public bool isNewHero;

    public HeroAllInfo()
    {
        pos = 0;
        serverHeroInfo = new Hero();
        baseInfoC = new UnitBaseInfo();
        baseLvInfo = new HeroAttributeLvInfo();
        evolveInfo = new HeroEvolveChangeInfo();
        exInfo = new HeroExclusiveInfo();
        skillData = new HeroSkillData();
        maxLevel = 0;
        levelExp = 0;
        levelExpMax = 0;
        levelAllExpMax = 0;
        levelExpRatio = 0f;
        isNewHero = false;
    }

    /// <summary>
    /// skillData goes through HeroSkillData.DeepClone, so it needs a non-null giftDict. The default
    /// HeroSkillData set by the constructor does not have one.
    /// </summary>
    public HeroAllInfo DeepClone()
    {
        return new HeroAllInfo()
        {
            pos = this.pos,//君主的排位
            serverHeroInfo = serverHeroInfo.DeepClone(),//君主的服务器信息
            baseInfoC = baseInfoC.DeepClone(),//君主的基础信息
            baseLvInfo = baseLvInfo.DeepClone(),//君主的基础等级信息
            exInfo = this.exInfo.DeepClone(),//君主独有信息
            skillData = this.skillData.DeepClone(),
            evolveInfo = evolveInfo.DeepClone(),//君主的进化信息
            maxLevel = this.maxLevel,//君主能够升到的最大等级限制
            levelExp = this.levelExp,//君主的当前经验值
            levelExpMax = this.levelExpMax,//君主当前等级升级所需的总经验值
            levelAllExpMax = levelAllExpMax,//君主翻满所需要的总经验值
            //君主获得的经验比例
            levelExpRatio = levelExpRatio,//君主的经验百分比进度
            isNewHero = this.isNewHero
        };
    }

    /// <summary>
    /// Heroes that are evolving or colonizing can never fight. Any other hero may fight in the
    /// homeland and on the world map, and every other game state refuses.
    /// </summary>
    public bool BeAbleToFight(GameStateEnum gameState)
    {
        HeroState state = (HeroState)(serverHeroInfo.heroState.GetValue());

        if (state == HeroState.HS_EVOLNTION || state == HeroState.HS_COLONIZE)
        {
            return false;
        }

        if (gameState == GameStateEnum.GameState_GameHomeLand)
        {
            return true;
        }

        if (gameState == GameStateEnum.GameState_GameWorldmap)
        {
            InstanceBaseInfoC instBaseInfo = DataReaderClassEx<InstanceBaseInfoC, InstanceBaseInfoC_Reader>.getInstance().getInfo((int)GameWorldmap.NowInstanceID);

            return true;
        }

        return false;
    }

    /// <summary>
    /// 检查进阶所需装备条件.
    /// </summary>
    /// <returns><c>true</c>, if advance condition was checked, <c>false</c> otherwise.</returns>
    public bool CheckAdvanceCondEquip()
    {
        // Reads the first entry, so needExclusiveEquips must hold at least one id or the indexer
        // throws.
        uint exclusiveEquipId = evolveInfo.needExclusiveEquips[0].GetValue();

        //从配置表里获取打击所需专属装备
        ItemInfo equip = DataReaderClassEx<ItemInfo, ItemInfo_Reader>.getInstance().getInfo((int)exclusiveEquipId);
        
        //从当前君主身上获取专属装备
        ItemPacket itemPacket = GameManager.UserInfoMgr.getHeroItemPacket(serverHeroInfo.heroInstanceId.GetValue());
        // Only slot 0 of the hero's item packet is checked as the exclusive equipment slot.
        uint currExclusiveEquipId = itemPacket.getItemAt(0).typeID.GetValue();

        // The check passes if the equipped type matches any required id, not only the first. With
        // required ids 5 and 7 and slot 0 holding type 7, the result is true.
        if (evolveInfo.needExclusiveEquips.Find((DWORD typeId) =>
        {
            return typeId.GetValue() == currExclusiveEquipId;
        }) != null)
        {
            return true;
        }
        else
        {
           
            return false;
        }
    }

    /// <summary>
    /// 检查进阶所需等级条件.
    /// </summary>
    /// <returns><c>true</c>, if hero can advance was checked, <c>false</c> otherwise.</returns>
    public bool CheckAdvanceCondLv()
    {
        int needHeroLv = evolveInfo.needHeroLv.GetValue();

        // Reaching the required level exactly is enough: level 30 against a requirement of 30
        // returns true.
        if (serverHeroInfo.unitLevel.GetValue() >= needHeroLv)
        {
            return true;
        }
        else
        {
            return false;
        }
    }

    /// <summary>
    /// 检查君主是否达到可进阶的基本条件.
    /// </summary>
    /// <returns><c>true</c>, if hero can advance was checked, <c>false</c> otherwise.</returns>
    public bool CheckHeroCanAdvance()
    {
        //不可进阶
        return false;
    }
}
