/*
 * Exclusive-skill scripts and their paired buff scripts for several units. Each Cast reads the
 * caster, target and passive skill item from the SkillContext and then takes one of three paths:
 * it changes attributes through LittleWhiteLib; it edits the damage fields carried on the context;
 * or it looks up a BuffInfoC from the skill's BuffIDList and queues AddBuff, DoHeal or DoDamage
 * tasks on pack. Values a buff needs later are written with SetParamter under a buff id and a
 * string key before its AddBuff is queued, and the buff's Act reads them back with GetParamter.
 * GetSkillEfxValues and GetSkillEfxAttr pass pars[2]/pars[3] or pars[0]/pars[1] on to
 * LittleWhiteLib as a skill id and level.
 */
using inch.dramevo;

/// <summary>
/// On a normal-attack hit, raises the target's physical defence to its magic defence and lowers the
/// magic defence by the same amount, then marks the target with a buff so a marked target is
/// skipped.
/// </summary>
public class ArriettyExclusive2 : SkillScript
{
    /// <summary>
    /// Loaded from the first BuffIDList entry on each cast when that list is non-empty; otherwise
    /// it keeps whatever an earlier cast loaded, which may be null.
    /// </summary>
    private BuffInfoC DEF_EXCHANGE_BUFF_INFO;

    public override void Cast(SkillContext context)
    {
        //施法单位
        CanPlacedUnit caster = context.caster;

        //目标单位（如果有多个目标调用多次）
        CanPlacedUnit target = context.damageItem.target;

        //技能ID
        PsvtSkillItem psvSkillItem = context.psvSkillItem;

        // Only damage whose source skill is the caster's normal skill triggers the effect; hits
        // from any other skill return before any lookup or change.
        if (context.damageItem.srcSkillID != caster.unitAttribute.normalSkillId)
            return;

        if (psvSkillItem.libInfo.BuffIDList.Count > 0)
            this.DEF_EXCHANGE_BUFF_INFO = DataReaderClassEx<BuffInfoC, BuffInfoC_Reader>.getInstance().getInfo
                (psvSkillItem.libInfo.BuffIDList[0].BuffID.GetValue());

        // Null when no entry was ever found, so the cast ends with no attribute change and no
        // buff.
        if (null == this.DEF_EXCHANGE_BUFF_INFO)
            return;

        // A CurrLv of 1 or more means the target already carries the exchange buff, so neither the
        // defence change nor a second buff is applied.
        BuffStatus debuff = target.HasBuff(this.DEF_EXCHANGE_BUFF_INFO.id.GetValue());

        if (debuff.CurrLv >= 1)
            return;

        //calc and set skill value
        this.calcSkillValue(context);

        // Both defences are truncated to int before the deltas are computed.
        int tarPhyDef = (int)target.Defence;
        int tarMagDef = (int)target.MagicDefence;

        // Example: physical 100 and magic 300 give deltas of +200 physical and -200 magic, which
        // would swap the two values if the enhancements add to them. When magic is equal or lower,
        // nothing changes.
        if (tarMagDef > tarPhyDef) // 如果角色的法术防御力比物理防御力还要高
        {
            int phyValueChange = (-tarPhyDef + tarMagDef);
            int magValueChange = (-(tarMagDef - tarPhyDef));

            // Both enhancements use the same source key, "skill" followed by the skill id (id 5
            // gives "skill5").
            target.AttrEnhance("skill" +
                (int)psvSkillItem.id, AttrEnhanceType.PhysicDefPlus, phyValueChange);
            target.AttrEnhance("skill" +
                (int)psvSkillItem.id, AttrEnhanceType.MagicDefPlus, magValueChange);
        }

        // The marker buff is queued at level 1 even when the defences were not changed because
        // magic defence was not higher.
        pack.PushTask(new AddBuff(0.0f, caster, target, this.DEF_EXCHANGE_BUFF_INFO, 1));

    }
    /// <summary>
    /// Applies AttrChange to the damaged target, not to the caster as the other AttrChange scripts
    /// here do.
    /// </summary>
    private void calcSkillValue(SkillContext context)
    {
        LittleWhiteLib.AttrChange(context.damageItem.target, context, true);
    }
    /// <summary>
    /// pars[2] and pars[3] are narrowed to ushort and byte and used as the source skill id and
    /// level.
    /// </summary>
    public override int[] GetSkillEfxValues(params int[] pars)
    {
        return LittleWhiteLib.CalcSkillValue((ushort)pars[2], (byte)pars[3]);
    }
}

/// <summary>
/// Act and Remove are empty, so this buff has no effect of its own in this script.
/// </summary>
public class ArriettyExclusive2Buff : BuffScript
{
    public override void Act(BuffContext context)
    {
    }

    public override void Remove(BuffContext context)
    {
    }
}
/// <summary>
/// Heals every ally on the ground and sky layers, then gives the caster a buff that carries a value
/// derived from the total healing.
/// </summary>
public class ArriettyExclusive3 : SkillScript
{
    /// <summary>
    /// Refreshed from the first BuffIDList entry when present; otherwise the value from an earlier
    /// cast is kept.
    /// </summary>
    private BuffInfoC MAGIC_BUFF_INFO;

    public override void Cast(SkillContext context)
    {
        //施法单位
        CanPlacedUnit caster = context.caster;

        PsvtSkillItem psvSkillItem = context.psvSkillItem;

        // Allies are selected by the caster's side and by the two layers given.
        System.Collections.Generic.List<CanPlacedUnit> teamUnits =
            TelvaTorLib.getTeamUnits(caster.sideType, GLayerType_Enum.GLayerType_Ground, GLayerType_Enum.GLayerType_Sky);

        // Example: heals of 200, 150 and 50 give a total of 400.
        float totalHeal = 0.0f;
        foreach (CanPlacedUnit var in teamUnits)
        {
            float healVal = this.calcSkillValue(context, var);
            // A heal task is queued for every ally, including those at full health, whose heal is
            // 0.
            pack.PushTask(new DoHeal(0.0f, caster, var, psvSkillItem.id, healVal));

            totalHeal += healVal;
        }

        // The buff lookup runs after the heals are queued, so the heals go out even if the buff
        // turns out to be missing.
        if (psvSkillItem.libInfo.BuffIDList.Count > 0)
            this.MAGIC_BUFF_INFO = DataReaderClassEx<BuffInfoC, BuffInfoC_Reader>.getInstance().getInfo
                (psvSkillItem.libInfo.BuffIDList[0].BuffID.GetValue());

        if (null == this.MAGIC_BUFF_INFO)
            return;

        // Example: a total heal of 400 gives a break value of 20.
        float breakVal = this.calcBreakValue(context, totalHeal);

        // The value is stored under the buff's id and the key shared with ArriettyExclusive3Buff
        // before AddBuff is queued, so the buff's Act can find it.
        caster.GetBuffController().SetParamter
            (this.MAGIC_BUFF_INFO.id.GetValue(), ArriettyExclusive3Buff.KEY_MAGIC_BREAK_VALUE, breakVal);
        pack.PushTask(new AddBuff(0.0f, caster, caster, this.MAGIC_BUFF_INFO, 1));
    }
    /// <summary>
    /// 计算治疗数值
    /// </summary>
    /// <param name="context"></param>
    /// <returns></returns>
    private float calcSkillValue(SkillContext context, CanPlacedUnit target)
    {
        // The base heal depends on the caster, the skill info and the passive level, and is the
        // same for every ally.
        float healVal = LittleWhiteLib.CalcHeal(context.caster, context.skillInfo, false, context.psvSkillItem.lv);

        // Caps the heal at the target's missing HP. Example: FullHp 1000, HP 800 and a base heal
        // of 300 give 200.
        float maxHealVal = target.FullHp - target.unitAttribute.HP;
        return System.Math.Min(healVal, maxHealVal);
    }
    private float calcBreakValue(SkillContext context, float totalHeal)
    {
        // The break value is one twentieth of all healing done in this cast.
        return (totalHeal / 20.0f);
    }
    public override int[] GetSkillEfxValues(params int[] pars)
    {
        return LittleWhiteLib.CalcSkillValue((ushort)pars[2], (byte)pars[3]);
    }
}

/// <summary>
/// Buff half of ArriettyExclusive3; its values come from the caster's buff controller, not from its
/// own fields.
/// </summary>
public class ArriettyExclusive3Buff : BuffScript
{
    /// <summary>
    /// Key that ArriettyExclusive3.Cast writes and Act reads; both sides must use this same string.
    /// </summary>
    public const string KEY_MAGIC_BREAK_VALUE = "KEY_MAGIC_BREAK_VALUE";

    public override void Act(BuffContext context)
    {
        CanPlacedUnit caster = context.self;
        BuffStatus buff = context.buffStatus;

        // Read by the buff's own runtime ID, which matches the id Cast wrote to when the buff
        // info's id and the runtime ID agree.
        float breakVal = caster.GetBuffController().GetParamter<float>(buff.ID, KEY_MAGIC_BREAK_VALUE);

    }
    public override void Remove(BuffContext context)
    {
    }
    /// <summary>
    /// Lowers weakenMagDef on the damage context by the given amount; 20 lowers it by 20.
    /// </summary>
    private void calcSkillValue(ref BuffContext context, float magBreakValue)
    {
        context.damageContext.weakenMagDef -= magBreakValue;
    }
}
/// <summary>
/// Applies the passive's attribute change to the caster itself.
/// </summary>
public class BragoExclusive1 : SkillScript
{
    public override void Cast(SkillContext context)
    {
        //施法单位
        CanPlacedUnit caster = context.caster;
        calcSkillValue(caster, context);
    }

    private void calcSkillValue(CanPlacedUnit self, SkillContext context)
    {
        LittleWhiteLib.AttrChange(self, context, true);
    }

    public override int[] GetSkillEfxValues(params int[] pars)
    {
        return LittleWhiteLib.CalcSkillValue((ushort)pars[2], (byte)pars[3]);
    }
    /// <summary>
    /// pars[0] and pars[1] are used as the skill id and level for the exclusive-skill attribute
    /// summary.
    /// </summary>
    public override BattleAttribute GetSkillEfxAttr(params int[] pars)
    {
        BattleAttribute retArr = LittleWhiteLib.CalcExclusiveSkillValue((ushort)pars[0], (byte)pars[1]);

        return retArr;
    }
}
/// <summary>
/// Applies the passive's attribute change to the caster, in the same way as BragoExclusive1.
/// </summary>
public class BragoExclusive2 : SkillScript
{
    public override void Cast(SkillContext context)
    {
        //施法单位
        CanPlacedUnit caster = context.caster;
        calcSkillValue(caster, context);
    }

    private void calcSkillValue(CanPlacedUnit self, SkillContext context)
    {
        LittleWhiteLib.AttrChange(self, context, true);
    }

    public override int[] GetSkillEfxValues(params int[] pars)
    {
        return LittleWhiteLib.CalcSkillValue((ushort)pars[2], (byte)pars[3]);
    }
    public override BattleAttribute GetSkillEfxAttr(params int[] pars)
    {
        BattleAttribute retArr = LittleWhiteLib.CalcExclusiveSkillValue((ushort)pars[0], (byte)pars[1]);

        return retArr;
    }
}
/// <summary>
/// Computes a weaken value, stores it under the first buff's id and adds the second buff to the
/// caster.
/// </summary>
public class BragoExclusive3 : SkillScript
{
    private BuffInfoC TYANT_BUFF_INFO;
    private BuffInfoC TYANTADD_BUFF_INFO;

    public override void Cast(SkillContext context)
    {
        //施法单位
        CanPlacedUnit caster = context.caster;
        PsvtSkillItem psvSkillItem = context.psvSkillItem;

        // Index 1 is read whenever the list is non-empty, so this skill's data needs at least two
        // buff entries.
        if (psvSkillItem.libInfo.BuffIDList.Count > 0)
        {
            TYANT_BUFF_INFO = DataReaderClassEx<BuffInfoC, BuffInfoC_Reader>.getInstance().getInfo
                (psvSkillItem.libInfo.BuffIDList[0].BuffID.GetValue());

            TYANTADD_BUFF_INFO = DataReaderClassEx<BuffInfoC, BuffInfoC_Reader>.getInstance().getInfo
                (psvSkillItem.libInfo.BuffIDList[1].BuffID.GetValue());
        }

        // Both buffs must resolve; if either is missing, nothing is stored or added.
        if (null == TYANT_BUFF_INFO || null == TYANTADD_BUFF_INFO)
            return;

        float weakenVal = calcWeakenValue(context);

        // The value is keyed by the first buff's id, while the buff that is queued is the second
        // one; BragoExclusive3Buff1 reads it back under its own runtime ID.
        caster.GetBuffController().SetParamter(this.TYANT_BUFF_INFO.id.GetValue(),
                BragoExclusive3Buff1.KEY_WEAKEN_VALUE, weakenVal);
        pack.PushTask(new AddBuff(0.0f, caster, caster, this.TYANTADD_BUFF_INFO, 1));
    }
    private float calcWeakenValue(SkillContext context)
    {
        float weakenVal = 0.0f;

        // The weaken amount depends only on the skill info and the passive level.
        weakenVal = LittleWhiteLib.CalcWeaken(context.skillInfo, context.psvSkillItem.lv);

        return weakenVal;
    }
    public override int[] GetSkillEfxValues(params int[] pars)
    {
        ushort srcSkillId = (ushort)pars[2];
        byte srcSkillLv = (byte)pars[3];

        // A single value is shown, computed with the WeakenResist rule.
        int[] retArr = new int[1];

        retArr[0] = LittleWhiteLib.CalcSkillValue(EffectRule_Type_Enum.WeakenResist, srcSkillId, srcSkillLv);

        return retArr;
    }
    public override BattleAttribute GetSkillEfxAttr(params int[] pars)
    {
        BattleAttribute retArr = LittleWhiteLib.CalcExclusiveSkillValue((ushort)pars[0], (byte)pars[1]);

        return retArr;
    }
}

/// <summary>
/// On the owner's normal attacks, writes the stored weaken value into the outgoing damage context.
/// </summary>
public class BragoExclusive3Buff1 : BuffScript
{
    public const string KEY_WEAKEN_VALUE = "KEY_WEAKEN_VALUE";

    public override void Act(BuffContext context)
    {
        CanPlacedUnit caster = context.self;
        CanPlacedUnit target = context.damageContext.target;

        BuffStatus buff = context.buffStatus;

        if (context.damageContext.srcSkillID == caster.unitAttribute.normalSkillId)
        {
            float weakenVal = caster.GetBuffController().GetParamter<float>(buff.ID, KEY_WEAKEN_VALUE);
            // Assigns rather than adds, so any weakenPhyDef already on this damage context is
            // replaced.
            context.damageContext.weakenPhyDef = weakenVal;
        }
    }

    public override void Remove(BuffContext context)
    {
    }
}
/// <summary>
/// When it acts, reads a buff id from its own library data, adds that buff to its owner and plays a
/// visual effect.
/// </summary>
public class BragoExclusive3Buff2 : BuffScript
{
    private BuffInfoC TYANT_BUFF_INFO;

    public override void Act(BuffContext context)
    {
        CanPlacedUnit caster = context.self;
        BuffStatus buff = context.buffStatus;

        BuffLibInfoC info = DataReaderClassEx<BuffLibInfoC, BuffLibInfoC_Reader>.getInstance().getInfo(context.buffStatus.LibID);
        // The first parameter of the first effect holds the id of the buff to add, so the library
        // data needs at least one effect with at least one parameter.
        int BaopoTyantId = (int)info.EffectList[0].EffectParamList[0].Param.GetValue();

        TYANT_BUFF_INFO = DataReaderClassEx<BuffInfoC, BuffInfoC_Reader>.getInstance().getInfo(BaopoTyantId);

        if (null == TYANT_BUFF_INFO)
            return;

        // If the id resolves to nothing, the method returns before this point and no effect is
        // played.
        pack.PushTask(new AddBuff(0.0f, caster, caster, this.TYANT_BUFF_INFO, 1));

        //播放玩家技能效果
        playEffect(caster);
    }

    private void playEffect(CanPlacedUnit self)
    {
        // Builds a handle on the owner's game object; Show, Follow and Destroy are set on it, and
        // Start is called last.
        Harmonic.Spawner spawner = new Harmonic.Spawner("Efx/Skill/Eragon_Buff");

        Harmonic.PerformHandler handle = new Harmonic.PerformHandler(spawner, self.getPerformer().getGameObject() /*展示该特效的游戏对象*/);

        handle.Show(0.0f, self.getPerformer().getGameObject(), new UnityEngine.Vector3(0.0f, 0.0f, 0.0f));

        handle.Follow(0.0f, 12.0f, self.getPerformer().getGameObject());

        handle.Destroy(11.0f, false);
        handle.Start();
    }
    public override void Remove(BuffContext context)
    {
    }
}

/// <summary>
/// Applies the passive's attribute change to the caster.
/// </summary>
public class BruttoExclusive1 : SkillScript
{
    public override void Cast(SkillContext context)
    {
        //施法单位
        CanPlacedUnit caster = context.caster;
        LittleWhiteLib.AttrChange(caster, context, true);
    }
}
/// <summary>
/// Applies the passive's attribute change to the caster, in the same way as BruttoExclusive1.
/// </summary>
public class BruttoExclusive2 : SkillScript
{
    public override void Cast(SkillContext context)
    {
        //施法单位
        CanPlacedUnit caster = context.caster;
        LittleWhiteLib.AttrChange(caster, context, true);
    }
}
/// <summary>
/// Applies an attribute change to the caster, then adds the healing buff to the caster.
/// </summary>
public class BruttoExclusive3 : SkillScript
{
    private BuffInfoC HEAL_BUFF_INFO;

    public override void Cast(SkillContext context)
    {
        //施法单位
        CanPlacedUnit caster = context.caster;

        PsvtSkillItem psvSkillItem = context.psvSkillItem;
        byte psvSkillLv = psvSkillItem.lv;
        calcSkillValue(caster, context);

        if (psvSkillItem.libInfo.BuffIDList.Count > 0)
            this.HEAL_BUFF_INFO = DataReaderClassEx<BuffInfoC, BuffInfoC_Reader>.getInstance().getInfo
                (psvSkillItem.libInfo.BuffIDList[0].BuffID.GetValue());

        BuffStatus buff = caster.HasBuff(this.HEAL_BUFF_INFO.id.GetValue());

        // The buff level is the passive's level (level 3 gives a level-3 buff), where the other
        // scripts here use level 1.
        pack.PushTask(new AddBuff(0.0f, caster, caster, this.HEAL_BUFF_INFO, (byte)(psvSkillLv)));
    }
    private void calcSkillValue(CanPlacedUnit self, SkillContext context)
    {
        LittleWhiteLib.AttrChange(self, context, true);
    }
}
/// <summary>
/// Each time it acts, heals its owner by a fixed amount with a skill id of 0.
/// </summary>
public class BruttoExclusive3Buff : BuffScript
{
    public override void Act(BuffContext context)
    {
        CanPlacedUnit caster = context.self;
        BuffStatus buff = context.buffStatus;

        float healVal = this.calcHeal(context);
        pack.PushTask(new DoHeal(0.0f, caster, caster, 0, healVal));
    }
    private float calcHeal(BuffContext context)
    {
        // Fixed at 100 regardless of the context.
        return 100.0f;
    }
    public override void Remove(BuffContext context)
    {
    }
}
/// <summary>
/// Heals the caster by the full total of the damage item, using the triggering skill's id. Example:
/// 250 summed damage gives a heal of 250.
/// </summary>
public class ChaosExclusive1 : SkillScript
{
    public override void Cast(SkillContext context)
    {
        //施法单位
        CanPlacedUnit caster = context.caster;

        float totalDmg = DamageFactory.SumDamage(context.damageItem);

        float healVal = this.calcHealValue(context, totalDmg);

        pack.PushTask(new DoHeal(0.0f, caster, caster, context.skillInfo.id.GetValue(), healVal));
    }
    private float calcHealValue(SkillContext context, float totalDmg)
    {
        return totalDmg;
    }
}
/// <summary>
/// Lowers weakenPhyDef on the current damage item by a fixed 100.
/// </summary>
public class ChaosExclusive2 : SkillScript
{
    public override void Cast(SkillContext context)
    {
        //施法单位
        CanPlacedUnit caster = context.caster;

        //技能ID
        PsvtSkillItem psvSkillItem = context.psvSkillItem;

        calcSkillValue(ref context);
    }

    private void calcSkillValue(ref SkillContext context)
    {
        context.damageItem.weakenPhyDef -= 100.0f;
    }
}
/// <summary>
/// Adds extra physical damage that grows with each consecutive cast on the same target.
/// </summary>
public class ChaosExclusive3 : SkillScript
{
    /// <summary>
    /// These fields live on the script instance, so the count carries over between casts until the
    /// target changes.
    /// </summary>
    private CanPlacedUnit _lastTarget;
    private int _hitTimes;

    public override void Cast(SkillContext context)
    {
        //施法单位
        CanPlacedUnit caster = context.caster;
        CanPlacedUnit target = context.target;

        PsvtSkillItem psvSkillItem = context.psvSkillItem;
        byte lv = context.IntvSkillLv;

        // Example: the first cast on A resets the count with no bonus; the next two add 100 and
        // then 200; switching to B resets the count again with no bonus.
        if (null == this._lastTarget || target != this._lastTarget)
        {
            this._hitTimes = 0;
            this._lastTarget = target;
        }
        else
        {
            this._hitTimes++;
            this.calcDmgValue(ref context, this._hitTimes, lv);
        }
    }
    private void calcDmgValue(ref SkillContext context, int times, byte level)
    {
        // The bonus is 100 per repeated hit.
        context.damageItem.extraPhysicsDmg += (100*times);
    }
}
/// <summary>
/// Applies the passive's attribute change to the caster.
/// </summary>
public class DeedliteExclusive1 : SkillScript
{
    public override void Cast(SkillContext context)
    {
        //施法单位
        CanPlacedUnit caster = context.caster;
        calcSkillValue(caster, context);
    }

    private void calcSkillValue(CanPlacedUnit self, SkillContext context)
    {
        LittleWhiteLib.AttrChange(self, context, true);
    }

    public override int[] GetSkillEfxValues(params int[] pars)
    {
        return LittleWhiteLib.CalcSkillValue((ushort)pars[2], (byte)pars[3]);
    }
    public override BattleAttribute GetSkillEfxAttr(params int[] pars)
    {
        BattleAttribute retArr = LittleWhiteLib.CalcExclusiveSkillValue((ushort)pars[0], (byte)pars[1]);

        return retArr;
    }
}
/// <summary>
/// Applies the passive's attribute change to the caster, in the same way as DeedliteExclusive1.
/// </summary>
public class DeedliteExclusive2 : SkillScript
{
    public override void Cast(SkillContext context)
    {
        //施法单位
        CanPlacedUnit caster = context.caster;
        calcSkillValue(caster, context);
    }

    private void calcSkillValue(CanPlacedUnit self, SkillContext context)
    {
        LittleWhiteLib.AttrChange(self, context, true);
    }

    public override int[] GetSkillEfxValues(params int[] pars)
    {
        return LittleWhiteLib.CalcSkillValue((ushort)pars[2], (byte)pars[3]);
    }
    public override BattleAttribute GetSkillEfxAttr(params int[] pars)
    {
        BattleAttribute retArr = LittleWhiteLib.CalcExclusiveSkillValue((ushort)pars[0], (byte)pars[1]);

        return retArr;
    }
}
/// <summary>
/// When hit by a cavalry unit, may stun that attacker and always deals counter damage to it.
/// </summary>
public class DeedliteExclusive3 : SkillScript
{
    private BuffInfoC STUN_BUFF_INFO;

    public override void Cast(SkillContext context)
    {
        //施法单位
        CanPlacedUnit caster = context.caster;

        //技能ID
        PsvtSkillItem psvSkillItem = context.psvSkillItem;

        // Here the target is the unit that dealt the damage, not the unit that received it.
        CanPlacedUnit target = context.damageItem.srcUnit;

        if (target.unitAttribute.DefenceType == (int)PartenType.CAVALRY)
        {
            if (psvSkillItem.libInfo.BuffIDList.Count > 0)
                this.STUN_BUFF_INFO = DataReaderClassEx<BuffInfoC, BuffInfoC_Reader>.getInstance().getInfo
                    (psvSkillItem.libInfo.BuffIDList[0].BuffID.GetValue());

            // The stun is tried only while the caster lacks this buff at level 1 or more, and only
            // if CalcStun succeeds.
            BuffStatus debuff = caster.HasBuff(this.STUN_BUFF_INFO.id.GetValue());

            if (debuff.CurrLv < 1 && LittleWhiteLib.CalcStun(caster, target, psvSkillItem.id, 0, context.psvSkillItem.lv))
                pack.PushTask(new AddBuff(0.0f, caster, target, this.STUN_BUFF_INFO, (byte)(1)));

            // A pooled DamageContext is filled with the caster, the attacker and the skill id,
            // then handed to DoDamage whether or not the stun landed.
            DamageContext damageContext = DamageFactory.DamageContextPool.GetObject();

            damageContext.srcUnit = caster;

            damageContext.target = target;

            damageContext.srcSkillID = psvSkillItem.id;

            calcSkillValue(context, ref damageContext);

            pack.PushTask(new DoDamage(0.0f, damageContext));

        }
    }

    private void calcSkillValue(SkillContext context, ref DamageContext dmgContext)
    {
        // Marks the damage as not direct and sets its physical base from CalcDmg at the passive
        // level.
        dmgContext.directDmg = false;
        dmgContext.basePhysicsDmg = LittleWhiteLib.CalcDmg(dmgContext, false, true, (byte)context.psvSkillItem.lv);
    }

    public override int[] GetSkillEfxValues(params int[] pars)
    {
        ushort srcSkillId = (ushort)pars[2];
        byte srcSkillLv = (byte)pars[3];

        // Three display values: damage, stun, and the stun buff's lifespan.
        int[] retArr = new int[3];

        SkillInfoC info = DataReaderClassEx<SkillInfoC, SkillInfoC_Reader>.getInstance().getInfo(srcSkillId);
        SkillLibInfoC libInfo = DataReaderClassEx<SkillLibInfoC, SkillLibInfoC_Reader>.getInstance().getInfo(info.LibId.GetValue());

        if (libInfo.BuffIDList.Count > 0)
            STUN_BUFF_INFO = DataReaderClassEx<BuffInfoC, BuffInfoC_Reader>.getInstance().getInfo(libInfo.BuffIDList[0].BuffID.GetValue());

        retArr[0] = LittleWhiteLib.CalcSkillValue(EffectRule_Type_Enum.Damage, srcSkillId, srcSkillLv);
        retArr[1] = LittleWhiteLib.CalcSkillValue(EffectRule_Type_Enum.Stun, srcSkillId, srcSkillLv);
        retArr[2] = (int)STUN_BUFF_INFO.LifeSpan.GetValue();
        return retArr;
    }
}
/// <summary>
/// Act puts the owner into the stun state and shows the stun effect; Remove exits that state and
/// removes the effect under the same buff ID.
/// </summary>
public class DeedliteExclusive3Buff : BuffScript
{
    public override void Act(BuffContext context)
    {
        CanPlacedUnit caster = context.self;
        caster.getUnitStateCtrl().enterState(UNIT_STATE.US_STUN, -1);
        GeneralEffectLib.showStunEffect(caster, context.buffStatus.ID, 0.0f);
    }
    public override void Remove(BuffContext context)
    {
        CanPlacedUnit caster = context.self;
        caster.getUnitStateCtrl().exitState(UNIT_STATE.US_STUN);
        caster.RemoveBuffEfx(context.buffStatus.ID);
    }
}
/// <summary>
/// Applies the passive's attribute change to the caster.
/// </summary>
public class FloresExclusive1 : SkillScript
{
    public override void Cast(SkillContext context)
    {
        //施法单位
        CanPlacedUnit caster = context.caster;
        calcSkillValue(caster, context);
    }

    private void calcSkillValue(CanPlacedUnit self, SkillContext context)
    {
        LittleWhiteLib.AttrChange(self, context, true);
    }

    public override int[] GetSkillEfxValues(params int[] pars)
    {
        return LittleWhiteLib.CalcSkillValue((ushort)pars[2], (byte)pars[3]);
    }
}
/// <summary>
/// Raises the caster's physical attack once for each cavalry unit on the defence side.
/// </summary>
public class FloresExclusive2 : SkillScript
{
    public override void Cast(SkillContext context)
    {
        //施法单位
        CanPlacedUnit caster = context.caster;

        int vertCount = 0;

        // The side is fixed to defence, not taken from the caster.
        System.Collections.Generic.List<CanPlacedUnit> teamUnits =
            TelvaTorLib.getTeamUnits(SideTypeEnum.SideType_Defence);

        foreach (CanPlacedUnit var in teamUnits)
        {
            if (var.unitAttribute.DefenceType == (int)PartenType.CAVALRY)
                vertCount++;
        }

        // Example: a change of 15 and 3 cavalry units give +45. With no cavalry, nothing changes.
        if (vertCount > 0)
        {
            float changeVal = LittleWhiteLib.CalcAtkChange(context.psvSkillItem.info, true, context.psvSkillItem.lv);
            LittleWhiteLib.AttrChange(caster, context, AttrEnhanceType.PhysicAtkPlus, changeVal * vertCount);
        }
    }

    public override int[] GetSkillEfxValues(params int[] pars)
    {
        return LittleWhiteLib.CalcSkillValue((ushort)pars[2], (byte)pars[3]);
    }
}
/// <summary>
/// Stores a damage-reduction value under the support buff's id, adds that buff to the caster and
/// plays an effect.
/// </summary>
public class FloresExclusive3 : SkillScript
{
    private BuffInfoC SUPPORT_BUFF_INFO;

    public override void Cast(SkillContext context)
    {
        //施法单位
        CanPlacedUnit caster = context.caster;

        PsvtSkillItem psvSkillItem = context.psvSkillItem;

        if (psvSkillItem.libInfo.BuffIDList.Count > 0)
            this.SUPPORT_BUFF_INFO = DataReaderClassEx<BuffInfoC, BuffInfoC_Reader>.getInstance().getInfo
                (psvSkillItem.libInfo.BuffIDList[0].BuffID.GetValue());

        if (null == this.SUPPORT_BUFF_INFO)
            return;

        float reduceVal = calcSkillValue(context);

        // Written before AddBuff is queued, so FloresExclusive3Buff1 can read it by its ID when it
        // acts.
        caster.GetBuffController().SetParamter(SUPPORT_BUFF_INFO.id.GetValue(),
            FloresExclusive3Buff1.KEY_REDUCE_DMG_VALUE, reduceVal);
        pack.PushTask(new AddBuff(0.0f, caster, caster, this.SUPPORT_BUFF_INFO, 1));

        //播放玩家技能效果
        playEffect(caster);
    }

    /// <summary>
    /// Shows the effect on the caster's game object and sets it to be destroyed after 1.5.
    /// </summary>
    private void playEffect(CanPlacedUnit self)
    {
        Harmonic.Spawner spawner = new Harmonic.Spawner("Efx/Skill/Flores_Buff");

        Harmonic.PerformHandler handle = new Harmonic.PerformHandler(spawner, self.getPerformer().getGameObject() /*展示该特效的游戏对象*/);

        handle.Show(0.0f, self.getPerformer().getGameObject(), new UnityEngine.Vector3(0.0f, 0.0f, 0.0f));

        handle.Destroy(1.5f, false);
        handle.Start();
    }

    private float calcSkillValue(SkillContext context)
    {
        float reduceVal = 0.0f;
        reduceVal = LittleWhiteLib.CalcAtkChange(context.skillInfo, true, context.psvSkillItem.lv);

        return reduceVal;
    }
    public override int[] GetSkillEfxValues(params int[] pars)
    {
        return LittleWhiteLib.CalcSkillValue((ushort)pars[2], (byte)pars[3]);
    }
}

/// <summary>
/// Passes the stored reduction on to every ally on the ground and sky layers through a second buff,
/// FloresExclusive3Buff2.
/// </summary>
public class FloresExclusive3Buff1 : BuffScript
{
    private BuffInfoC HELP_BUFF_INFO;

    public const string KEY_REDUCE_DMG_VALUE = "KEY_REDUCE_DMG_VALUE";

    public override void Act(BuffContext context)
    {
        CanPlacedUnit caster = context.self;

        BuffLibInfoC info = DataReaderClassEx<BuffLibInfoC, BuffLibInfoC_Reader>.getInstance().getInfo(context.buffStatus.LibID);
        // The id of the second buff comes from the first parameter of the first effect in this
        // buff's library data.
        int helpValId = (int)info.EffectList[0].EffectParamList[0].Param.GetValue();

        this.HELP_BUFF_INFO = DataReaderClassEx<BuffInfoC, BuffInfoC_Reader>.getInstance().getInfo(helpValId);

        if (null == this.HELP_BUFF_INFO)
            return;

        System.Collections.Generic.List<CanPlacedUnit> teamUnits =
            TelvaTorLib.getTeamUnits(caster.sideType, GLayerType_Enum.GLayerType_Ground, GLayerType_Enum.GLayerType_Sky);

        foreach (CanPlacedUnit var in teamUnits)
        {
            // Each ally gets the value read from the owner's controller, stored under the second
            // buff's id and Buff2's key before that buff is queued.
            float reduceVal = caster.GetBuffController().GetParamter<float>(context.buffStatus.ID, KEY_REDUCE_DMG_VALUE);
            var.GetBuffController().SetParamter(this.HELP_BUFF_INFO.id.GetValue(),
                FloresExclusive3Buff2.KEY_VALUE_BY_BUFF_1, reduceVal);

            pack.PushTask(new AddBuff(0.0f, caster, var, this.HELP_BUFF_INFO, 1));
        }
    }

    public override void Remove(BuffContext context)
    {
    }
}

/// <summary>
/// Reduces incoming physical and magic damage from cavalry attackers by the value copied in by
/// FloresExclusive3Buff1.
/// </summary>
public class FloresExclusive3Buff2 : BuffScript
{
    public const string KEY_VALUE_BY_BUFF_1 = "KEY_VALUE_BY_BUFF_1";
    public override void Act(BuffContext context)
    {
        CanPlacedUnit caster = context.self;

        float phyVal = caster.GetBuffController().GetParamter<float>(context.buffStatus.ID, KEY_VALUE_BY_BUFF_1);

        DamageContext dmg = context.damageContext;

        if (dmg.srcUnit.unitAttribute.DefenceType == (int)PartenType.CAVALRY)
        {
            // Each reduction is capped at its base damage. Example: a value of 50 with base
            // physical 30 and base magic 0 lowers the extra physical damage by 30 and the extra
            // magic damage by 0.
            dmg.extraPhysicsDmg -= System.Math.Min(phyVal, dmg.basePhysicsDmg);
            dmg.extraMagicDmg -= System.Math.Min(phyVal, dmg.baseMagicDmg);
        }
    }

    public override void Remove(BuffContext context)
    {
    }
}
/// <summary>
/// On normal-attack damage, heals the caster.
/// </summary>
public class FranzExclusive1 : SkillScript
{
    public override void Cast(SkillContext context)
    {
        //施法单位
        CanPlacedUnit caster = context.caster;

        //技能ID
        PsvtSkillItem psvSkillItem = context.psvSkillItem;

        float totalDmg = DamageFactory.SumDamage(context.damageItem);

        if (context.damageItem.srcSkillID == caster.unitAttribute.normalSkillId)
        {
            float healVal = this.calcSkillValue(context, totalDmg);
            pack.PushTask(new DoHeal(0.0f, caster, caster, psvSkillItem.id, healVal));
        }
    }
    private float calcSkillValue(SkillContext context, float finalDamage)
    {
        // The heal amount comes from CalcHeal on the caster and the skill info at the passive
        // level.
        float healVal = LittleWhiteLib.CalcHeal(context.caster, context.skillInfo, true, context.psvSkillItem.lv);
        return healVal;
    }
    public override int[] GetSkillEfxValues(params int[] pars)
    {
        return LittleWhiteLib.CalcSkillValue((ushort)pars[2], (byte)pars[3]);
    }
}
/// <summary>
/// Applies the passive's attribute change to the caster.
/// </summary>
public class FranzExclusive2 : SkillScript
{
    public override void Cast(SkillContext context)
    {
        //施法单位
        CanPlacedUnit caster = context.caster;
        calcSkillValue(caster, context);
    }

    private void calcSkillValue(CanPlacedUnit self, SkillContext context)
    {
        LittleWhiteLib.AttrChange(self, context, true);
    }

    public override int[] GetSkillEfxValues(params int[] pars)
    {
        return LittleWhiteLib.CalcSkillValue((ushort)pars[2], (byte)pars[3]);
    }
}
/// <summary>
/// On a normal attack that passes isHit(30), adds extra physical damage and plays a counterattack
/// effect on the damaged target.
/// </summary>
public class FranzExclusive3 : SkillScript
{
    public override void Cast(SkillContext context)
    {
        //施法单位
        CanPlacedUnit caster = context.caster;

        //技能ID
        PsvtSkillItem psvSkillItem = context.psvSkillItem;

        if (context.damageItem.srcSkillID == caster.unitAttribute.normalSkillId && LittleWhiteLib.isHit(30))
        {
            this.calcSkillValue(ref context);
            this.playEffect(context.damageItem.target);
        }
    }

    private void playEffect(CanPlacedUnit target)
    {
        Harmonic.Spawner spawner = new Harmonic.Spawner("Efx/Skill/Franz_Counterattack");

        Harmonic.PerformHandler handle = new Harmonic.PerformHandler(spawner, target.getPerformer().getGameObject() /*展示该特效的游戏对象*/);

        // The effect is placed at the target's "Socket_001" socket with no offset.
        handle.Show(0.0f, target.GetSocket("Socket_001"), UnityEngine.Vector3.zero);

        handle.Destroy(1.5f, false);
        handle.Start();
    }

    private void calcSkillValue(ref SkillContext context)
    {
        // The bonus from CalcDmg is added to whatever extra physical damage is already on the
        // item.
        float dmgAdd = LittleWhiteLib.CalcDmg(context.caster, context.skillInfo, true, (byte)context.psvSkillItem.lv);
        context.damageItem.extraPhysicsDmg += dmgAdd;
    }
    public override int[] GetSkillEfxValues(params int[] pars)
    {
        return LittleWhiteLib.CalcSkillValue((ushort)pars[2], (byte)pars[3]);
    }
}
/// <summary>
/// Adds extra physical damage only when the target is a hero or a boss.
/// </summary>
public class IlyinaExclusive1 : SkillScript
{
    public override void Cast(SkillContext context)
    {
        //施法单位
        CanPlacedUnit caster = context.caster;

        if (context.target.IsHero || context.target.IsBoss)
            this.calcSkillValue(ref context);
    }

    private void calcSkillValue(ref SkillContext context)
    {
        float dmgAdd = LittleWhiteLib.CalcDmg(context.caster, context.skillInfo, true, context.psvSkillItem.lv);
        context.damageItem.extraPhysicsDmg += dmgAdd;
    }
    public override int[] GetSkillEfxValues(params int[] pars)
    {
        return LittleWhiteLib.CalcSkillValue((ushort)pars[2], (byte)pars[3]);
    }
}
/// <summary>
/// Applies the passive's attribute change to the caster.
/// </summary>
public class IlyinaExclusive2 : SkillScript
{
    public override void Cast(SkillContext context)
    {
        //施法单位
        CanPlacedUnit caster = context.caster;

        calcSkillValue(caster, context);
    }

    private void calcSkillValue(CanPlacedUnit self, SkillContext context)
    {
        LittleWhiteLib.AttrChange(self, context, true);
    }

    public override int[] GetSkillEfxValues(params int[] pars)
    {
        return LittleWhiteLib.CalcSkillValue((ushort)pars[2], (byte)pars[3]);
    }
}
