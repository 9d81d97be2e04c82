/*
 * Casts a monster hero's active skill. Cast reads the caster's skill level and gift list, and
 * records a level and value list for each of three gifts, matched by position in the skill's gift
 * list. It then plays the cast animation and effect, loads two buffs from the skill library and
 * queues one area hit. BragoEffect has to run before the hit is queued, because it sets ATK_TIME,
 * the delay handed to GenericAOE. When the area resolves, WindSlashOp damages the enemies in
 * range, then applies the heal and the two self buffs using the gift levels kept in fields since
 * Cast.
 */
using System.Collections.Generic;
using inch.dramevo;
using UnityEngine;
using Harmonic;

public class BragoIntvMonster : SkillScript
{
    /// <summary>
    /// 特效节点个数
    /// </summary>
    private const int EffectCount = 2;
    /// <summary>
    /// The skill's own gift list must hold exactly this many entries for gift matching to run; with
    /// any other count this cast assigns no gift level or value.
    /// </summary>
    private const int GListCount = 3;
    /// <summary>
    /// Read from the caster in Cast and reused by WindSlashOp as the damage level.
    /// </summary>
    private byte Skill_Level;
    //持续时间
    private float BUFF_TIME = 0f;
    //攻击时间
    private float ATK_TIME = 0.0f;
    //伤害时间
    private float DMG_TIME = 0.0f;
    
    /// <summary>
    /// A level of zero means the gift is off; WindSlashOp checks each level before applying its
    /// effect.
    /// </summary>
    private byte HEAL_LEVEL;
    private byte ATK_LEVEL;
    private byte CURE_LEVEL;

    private List<DWORD> HEAL_VALUE;
    private List<DWORD> ATK_VALUE;
    private List<DWORD> CURE_VALUE;

    /// <summary>
    /// These stay null unless the library lists exactly EffectCount buffs, and WindSlashOp skips a
    /// buff that is null.
    /// </summary>
    private BuffInfoC ATK_BUFF_INFO;
    private BuffInfoC CURE_BUFF_INFO;

    public override void Cast(SkillContext context)
    {
        CanPlacedUnit caster = context.caster;
        CanPlacedUnit target = context.target;
        SkillInfoC skillInfo = context.skillInfo;
        Skill_Level = TelvaTorLib.setMonsterHeroSkillLevel(caster);
        List<GiftAttribute> GiftList = TelvaTorLib.setMonsterHeroGift(caster, skillInfo);
        Vector3 position = target.getPerformer().getPosition();

        ushort GameGrid = (ushort)skillInfo.MaxRange.GetValue();

        var gList = skillInfo.GiftList;
        // Gift IDs are compared with positions 0, 1 and 2 of the skill's gift list (heal, attack
        // buff, cure buff); a gift that matches none of them is ignored.
        if (gList.Count == GListCount)
        {
            foreach (var gift in GiftList)
            {
                var giftID = (ushort)gift.GiftID;
                var giftLevel = (byte)gift.GiftLevel;
                GiftInfo info = JokerConfig.Skill_Set.getInstance().GetGiftInfoByID(giftID);

                // Gift levels start at 1, so level 1 reads LvInfo[0].
                var vals = info.LvInfo[giftLevel - 1].vals;

                if (giftID == gList[0].GiftID.GetValue())//治疗天赋
                {
                    HEAL_LEVEL = giftLevel;
                    HEAL_VALUE = vals;
                }
                else if (giftID == gList[1].GiftID.GetValue())//战意天赋
                {
                    ATK_LEVEL = giftLevel;
                    ATK_VALUE = vals;
                }
                else if (giftID == gList[2].GiftID.GetValue())//痊愈天赋
                {
                    CURE_LEVEL = giftLevel;
                    CURE_VALUE = vals;
                }
            }
        }

        // This must come before the AOE is pushed, because BragoEffect sets ATK_TIME (1.55
        // seconds), which becomes the AOE delay.
        BragoEffect(caster, caster.getPerformer().getPosition(), skillInfo, GiftList);

        SkillLibInfoC libInfo = SkillLibInfoC_Reader.getInstance().getInfo(skillInfo.LibId.GetValue());
        // Buff 0 is the attack buff and buff 1 the cure buff, and both are loaded only when
        // exactly two buffs are listed.
        if (libInfo.BuffIDList.Count == EffectCount)
        {
            ATK_BUFF_INFO = BuffInfoC_Reader.getInstance().getInfo(libInfo.BuffIDList[0].BuffID.GetValue()); //战意增益BuffID
            CURE_BUFF_INFO = BuffInfoC_Reader.getInstance().getInfo(libInfo.BuffIDList[1].BuffID.GetValue()); //痊愈延续BuffID
        }

        // The area is centred on the caster's own cell and scans both ground and sky layers;
        // WindSlashOp receives the units found there once ATK_TIME has passed.
        pack.PushTask(new GenericAOE(ATK_TIME, caster, skillInfo, caster.getCell(), TelvaTorLib.getAoeCellsByBigSize(skillInfo),
           WindSlashOp, new GLayerType_Enum[] { GLayerType_Enum.GLayerType_Ground, GLayerType_Enum.GLayerType_Sky }));
    }
    /// <summary>
    /// AOE效果
    /// </summary>
    private void WindSlashOp(CanPlacedUnit Caster, SkillInfoC Info, List<CanPlacedUnit> Units)
    {
        //这个技能仅命中建筑物一次
        LittleWhiteLib.FilterUnitToOne(UnitsType_Enum.UnitsType_DefenceFlag, ref Units);
        // Only enemies take damage. Each one gets a pooled damage context filled with source,
        // target and skill ID, and its value is then computed at Skill_Level.
        foreach (var IterUnit in Units)
        {
            if (IterUnit.sideType != Caster.sideType)
            {
                var DamageContext = DamageFactory.DamageContextPool.GetObject();
                DamageContext.srcUnit = Caster;
                DamageContext.target = IterUnit;
                DamageContext.srcSkillID = Info.id.GetValue();

                BragoIntvValue.calcSkillDamage(DamageContext, Skill_Level);

                pack.PushTask(new DoDamage(0, DamageContext));
            }
        }
        // The heal and the buffs below run once per area pass, whether or not an enemy was hit.
        // The heal targets the caster and is skipped when the heal gift is off or HP is already
        // full.
        if (HEAL_LEVEL > 0 && Caster.unitAttribute.HP != Caster.FullHp)
        {
            float healCount = BragoIntvValue.calcGiftHealValue(Caster, Info, HEAL_LEVEL);

            pack.PushTask(new DoHeal(0.0f, Caster, Caster, Info.id.GetValue(), healCount));
        }

        // The attack buff goes on the caster at once, at the attack gift's level.
        if (ATK_LEVEL > 0 && ATK_BUFF_INFO != null)
        {
            pack.PushTask(new AddBuff(0, Caster, Caster, this.ATK_BUFF_INFO, ATK_LEVEL));
        }

        // The cure buff goes on the caster after BUFF_TIME, at the cure gift's level.
        if (CURE_BUFF_INFO != null && CURE_LEVEL > 0)
        {
            pack.PushTask(new AddBuff((BUFF_TIME), Caster, Caster, this.CURE_BUFF_INFO, CURE_LEVEL));
        }
    }

    /// <summary>
    /// Prints the given cells on the grid taken from the AI manager.
    /// </summary>
    public void AoeCellOP1(CanPlacedUnit caster, SkillInfoC Info, List<Cell> Cells)
    {
        GameGridN m_gGameGridN = GameAttack.gCtl.GetAIManager().GetGameGridN();
        GameGridNHelper.PrintCells(m_gGameGridN, Cells);
    }

    /// <summary>
    /// 技能特效
    /// </summary>
    private void BragoEffect(CanPlacedUnit hero, Vector3 HitPosition, SkillInfoC info, List<GiftAttribute> GiftInfoList)
    {
        //技能动画
        hero.getPerformer().getAnimController().PlaySkill(0, true);
        // A rigid time of 2.35 seconds matches the 2350 ms forced-move state on the next line, so
        // both locks last the same span.
        hero.SetRigid(2.35f);
        hero.getUnitStateCtrl().enterState(UNIT_STATE.US_FORCEDMOVE, 2350);

        //技能释放特效

        Spawner Effect;
        PerformHandler HandleEffect;

        MaterialHandler mHandle;

        float beginTime = 0.0f;
        float shakeLen = 1.1f;
        float shakeEnd = 0.1f;
        beginTime = 0f;
        Effect = new Spawner("Efx/Skill/Eragon_Skill");
        HandleEffect = new PerformHandler(Effect, hero.getPerformer().getGameObject());
        // The effect attaches to the hero's game object with no offset, shows at once and is
        // destroyed after 3 seconds.
        HandleEffect.Show(beginTime, hero.getPerformer().getGameObject(), new Vector3(0, 0, 0));
        HandleEffect.Destroy(3f, false);
        HandleEffect.Start();

        pack.MarkAsUnstoppable(0.57f);

        // Cast reads ATK_TIME right after this call and uses it as the AOE delay.
        ATK_TIME = 1.55f;
        DMG_TIME = 0F;
    }
}
