/*
 * Runs one monster skill: it reads gift levels and buff definitions for the caster, then hits a
 * 3×3 ground area around the caster. Cast fills the level, value-list and buff fields and queues a
 * GenericAOE whose callback, AoeOp, uses those fields once the area's units are known. AoeOp puts
 * an attack-down buff on each eligible enemy and picks a single strike target, preferring an enemy
 * hero or boss. GetCanPlacedUnitByFarsideRange makes the distance comparison for that pick.
 * FranzEffect and FranzAddDmg only queue animation, sound, particle and material effects, with
 * their delays counted in seconds from the cast.
 */
using System;
using System.Collections.Generic;
using inch.dramevo;
using Harmonic;
using UnityEngine;

/// <summary>
/// Skill_ID:Z00056
/// 萌芽锋刃
/// ＊打到对方英雄时，眩晕对方，并追加伤害。
/// ＊每次攻击均会降低对方远近战攻击和技能伤害。
/// </summary>
public class FranzIntvMonster : SkillScript
{
    /// <summary>
    /// Number of buff IDs the skill library entry must list (stun first, attack-down second) before
    /// either buff field is set.
    /// </summary>
    private const Int32 EffectCount = 2;
    /// <summary>
    /// Number of gifts GiftList must hold before any gift level is read: index 0 is hero damage, 1
    /// is stun, 2 is attack-down.
    /// </summary>
    private const Int32 GListCount = 3;

    /// <summary>
    /// These fields keep their values between casts; a level left at 0 or a list or buff left null
    /// turns its effect off in AoeOp.
    /// </summary>
    private Byte Skill_Level;
    private Byte HERO_DMG_LEVEL;
    private Byte STUN_LEVEL;
    private Byte ATK_DOWN_LEVEL;
    List<DWORD> HERO_DMG_VALUES;
    List<DWORD> STUN_VALUES;
    List<DWORD> ATK_DOWN_VALUES;
    private BuffInfoC STUN_BUFF_INFO;
    private BuffInfoC ATK_DOWN_BUFF_INFO;
    /// <summary>
    /// Delay for the stun buff and for the strike's DoDamage; at 1.3 it matches the point in
    /// FranzEffect where the final effect and camera shake start.
    /// </summary>
    private float BUFF_TIME_CASTER = 1.3f;
    /// <summary>
    /// Delay for the attack-down buff that AoeOp gives each eligible enemy.
    /// </summary>
    private float BUFF_TIME_DEFEND = 1.3f;

    public FranzIntvMonster() { }

    public override void Cast(SkillContext context)
    {
        var caster = context.caster;
        var target = context.target;
        var skillInfo = context.skillInfo;

        // Stored in a field because AoeOp runs later, from the queued AOE, and needs it for the
        // base skill damage.
        Skill_Level = TelvaTorLib.setMonsterHeroSkillLevel(caster);
        var dic = TelvaTorLib.setMonsterHeroGift(caster, skillInfo);
        //计算技能等级相关------------------------------------

        var tuples = skillInfo.GiftList;
        // If GiftList isn't exactly three long, no gift is read, and the three levels and lists
        // keep whatever an earlier cast left in them.
        if (tuples.Count == GListCount)
        {
            foreach (var kvp in dic)
            {
                var giftID = kvp.GiftID;
                var giftLevel = kvp.GiftLevel;
                var giftinfo = JokerConfig.Skill_Set.getInstance().GetGiftInfoByID(giftID);
                // Gift levels start at 1, so level 1 reads LvInfo[0] and level 3 reads LvInfo[2].
                var valueList = giftinfo.LvInfo[giftLevel - 1].vals;
                // A gift matching none of the three GiftList IDs is skipped.
                if (giftID == tuples[0].GiftID.GetValue())
                {
                    HERO_DMG_LEVEL = giftLevel;
                    HERO_DMG_VALUES = valueList;
                }
                else if (giftID == tuples[1].GiftID.GetValue())
                {
                    STUN_LEVEL = giftLevel;
                    STUN_VALUES = valueList;
                }
                else if (giftID == tuples[2].GiftID.GetValue())
                {
                    ATK_DOWN_LEVEL = giftLevel;
                    ATK_DOWN_VALUES = valueList;
                }
            }
        }

        var info = DataReaderClassEx<SkillLibInfoC, SkillLibInfoC_Reader>.getInstance().getInfo(skillInfo.LibId.GetValue());
        // Both buff fields are set only when the entry lists exactly two buffs; otherwise they
        // keep their earlier values, and a null one turns off its buff.
        if (info.BuffIDList.Count == EffectCount)
        {
            STUN_BUFF_INFO = DataReaderClassEx<BuffInfoC, BuffInfoC_Reader>.getInstance().getInfo(info.BuffIDList[0].BuffID.GetValue());
            ATK_DOWN_BUFF_INFO = DataReaderClassEx<BuffInfoC, BuffInfoC_Reader>.getInstance().getInfo(info.BuffIDList[1].BuffID.GetValue());
        }

        // Nothing is hit here; AoeOp gets the units found in the 3×3 cells around the caster's
        // cell on the ground layer.
        pack.PushTask(new GenericAOE(0f, caster, skillInfo, caster.getCell(), TelvaTorLib.getAoeCellsByBigSize(3, 3), AoeOp, new[] { GLayerType_Enum.GLayerType_Ground }));
    }

    /// <summary>
    /// Units is the AOE's list. A unit can get attack-down and can also be the strike target, and
    /// only one unit gets the strike's damage.
    /// </summary>
    private void AoeOp(CanPlacedUnit Caster, SkillInfoC Info, List<CanPlacedUnit> Units)
    {
        CanPlacedUnit MinHpHeroOrMinHpUnit = null;
        Boolean MinHpHeroIsFriend = false;
        foreach (var targetUnit in Units)
        {
            // Attack-down needs the buff and a level above 0, and goes only to units on a side
            // other than the caster's that pass CanAddBuff, whether or not the caster can attack
            // them.
            if (ATK_DOWN_BUFF_INFO != null && ATK_DOWN_LEVEL > 0 && targetUnit.sideType != Caster.sideType && LittleWhiteLib.CanAddBuff(targetUnit, Info))
            {
                pack.PushTask(new AddBuff(BUFF_TIME_DEFEND, Caster, targetUnit, ATK_DOWN_BUFF_INFO, ATK_DOWN_LEVEL));
            }
            // Only units other than the caster that it can attack by its attack type can become
            // the strike target.
            if (targetUnit != Caster && Caster.CanAtkByAtkType(targetUnit))
            {
                // Once an enemy hero or boss has been picked, only other heroes and bosses are
                // compared, so ordinary units can no longer displace it.
                if (MinHpHeroIsFriend)
                {
                    if (targetUnit.unitAttribute.unitsType != UnitsType_Enum.UnitsType_Hero
                        && targetUnit.unitAttribute.unitsType != UnitsType_Enum.UnitsType_Boss) continue;
                    MinHpHeroOrMinHpUnit = GetCanPlacedUnitByFarsideRange(Caster, MinHpHeroOrMinHpUnit, targetUnit);
                }
                else
                {
                    // The first enemy hero or boss replaces any ordinary unit picked so far, with
                    // no distance check, and switches to hero-only comparison.
                    if (targetUnit.unitAttribute.unitsType == UnitsType_Enum.UnitsType_Hero
                        || targetUnit.unitAttribute.unitsType == UnitsType_Enum.UnitsType_Boss)
                    {
                        if (Caster.sideType != targetUnit.sideType)
                        {
                            MinHpHeroIsFriend = true;
                            MinHpHeroOrMinHpUnit = targetUnit;
                            continue;
                        }
                    }

                    MinHpHeroOrMinHpUnit = GetCanPlacedUnitByFarsideRange(Caster, MinHpHeroOrMinHpUnit,targetUnit);
                }
            }
        }
        // Runs even when no target was found; FranzEffect then skips only the turn toward the
        // target.
        FranzEffect(Caster, MinHpHeroOrMinHpUnit);

        if (MinHpHeroOrMinHpUnit != null)
        {
            var damageContext = DamageFactory.DamageContextPool.GetObject();
            damageContext.srcUnit = Caster;
            damageContext.target = MinHpHeroOrMinHpUnit;
            damageContext.srcSkillID = Info.id.GetValue();
            FranzSkillValue.calcSkillDamage(damageContext, Skill_Level);

            Boolean isStun = false;
            // The flag is true only when the pick is an enemy hero or boss, so bonus damage and
            // stun never fall on ordinary units.
            if (MinHpHeroIsFriend)
            {
                if (HERO_DMG_LEVEL > 0)
                {
                    // The bonus goes into extraPhysicsDmg on top of the base calcSkillDamage
                    // result, and its effects come from FranzAddDmg.
                    var extraDmg = FranzSkillValue.calcHeroDamage(Caster, HERO_DMG_LEVEL, HERO_DMG_VALUES);
                    damageContext.extraPhysicsDmg += extraDmg;
                    FranzAddDmg(Caster, MinHpHeroOrMinHpUnit);
                }

                // calcIsStun decides whether a stun lands; on a miss no stun buff is queued, but
                // the strike still deals damage.
                if (STUN_BUFF_INFO != null && STUN_LEVEL > 0 && LittleWhiteLib.CanAddBuff(MinHpHeroOrMinHpUnit, Info))
                {
                    isStun = FranzSkillValue.calcIsStun(Caster, MinHpHeroOrMinHpUnit, Info, STUN_LEVEL);
                    if (isStun)
                    {
                        pack.PushTask(new AddBuff(BUFF_TIME_CASTER, Caster, MinHpHeroOrMinHpUnit, STUN_BUFF_INFO, STUN_LEVEL));
                    }
                }
            }
            // Damage is queued for the pick whether or not the hero branches ran.
            pack.PushTask(new DoDamage(BUFF_TIME_CASTER, damageContext));
        }
    }

    /// <summary>
    /// Keeps the current pick (target) or replaces it with challenger, preferring the unit farther
    /// from the caster and, on equal distance, the one with more HP. Distances are edge to edge:
    /// the centre distance minus half of each UnitVolume. With volumes 2 and 2 at a centre distance
    /// of 5, the target's gap is 5−1−1=3; a challenger of volume 4 at distance 7 gives 7−1−2=4,
    /// which is larger, so the challenger wins.
    /// </summary>
    private CanPlacedUnit GetCanPlacedUnitByFarsideRange(CanPlacedUnit caster, CanPlacedUnit target, CanPlacedUnit challenger)
    {
        // Units on the caster's own side never replace the current pick.
        if (challenger.sideType == caster.sideType) return target;

        var distance = 0f;
        var back = target == null ? 0f : Vector3.Distance(caster.getPerformer().getPosition(), target.getPerformer().getPosition())
            - caster.unitAttribute.UnitVolume * 0.5f - target.unitAttribute.UnitVolume * 0.5f;
        var hp = target == null ? 0f : target.unitAttribute.HP;
        
        var casterRadius = caster.unitAttribute.UnitVolume * 0.5f;
        var challengerRadius = challenger.unitAttribute.UnitVolume * 0.5f;
        
        distance = Vector3.Distance(caster.getPerformer().getPosition(), challenger.getPerformer().getPosition());
        distance = distance - casterRadius - challengerRadius;

        // With no pick yet, or a pick that overlaps the caster (gap 0 or less), the challenger is
        // taken without comparison.
        if (back <= 0 || target == null)
        {
            back = distance;
            hp = challenger.unitAttribute.HP;
            return challenger;
        }

        // Equal gaps are settled by HP, and a tie in HP keeps the current pick.
        if (distance == back)
        {
            var tempHp = challenger.unitAttribute.HP;
            if (tempHp > hp)
            {
                hp = tempHp;
                return challenger;
            }
            else
            {
                return target;
            }
        }
        else if (distance > back)
        {
            back = distance;
            hp = challenger.unitAttribute.HP;
            return challenger;
        }
        return target;
    }

    /// <summary>
    /// Queues the skill's look and feel: the cast animation, 2.4 of rigid time, a forced-move
    /// state, and particle and material effects placed along a timeline held in Anim1.
    /// </summary>
    private void FranzEffect(CanPlacedUnit caster, CanPlacedUnit target)
    {
        caster.getPerformer().getAnimController().PlaySkill(0, false);
        caster.SetRigid(2.4f);
        caster.getUnitStateCtrl().enterState(UNIT_STATE.US_FORCEDMOVE, 2400);
        pack.PushTask(new PlaySkillSound(caster, "Audio/Hero/Audio_Hero_Franz_Skill", 0f, 1f));

        // Points from the caster toward the main camera; scaled by 25, it is the offset at which
        // Franz_02 appears.
        Vector3 shootDir = Camera.main.transform.position - caster.getPerformer().getPosition();
        shootDir.Normalize();
        Vector3 distance = shootDir * 25f;

        // At time 0 the caster is turned toward the target on the XZ plane, and only when a target
        // exists.
        float Anim1 = 0f;
        if (target != null)
        {
            var spawner_0 = new Spawner(caster.getPerformer().getGameObject());
            var performHandler_0 = new PerformHandler(spawner_0, spawner_0.GetActualObject());
            performHandler_0.PointAtPlane(Anim1, target.getPerformer().getGameObject(), Vector3.zero, 0.5f, 0, POINT_AT_PLANE.XZ);
            performHandler_0.Start();
        }
        // From here the effects start at 0.2: both weapons are tinted, Franz_01 and Franz_02
        // appear, and Franz_04 is attached to the two sockets.
        Anim1 += 0.2f;

        var spawner_9 = new Spawner("Efx/Skill/Franz_01");
        var performHandler_9 = new PerformHandler(spawner_9, caster.getPerformer().getGameObject());
        performHandler_9.Show(Anim1, caster.getPerformer().getPosition(), Vector3.zero);
        performHandler_9.Destroy(Anim1 + 2.5f, false);
        performHandler_9.Start();

        var spawner_10 = new Spawner("Efx/Skill/Franz_02");
        var performHandler_10 = new PerformHandler(spawner_10, caster.getPerformer().getGameObject());
        performHandler_10.Show(Anim1, caster.getPerformer().getPosition(), distance);
        performHandler_10.Destroy(Anim1 + 2.5f, false);
        performHandler_10.Start();

        var spawner_4 = new Spawner(caster.getPerformer().getGameObject());
        var Matmaterial = new MaterialHandler(spawner_4.GetActualObject());
        Matmaterial.MaterialParamChange(Anim1, 0.1f, "Berserker_Weapon_L", "_Color", new Vector4(2f, 0.6f, 0.36f, 1f) * 1.1f);
        Matmaterial.MaterialParamChange(Anim1, 0.1f, "Berserker_Weapon_R", "_Color", new Vector4(2f, 0.6f, 0.36f, 1f) * 1.1f);
        // 1.5 after the tint starts (1.7 in all), both weapons fade to the second colour over
        // 0.75.
        Matmaterial.MaterialParamChange(Anim1 + 1.5f, 0.75f, "Berserker_Weapon_L", "_Color", new Vector4(1, 0, 0, 0));
        Matmaterial.MaterialParamChange(Anim1 + 1.5f, 0.75f, "Berserker_Weapon_R", "_Color", new Vector4(1, 0, 0, 0));
        Matmaterial.Start();

        var spawner_5 = new Spawner("Efx/Skill/Franz_04");
        var performHandler_5 = new PerformHandler(spawner_5, caster.getPerformer().getGameObject());
        performHandler_5.Show(Anim1, caster.GetSocket("Socket_003"), Vector3.zero);
        performHandler_5.Follow(Anim1, 1.6f, caster.GetSocket("Socket_003"));
        // Particle emission stops at 1.4 but the object lasts until 3.2, so particles already
        // emitted can finish.
        performHandler_5.HaltPs(Anim1 + 1.2f);
        performHandler_5.Destroy(Anim1 + 3, false);
        performHandler_5.Start();

        var spawner_6 = new Spawner("Efx/Skill/Franz_04");
        var performHandler_6 = new PerformHandler(spawner_6, caster.getPerformer().getGameObject());
        performHandler_6.Show(Anim1, caster.GetSocket("Socket_002"), Vector3.zero);
        performHandler_6.Follow(Anim1, 1.6f, caster.GetSocket("Socket_002"));
        performHandler_6.HaltPs(Anim1 + 1.2f);
        performHandler_6.Destroy(Anim1 + 3, false);
        performHandler_6.Start();

        // Franz_03 starts at 0.65.
        Anim1 += 0.45f;
        var spawner_11 = new Spawner("Efx/Skill/Franz_03");
        var performHandler_11 = new PerformHandler(spawner_11, caster.getPerformer().getGameObject());
        performHandler_11.Show(Anim1, caster.getPerformer().getGameObject(), Vector3.zero);
        performHandler_11.Destroy(Anim1 + 2.5f, false);
        performHandler_11.Start();

        // Anim1 is now 1.3: Franz_05 appears 4 units ahead of the caster along its local Z axis
        // and aims at a point 8 ahead, while its material values change over 0.55.
        Anim1 += 0.65f;
        var spawner_7 = new Spawner("Efx/Skill/Franz_05");
        var performHandler_7 = new PerformHandler(spawner_7, caster.getPerformer().getGameObject());
        performHandler_7.Show(Anim1, caster.getPerformer().getGameObject(), new Vector3(0, 0, 4f));
        performHandler_7.PointAt(Anim1, caster.getPerformer().getGameObject(), new Vector3(0, 0, 8f), 0, 0);
        performHandler_7.Destroy(Anim1 + 2.5f, false);
        performHandler_7.Start();

        var Matmaterial2 = new MaterialHandler(spawner_7.GetActualObject());
        Matmaterial2.MaterialParamChange(Anim1, 0.55f, "Franz_05_IIIIIIIII", "_Sy", 1.2f);
        Matmaterial2.MaterialParamChange(Anim1, 0.55f, "Franz_05_IIIIIIIII", "_Oy", -0.1f);
        Matmaterial2.Start();
        // The shake starts at 1.3, the same moment as the queued damage.
        pack.PushTask(new DoShakeCamera("Franz", 1f, Anim1, true));
    }

    /// <summary>
    /// Queues two extra effects at 0.3 on the caster's sockets 002 and 003, following them for 2.5
    /// and removed at 2.3. It is called only when hero bonus damage is added.
    /// </summary>
    private void FranzAddDmg(CanPlacedUnit caster, CanPlacedUnit target)
    {
        const float time = 0.3f;
        var spawner_0 = new Spawner("Efx/Skill/Franz_06");
        var performHandler_0 = new PerformHandler(spawner_0, caster.getPerformer().getGameObject());
        performHandler_0.Show(time, caster.GetSocket("Socket_002"), Vector3.zero);
        performHandler_0.Follow(time, 2.5f, caster.GetSocket("Socket_002"));
        performHandler_0.Destroy(time + 2f, false);
        performHandler_0.Start();

        var spawner_1 = new Spawner("Efx/Skill/Franz_07");
        var performHandler_1 = new PerformHandler(spawner_1, caster.getPerformer().getGameObject());
        performHandler_1.Show(time, caster.GetSocket("Socket_003"), Vector3.zero);
        performHandler_1.Follow(time, 2.5f, caster.GetSocket("Socket_003"));
        performHandler_1.Destroy(time + 2f, false);
        performHandler_1.Start();
    }
}
