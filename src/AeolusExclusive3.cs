/// <summary>
/// Puts a brand buff on a target and sets off an area of magic damage when the branded unit dies.
/// AeolusExclusive3 takes the buff definition from the first entry of the passive skill's buff
/// list. If the target already carries the buff, it resets the lifespan; otherwise it queues an
/// AddBuff. AeolusExclusive3Buff does nothing while active. When it is removed and the unit's HP is
/// at or below zero, it keeps the buff status in a field and queues a ground-and-sky AOE whose
/// callback damages each unit that is hit.
/// </summary>
public class AeolusExclusive3 : SkillScript
{
    /// <summary>
    /// This is cached between casts, so an empty buff list reuses the definition from an earlier
    /// cast, and a null value ends the cast.
    /// </summary>
    private inch.dramevo.BuffInfoC BRAND_BUFF_INFO;

    public override void Cast(SkillContext context)
    {
        CanPlacedUnit self = context.caster;
        CanPlacedUnit target = context.target;
        PsvtSkillItem psvtSkillItem = context.psvSkillItem;
        byte level = context.IntvSkillLv;

        //addbuff action  
        System.Collections.Generic.List<inch.dramevo.BuffListItem> buffIDList = psvtSkillItem.libInfo.BuffIDList;

        if (buffIDList.Count > 0)
        {
            BRAND_BUFF_INFO =
                DataReaderClassEx<inch.dramevo.BuffInfoC, BuffInfoC_Reader>.getInstance().getInfo(
                buffIDList[0].BuffID.GetValue());
        }

        if (BRAND_BUFF_INFO == null)
            return;

        // already has the same buff ,rengrew  lifeSpan
        BuffStatus cspBuff = target.GetBuffController().HasBuff(BRAND_BUFF_INFO.id.GetValue());

        // A level above zero means the target already has the brand, so only its lifespan is reset
        // to the full configured value and no second buff is added.
        if (cspBuff.CurrLv > 0)
        {
            cspBuff.LifeSpan = BRAND_BUFF_INFO.LifeSpan.GetValue();
            return;
        }

        pack.PushTask(new AddBuff(0, self, target, BRAND_BUFF_INFO, level));
    }
}

public class AeolusExclusive3Buff : BuffScript
{
    private BuffStatus _buffStatus;

    public override void Act(BuffContext context)
    {
        CanPlacedUnit self = context.self;
        BuffStatus buffStatus = context.buffStatus;

        // do nothing
    }

    // when time over and unit death ,do the bomming damage
    public override void Remove(BuffContext context)
    {
        CanPlacedUnit self = context.self;
        BuffStatus buffStatus = context.buffStatus;

        if (self.unitAttribute.HP <= 0)
        {
            // aoeOp runs later as a callback and reads the buff's id and level from this field.
            _buffStatus = buffStatus;
            float time = playEffect();

            // The cells come from TelvaTorLib.getAoeCells(3, 2) centred on the dying unit, reaching
            // both ground and sky layers.
            pack.PushTask(new GenericAOE(0, self, null, self.getCell(), TelvaTorLib.getAoeCells(3, 2), new AoeBase.AoeOpType(aoeOp), new GLayerType_Enum[] { GLayerType_Enum.GLayerType_Ground, GLayerType_Enum.GLayerType_Sky }));
        }
    }

    private void aoeOp(CanPlacedUnit caster, inch.dramevo.SkillInfoC info, System.Collections.Generic.List<CanPlacedUnit> units)
    {
        LittleWhiteLib.FilterUnitToOne(inch.dramevo.UnitsType_Enum.UnitsType_DefenceFlag, ref units);

        foreach (CanPlacedUnit t in units)
        {
            DamageContext dmg = DamageFactory.DamageContextPool.GetObject();
            dmg.srcUnit = caster;

            dmg.target = t;
            dmg.srcBuffID = _buffStatus.ID;
            calcExValue(ref dmg, _buffStatus.CurrLv);
            pack.PushTask(new DoDamage(0, dmg));
        }
    }

    //ex技能不影响属性，切换后属性恢复
    private void calcExValue(ref DamageContext dmg, byte level)
    {
        // Overwrites the base magic damage on the fresh pooled context, using the brand's current
        // level.
        dmg.baseMagicDmg = LittleWhiteLib.CalcDmg(dmg, false, false, level);
    }

    private float playEffect()
    {
        float timeToken = 0;

        return timeToken;
    }
}
