/*
 * Deals an area hit around the carrier and may stun and weaken the enemies it hits. Act computes
 * the damage from the buff data. It reads the stun and weaken values and the IDs of their
 * follow-up buffs from buff-controller parameters stored under this buff's ID. These values go
 * into instance fields, and then Act queues a GenericAOE whose callback, AoeOp, reads them for
 * each target. Remove makes the carrier commit suicide.
 */
using inch.dramevo;
using System.Collections.Generic;
using UnityEngine;

public class PumpkinHeadHitBuff : BuffScript
{
    /// <summary>
    /// These fields are set in Act and read later by AoeOp when the queued area task runs.
    /// </summary>
    private float result_dmg;
    private float result_stun;
    private float result_stun_dmg;
    private uint result_stun_p;
    private byte result_weaken_lv;
    private uint result_weaken_p;
    /// <summary>
    /// The keys under which buff-controller parameters for this buff are read. RESULT_STUN and
    /// RESULT_STUNBUFFID have the same text as the constants of the same name in
    /// PumpkinHeadSuicideBuff.
    /// </summary>
    public static string RESULT_STUN_PEN = "PUMPKINHEADHIT_RESULT_STUN_PEN";
    public static string RESULT_STUN = "PUMPKINHEADHIT_RESULT_STUN";
    public static string RESULT_STUN_DMG = "PUMPKINHEADHIT_RESULT_STUN_DMG";
    public static string RESULT_WEAKEN_PEN = "PUMPKINHEADHIT_WEAKEN_P";
    public static string RESULT_WEAKEN_LV = "PUMPKINHEADHIT_RESULT_WEAKEN";
    public static string RESULT_STUNBUFFID = "PUMPKINHEADHIT_STUNBUFFID";
    public static string RESULT_PHYBUFFID = "PUMPKINHEADHIT_PHYBUFFID";
    public static string RESULT_MAGICBUFFID = "PUMPKINHEADHIT_MAGICBUFFID";
    private ushort stunbuffid;
    private ushort phybuffid;
    private ushort magbuffid;
    /// <summary>
    /// Loaded in Act only when the matching ID is non-zero. Otherwise the field keeps its earlier
    /// value, which is null on a fresh instance.
    /// </summary>
    private inch.dramevo.BuffInfoC STUN_BUFF_INFO;
    private inch.dramevo.BuffInfoC ATK_PHYSICAL_BUFF_INFO;
    private inch.dramevo.BuffInfoC ATK_MAGIC_BUFF_INFO;
    /// <summary>
    /// Kept so AoeOp can tag each damage context with this buff's ID.
    /// </summary>
    private BuffStatus bs;

    public override void Act(BuffContext context)
    {
        CanPlacedUnit self = context.self;
        BuffStatus buffStatus = context.buffStatus;
        this.bs = buffStatus;
        ushort count = self.GetBuffCastCount(buffStatus.ID);
        inch.dramevo.BuffInfoC info = DataReaderClassEx<inch.dramevo.BuffInfoC, BuffInfoC_Reader>.getInstance().getInfo(buffStatus.ID);
        // The damage is computed once per Act, so every target in the area gets the same base
        // magic damage.
        this.result_dmg = LittleWhiteLib.CalcDmg(self, info, false, buffStatus.CurrLv);
        // A parameter is read with the type it is expected to have been stored as.
        this.result_stun_dmg = self.GetBuffController().GetParamter<float>(this.bs.ID, RESULT_STUN_DMG);
        this.result_stun = self.GetBuffController().GetParamter<float>(this.bs.ID, RESULT_STUN);
        this.result_stun_p = self.GetBuffController().GetParamter<uint>(this.bs.ID, RESULT_STUN_PEN);
        this.result_weaken_lv = self.GetBuffController().GetParamter<byte>(this.bs.ID, RESULT_WEAKEN_LV);
        this.result_weaken_p = self.GetBuffController().GetParamter<uint>(this.bs.ID, RESULT_WEAKEN_PEN);
        this.stunbuffid = self.GetBuffController().GetParamter<ushort>(this.bs.ID, RESULT_STUNBUFFID);
        this.phybuffid = self.GetBuffController().GetParamter<ushort>(this.bs.ID, RESULT_PHYBUFFID);
        this.magbuffid = self.GetBuffController().GetParamter<ushort>(this.bs.ID, RESULT_MAGICBUFFID);
        // A zero ID means no follow-up buff is set, and the info lookup is skipped.
        if (this.stunbuffid != 0)
        {
            this.STUN_BUFF_INFO = DataReaderClassEx<inch.dramevo.BuffInfoC, BuffInfoC_Reader>.getInstance().getInfo(this.stunbuffid);
        }
        if (this.phybuffid != 0)
        {
            this.ATK_PHYSICAL_BUFF_INFO = DataReaderClassEx<inch.dramevo.BuffInfoC, BuffInfoC_Reader>.getInstance().getInfo(this.phybuffid);
        }
        if (this.magbuffid != 0)
        {
            this.ATK_MAGIC_BUFF_INFO = DataReaderClassEx<inch.dramevo.BuffInfoC, BuffInfoC_Reader>.getInstance().getInfo(this.magbuffid);
        }
        // The area uses TelvaTorLib.getAoeCells(5, 3) centred on the carrier's cell and covers
        // both the ground and sky layers. AoeOp receives the units found there.
        pack.PushTask(new GenericAOE(0f, self, null, self.getCell(), TelvaTorLib.getAoeCells(5, 3), new AoeBase.AoeOpType(this.AoeOp), new GLayerType_Enum[] { GLayerType_Enum.GLayerType_Ground, GLayerType_Enum.GLayerType_Sky }));
    }

    public override void Remove(BuffContext context)
    {
        // Removing this buff destroys the carrier instead of reverting a state.
        context.self.Suicide();
        return;
    }

    /// <summary>
    /// Passes the given cells, together with the grid from the AI manager, to
    /// GameGridNHelper.PrintCells.
    /// </summary>
    public void AoeCellOP1(CanPlacedUnit caster, inch.dramevo.SkillInfoC Info, List<Cell> Cells)
    {
        GameGridN interf = GameAttack.gCtl.GetAIManager().GetGameGridN();
        GameGridNHelper.PrintCells(interf, Cells);
        return;
    }

    private void AoeOp(CanPlacedUnit self, inch.dramevo.SkillInfoC info, List<CanPlacedUnit> Units)
    {
        // The list is passed by ref, so FilterUnitToOne may replace or trim it before the loop.
        LittleWhiteLib.FilterUnitToOne(UnitsType_Enum.UnitsType_DefenceFlag, ref Units);
        using (List<CanPlacedUnit>.Enumerator enumerator = Units.GetEnumerator())
        {
            while (enumerator.MoveNext())
            {
                CanPlacedUnit current = enumerator.Current;
                // Only units on a different side are affected, so allies inside the area are
                // skipped.
                if (self.sideType != current.sideType)
                {
                    DamageContext obj = DamageFactory.DamageContextPool.GetObject();
                    obj.srcUnit = self;
                    obj.target = current;
                    obj.baseMagicDmg = this.result_dmg;
                    obj.srcBuffID = this.bs.ID;
                    // Stun needs a positive value, a stun chance roll from isHit, a passing CalcStun check,
                    // a loaded stun info and CanAddBuff to allow it.
                    if (((this.result_stun > 0f) && LittleWhiteLib.isHit(this.result_stun_p)) && (LittleWhiteLib.CalcStun(self, current, (uint)this.result_stun) && (this.STUN_BUFF_INFO != null) && LittleWhiteLib.CanAddBuff(current, info)))
                    {
                        // The stun is added at level 0. The stun's extra damage is set before
                        // DoDamage is queued, so only targets that were stunned receive it.
                        pack.PushTask(new AddBuff(0f, self, current, this.STUN_BUFF_INFO, 0));
                        obj.extraMagicDmg = this.result_stun_dmg;
                    }
                    // Damage is queued whether or not the stun landed.
                    pack.PushTask(new DoDamage(0f, obj));
                    // The weaken roll is separate from the stun roll. One success adds both the
                    // physical and magic attack-down buffs at the same level.
                    if (LittleWhiteLib.isHit(this.result_weaken_p))
                    {
                        pack.PushTask(new AddBuff(0f, self, current, this.ATK_PHYSICAL_BUFF_INFO, this.result_weaken_lv));
                        pack.PushTask(new AddBuff(0f, self, current, this.ATK_MAGIC_BUFF_INFO, this.result_weaken_lv));
                    }
                }
            }
        }
    }
}
