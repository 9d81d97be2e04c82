/*
 * Boosts the host while active and makes it explode when the buff ends. Act scales and tints the
 * buff's caster, attaches smoke to the caster's socket under a hashed key on the host, and applies
 * a level-based attribute change. Remove undoes the attribute change and the visuals and plays the
 * explosion. It then queues an area task whose callback queues delayed direct physical damage
 * against every unit of another side in range. The context and the delay are kept in fields
 * because the callback receives neither.
 */
using System.Collections.Generic;
using inch.dramevo;
using Harmonic;
using UnityEngine;

//高辛烷值
public class HighOctaneBuff : BuffScript
{
    /// <summary>
    /// Parameter key for the explosion damage, read from the AOE caster's buff controller under
    /// this buff's ID.
    /// </summary>
    public const string KEY_VIDAR_DEAD_BOOM_DAMAGE = "KEY_VIDAR_DEAD_BOOM_DAMAGE";

    /// <summary>
    /// Set in Remove from addBoomEffect (0.30) and used as the delay of each DoDamage task.
    /// </summary>
    private float _delayBoomDamageTime;
    /// <summary>
    /// Context of the most recent Remove; AoeOp reads its buff ID.
    /// </summary>
    private BuffContext _context;

    public override void Act(BuffContext context)
    {
        CanPlacedUnit self = context.self;
        BuffStatus buffStatus = context.buffStatus;
        addEffect(buffStatus.Caster, self, buffStatus);

        LittleWhiteLib.AttrChange(self, context, buffStatus.CurrLv);
    }

    public override void Remove(BuffContext context)
    {
        CanPlacedUnit self = context.self;
        BuffStatus buffStatus = context.buffStatus;
        LittleWhiteLib.RemoveAttrChange(self, context);
        removeEffect(self);

        // 2.5D Effect
        _context = context;
        // Must run before the AOE task below is queued, because AoeOp reads both
        // _delayBoomDamageTime and _context.
        _delayBoomDamageTime = addBoomEffect(self);
        // 爆炸伤害
        pack.PushTask(new GenericAOE(0, self, null, self.getCell(), TelvaTorLib.getAoeCellsByBigSize(3, 1), AoeOp,
                                     new GLayerType_Enum[]{ GLayerType_Enum.GLayerType_Ground,
                                                            GLayerType_Enum.GLayerType_Sky
                                                          }));
    }

    /// <summary>
    /// Callback for the explosion area. Caster is the host passed to GenericAOE, and units on the
    /// caster's own side are skipped.
    /// </summary>
    private void AoeOp(CanPlacedUnit Caster, SkillInfoC Info, List<CanPlacedUnit> Units)
    {
        foreach(var unit in Units)
        {
            if(unit.sideType != Caster.sideType)
            {
                // 伤害
                float damageValue = Caster.GetBuffController().GetParamter<float>(_context.buffStatus.ID, KEY_VIDAR_DEAD_BOOM_DAMAGE);
                // Each hit enemy gets its own pooled context, filled with the stored damage as
                // base physical damage and marked as direct.
                DamageContext dc = DamageFactory.DamageContextPool.GetObject();
                dc.srcUnit = Caster;
                dc.target = unit;
                dc.srcBuffID = _context.buffStatus.ID;
                dc.basePhysicsDmg = damageValue;
                dc.directDmg = true;
                // Delayed by _delayBoomDamageTime, which is 0.30 from addBoomEffect.
                pack.PushTask(new DoDamage(_delayBoomDamageTime, dc));
            }
        }
    }

    /// <summary>
    /// The scale pulse, body tint and smoke anchor all use the buff's caster, not the host; only
    /// the smoke registration goes on the host.
    /// </summary>
    private void addEffect(CanPlacedUnit Caster, CanPlacedUnit self, BuffStatus buffStatus)
    {
        float time = 0.0f;

        // 霓虹闪光
        Spawner pe = new Spawner(Caster.getPerformer().getGameObject());
        Spawner pe_bloom;
        PerformHandler ph = new PerformHandler(pe, Caster.getPerformer().getGameObject());
        // Scales additively by 1.25 on every axis over 0.1; removeEffect later scales by 0.8 over
        // 1.0.
        ph.Scale(time, 0.1f, Caster.getPerformer().getGameObject(),
           ScaleAxis.X_Axis, 1.25f, ScaleAxis.Y_Axis, 1.250f, ScaleAxis.Z_Axis, 1.25f,
           Scale_Op_Type.Additive);
        ph.Start();

        MaterialHandler mh = new MaterialHandler(Caster.getPerformer().getGameObject());
        // Color channels are divided by 255 into the 0–1 range, e.g. 159/255 ≈ 0.62. After 0.15
        // the color eases back to white over 0.45.
        mh.MaterialParamChange(time, 0.0f, "Body", "_Color", new Vector4(159f, 161f, 255f, 255f) / 255);
        mh.MaterialParamChange(time + 0.15f, 0.45f, "Body", "_Color", Vector4.one);

        // Emission jumps to 1.8 and then settles to 1.2, on the same timing as the color.
        mh.MaterialParamChange(time, 0.0f, "Body", "_Emission", 1.8f);
        mh.MaterialParamChange(time + 0.15f, 0.45f, "Body", "_Emission", 1.2f);
        mh.MaterialParamChange(time, 0.0f, "Body", "_Switch", 1f);
        mh.Start();

        // 烟
        pe_bloom = new Harmonic.Spawner("Efx/Skill/CatBot_04");
        // Keyed by the hash of a fixed string cut to ushort; removeEffect computes the same key to
        // remove the smoke.
        self.AddBuffEfx((ushort)"Vidar_Smk".GetHashCode(), pe_bloom);

        ph = new Harmonic.PerformHandler(pe_bloom, Caster.getPerformer().getGameObject());
        ph.Show(time, 
                Caster.GetSocket("Socket_011"), 
                Vector3.zero);
        ph.Follow(time, 3600f, 
                  Caster.GetSocket("Socket_011"));
        // Keeps the smoke facing along the caster's forward axis.
        ph.ConstraitForward(time, 3600f, Caster.getPerformer().getGameObject(), FAxis.Forward);
        ph.Start();
    }

    /// <summary>
    /// Removes the smoke from the host, scales the host additively by 0.8 over 1.0, and sets the
    /// body's _Switch parameter back to 0 over 1.0.
    /// </summary>
    private void removeEffect(CanPlacedUnit self)
    {
        self.RemoveBuffEfx((ushort)"Vidar_Smk".GetHashCode());

        float time = 0;
        Spawner pe = new Spawner(self.getPerformer().getGameObject());
        PerformHandler ph = new PerformHandler(pe, self.getPerformer().getGameObject());
        ph.Scale(time, 1.0f, self.getPerformer().getGameObject(),
           ScaleAxis.X_Axis, 0.8f, ScaleAxis.Y_Axis, 0.8f, ScaleAxis.Z_Axis, 0.8f,
           Scale_Op_Type.Additive);
        ph.Start();

        MaterialHandler mh = new MaterialHandler(self.getPerformer().getGameObject());
        mh.MaterialParamChange(time, 1.0f, "Body", "_Switch", 0f);
        mh.Start();
    }

    /// <summary>
    /// Plays the explosion at the hero's position and destroys it after 1. Returns the fixed 0.30
    /// delay, which Remove stores for the damage tasks.
    /// </summary>
    private float addBoomEffect(CanPlacedUnit hero)
    {
        float delayBoomDamageTime = 0.30f;
        PerformHandler ph;
        {
            // 爆炸
            Spawner pe = new Spawner("Efx/Skill/Vidar_Tanent_Skill");
            ph = new PerformHandler(pe, hero.getPerformer().getGameObject());
            ph.Show(0, 
                    hero.getPerformer().getGameObject(), 
                    Vector3.zero);
            ph.Destroy(1f, false);
            ph.Start();
        }

        return delayBoomDamageTime;
    }
}
