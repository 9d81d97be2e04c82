/*
 * Deals a flat area hit around the carrier and may stun the enemies it hits. Act reads the damage,
 * the stun value and the stun buff's ID from buff-controller parameters stored under this buff's
 * ID, caches them in fields, and queues a GenericAOE. The callback AoeOp2 then uses those fields
 * for each target. Remove clears the effect under the buff ID.
 */
using inch.dramevo;
using System.Collections.Generic;
using UnityEngine;


using Harmonic;
public class PumpkinHeadSuicideBuff : BuffScript
{
    private float result_dmg;
    private float result_stun;
    private ushort stunbuffid;
    /// <summary>
    /// RESULT_STUN and RESULT_STUNBUFFID have the same text as PumpkinHeadHitBuff's keys, but each
    /// lookup is also keyed by this buff's own ID.
    /// </summary>
    public static string RESULT_DMG = "PUMPKINHEADHIT_DMG";
    public static string RESULT_STUN = "PUMPKINHEADHIT_RESULT_STUN";
    public static string RESULT_STUNBUFFID = "PUMPKINHEADHIT_STUNBUFFID";
    private inch.dramevo.BuffInfoC STUN_BUFF_INFO;
    private BuffStatus bs;

    public override void Act(BuffContext context)
    {
        CanPlacedUnit self = context.self;
        BuffStatus buffStatus = context.buffStatus;
        this.bs = buffStatus;
        this.stunbuffid = self.GetBuffController().GetParamter<ushort>(this.bs.ID, RESULT_STUNBUFFID);
        // An ID of 0 leaves the stun info unloaded, so the stun step in AoeOp2 is skipped.
        if (this.stunbuffid > 0)
        {
            this.STUN_BUFF_INFO = DataReaderClassEx<inch.dramevo.BuffInfoC, BuffInfoC_Reader>.getInstance().getInfo(this.stunbuffid);
        }
        this.result_dmg = self.GetBuffController().GetParamter<float>(this.bs.ID, RESULT_DMG);
        this.result_stun = self.GetBuffController().GetParamter<float>(this.bs.ID, RESULT_STUN);
        // With zero or negative damage, no area task is queued, so no stun can happen either.
        if (this.result_dmg > 0f)
        {
            pack.PushTask(new GenericAOE(0f, self, null, self.getCell(), TelvaTorLib.getAoeCells(5, 3), new AoeBase.AoeOpType(this.AoeOp2), new GLayerType_Enum[] { GLayerType_Enum.GLayerType_Ground, GLayerType_Enum.GLayerType_Sky }));
            this.playEffect(self);
        }
    }

    private void AoeOp2(CanPlacedUnit self, inch.dramevo.SkillInfoC info, List<CanPlacedUnit> Units)
    {
        // Units is passed by ref, so FilterUnitToOne may change the list before the loop reads it.
        LittleWhiteLib.FilterUnitToOne(UnitsType_Enum.UnitsType_DefenceFlag, ref Units);
        using (List<CanPlacedUnit>.Enumerator enumerator = Units.GetEnumerator())
        {
            while (enumerator.MoveNext())
            {
                CanPlacedUnit current = enumerator.Current;
                // Allies inside the area are skipped.
                if (self.sideType != current.sideType)
                {
                    DamageContext obj = DamageFactory.DamageContextPool.GetObject();
                    obj.srcUnit = self;
                    obj.target = current;
                    // The damage is the raw parameter value and does not scale with the buff
                    // level.
                    obj.baseMagicDmg = this.result_dmg;
                    obj.srcBuffID = this.bs.ID;
                    pack.PushTask(new DoDamage(0f, obj));
                    // result_stun is read from the RESULT_STUN parameter in Act.
                    if ((this.STUN_BUFF_INFO != null) && (LittleWhiteLib.CalcStun(self, current, (uint)this.result_stun) && LittleWhiteLib.CanAddBuff(current, info)))
                    {
                        // Unlike PumpkinHeadHitBuff, there is no chance roll before the stun. The
                        // (uint) cast above drops the fraction, so a stun value of 2.7 is passed
                        // as 2.
                        pack.PushTask(new AddBuff(0f, self, current, this.STUN_BUFF_INFO, 0));
                    }
                }
            }
        }
    }

    public override void Remove(BuffContext context)
    {
        context.self.RemoveBuffEfx(context.buffStatus.ID);
    }

    private void playEffect(CanPlacedUnit unit)
    {
    }
}
