/*
 * Carries one hit's damage between the skill scripts, the buff scripts and DamageFactory: base and
 * extra amounts for each damage type, defence cuts, flags that bypass defence, and the source and
 * the target. ClearContext resets every field so ObjectPool.Retrieve can reuse an instance.
 */
using inch.dramevo;
using UnityEngine;
using Debug = UnityEngine.Debug;

/// <summary>
/// 造成的Damage数据结构
/// </summary>
public class DamageContext: IClearable
{
    //下面是写死的具体值
    public float basePhysicsDmg;
    public float baseMagicDmg;
    public float extraPhysicsDmg;
    public float extraMagicDmg;
    //受到的debuff产生的具体值
    public float weakenPhyDef;
    public float weakenMagDef;

    /// <summary>
    /// When this is set, SumDamage returns the plain sum of the base and extra parts and skips
    /// defence and every multiplier.
    /// </summary>
    public bool directDmg;//是否无视防御直接伤害
    public bool ignorePhysicsDef;//是否无视物理防御
    public bool ignoreMagicsDef;//是否无视魔法防御

    //伤害源
    public CanPlacedUnit srcUnit;//伤害出处
    public CanPlacedUnit target;//伤害对象
    /// <summary>
    /// Any value above 0 makes SumDamage use 1 for the cooldown and for both range multipliers.
    /// </summary>
    public ushort srcBuffID;//伤害出处的buffID
    public ushort srcSkillID;//伤害出处的技能ID

    public void ClearContext()
    {
        this.basePhysicsDmg = 0;
        this.baseMagicDmg = 0;
        this.extraPhysicsDmg = 0;
        this.extraMagicDmg = 0;
        this.weakenPhyDef = 0;
        this.weakenMagDef = 0;
        this.directDmg = false;
        this.ignorePhysicsDef = false;
        this.ignoreMagicsDef = false;
        this.srcUnit = null; 
        this.target = null;
        this.srcBuffID = 0;
        this.srcSkillID = 0;
    }

    /// <summary>
    /// Copies every field from the argument into this instance, so srcUnit and target end up
    /// referring to the same unit objects as the argument's.
    /// </summary>
    public void Clone(DamageContext context)
    {
        this.basePhysicsDmg = context.basePhysicsDmg;
        this.baseMagicDmg = context.baseMagicDmg;
        this.extraPhysicsDmg = context.extraPhysicsDmg;
        this.extraMagicDmg = context.extraMagicDmg;
        this.weakenPhyDef = context.weakenPhyDef;
        this.weakenMagDef = context.weakenMagDef;
        this.directDmg = context.directDmg;
        this.ignorePhysicsDef = context.ignorePhysicsDef;
        this.ignoreMagicsDef = context.ignoreMagicsDef;
        this.srcUnit = context.srcUnit;
        this.target = context.target;
        this.srcBuffID = context.srcBuffID;
        this.srcSkillID = context.srcSkillID;
    }
}
