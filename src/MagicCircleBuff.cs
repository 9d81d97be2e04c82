/*
 * Buff scripts for a contested magic circle. MagicCircleBuff makes its host kill itself.
 * MagicCircleHealBuff queues an area heal over cells taken from a skill stored as a parameter. It
 * computes one heal value from the host and its buff data and gives that value to every eligible
 * same-side unit the area returns. The remaining classes apply level-based attribute changes and
 * undo them, along with the buff's effect, on removal.
 */
using System.Collections.Generic;
using inch.dramevo;

//魔法阵争夺buff
public class MagicCircleBuff : BuffScript
{
    /// <summary>
    /// Ends the host through Suicide; Remove has nothing to undo.
    /// </summary>
    public override void Act(BuffContext context)
    {
        CanPlacedUnit self = context.self;
        BuffStatus buffStatus = context.buffStatus;

        self.Suicide();
    }

    public override void Remove(BuffContext context)
    {
    }
}

//魔法阵治疗buff
public class MagicCircleHealBuff : BuffScript
{
    /// <summary>
    /// Parameter key for the PsvtSkillItem whose info defines the heal area.
    /// </summary>
    public const string KEY_MAGIC_CIRCEL_SKILL_INFO = "KEY_MAGIC_CIRCEL_SKILL_INFO";

    /// <summary>
    /// Set in Act and read in AoeOp, which has no context parameter; each Act overwrites it.
    /// </summary>
    BuffStatus _buffStatus;

    public override void Act(BuffContext context)
    {
        CanPlacedUnit self = context.self;
        BuffStatus buffStatus = context.buffStatus;

        _buffStatus = context.buffStatus;

        PsvtSkillItem item = self.GetBuffController().GetParamter<PsvtSkillItem>(_buffStatus.ID, KEY_MAGIC_CIRCEL_SKILL_INFO);
        // The area covers the ground and sky layers around the host's cell.
        pack.PushTask(new GenericAOE(0, self, null, self.getCell(),
                                     TelvaTorLib.getAoeCells(item.info),
                                     AoeOp,
                                     new GLayerType_Enum[] { GLayerType_Enum.GLayerType_Ground, GLayerType_Enum.GLayerType_Sky}));
    }

    public override void Remove(BuffContext context)
    {
    }

    /// <summary>
    /// self is the host passed to GenericAOE, and its side decides who is healed.
    /// </summary>
    private void AoeOp(CanPlacedUnit self, SkillInfoC info, List<CanPlacedUnit> Units)
    {

        // Units is narrowed by reference before the loop, so only the units FilterUnitToOne leaves
        // are considered.
        LittleWhiteLib.FilterUnitToOne(UnitsType_Enum.UnitsType_DefenceFlag, ref Units);

        BuffInfoC binfo = DataReaderClassEx<BuffInfoC, BuffInfoC_Reader>.getInstance().getInfo(_buffStatus.ID);
        float basePower;
        // Computed once and shared, so every healed unit receives the same basePower whatever HP
        // it is missing.
        basePower = LittleWhiteLib.CalcHeal(self,
                                        binfo,
                                        isPhyDmg: false,
                                        Level: _buffStatus.CurrLv);
        foreach (CanPlacedUnit unit in Units)
        {
            // Only same-side units qualify; the <= check also admits units already at full HP.
            if (self.sideType == unit.sideType && unit.unitAttribute.HP <= unit.FullHp)
            {
                // Units with DefenceType 7 are skipped.
                if (unit.unitAttribute.DefenceType == 7) { continue; }

                HealContext hc = new HealContext();
                hc.healVal = basePower;
                unit.OnBeingHealed(hc);
            }
        }
    }
}

//魔法阵魔功
public class MagicCircleMagicAtkBuff : BuffScript
{
    /// <summary>
    /// Applies an attribute change scaled by the buff's current level; Remove clears the effect
    /// under the buff ID and undoes the change.
    /// </summary>
    public override void Act(BuffContext context)
    {
        CanPlacedUnit self = context.self;
        BuffStatus buffStatus = context.buffStatus;
        LittleWhiteLib.AttrChange(self, context, buffStatus.CurrLv);
    }

    public override void Remove(BuffContext context)
    {
        CanPlacedUnit self = context.self;
        BuffStatus buffStatus = context.buffStatus;
        self.RemoveBuffEfx(buffStatus.ID);
        LittleWhiteLib.RemoveAttrChange(self, context);
    }
}

//魔法阵魔防
public class MagicCircleMagicDefBuff : BuffScript
{
    public override void Act(BuffContext context)
    {
        CanPlacedUnit self = context.self;
        BuffStatus buffStatus = context.buffStatus;
        LittleWhiteLib.AttrChange(self, context, buffStatus.CurrLv);
    }

    public override void Remove(BuffContext context)
    {
        CanPlacedUnit self = context.self;
        BuffStatus buffStatus = context.buffStatus;
        self.RemoveBuffEfx(buffStatus.ID);
        LittleWhiteLib.RemoveAttrChange(self, context);
    }
}


//魔法阵物功
public class MagicCirclePhysicalAtkBuff : BuffScript
{
    public override void Act(BuffContext context)
    {
        CanPlacedUnit self = context.self;
        BuffStatus buffStatus = context.buffStatus;

        LittleWhiteLib.AttrChange(self, context, buffStatus.CurrLv);
    }

    public override void Remove(BuffContext context)
    {
        CanPlacedUnit self = context.self;
        BuffStatus buffStatus = context.buffStatus;
        self.RemoveBuffEfx(buffStatus.ID);
        LittleWhiteLib.RemoveAttrChange(self, context);
    }
}

//魔法阵物防
public class MagicCirclePhysicalDefBuff : BuffScript
{
    public override void Act(BuffContext context)
    {
        CanPlacedUnit self = context.self;
        BuffStatus buffStatus = context.buffStatus;

        LittleWhiteLib.AttrChange(self, context, buffStatus.CurrLv);
    }

    public override void Remove(BuffContext context)
    {
        CanPlacedUnit self = context.self;
        BuffStatus buffStatus = context.buffStatus;
        self.RemoveBuffEfx(buffStatus.ID);
        LittleWhiteLib.RemoveAttrChange(self, context);
    }
}

//魔法阵晕眩
public class MagicCircleStunBuff : BuffScript
{
    /// <summary>
    /// Applies only a level-based attribute change; unlike LeoGiftStunBuff, it does not enter the
    /// US_STUN state itself.
    /// </summary>
    public override void Act(BuffContext context)
    {
        CanPlacedUnit self = context.self;
        BuffStatus buffStatus = context.buffStatus;
        LittleWhiteLib.AttrChange(self, context, buffStatus.CurrLv);
    }

    public override void Remove(BuffContext context)
    {
        CanPlacedUnit self = context.self;
        BuffStatus buffStatus = context.buffStatus;
        self.RemoveBuffEfx(buffStatus.ID);
        LittleWhiteLib.RemoveAttrChange(self, context);
    }
}
