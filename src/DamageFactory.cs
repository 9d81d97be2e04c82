/*
 * Static damage helpers: a shared pool of DamageContext objects, a check on whether a hit may
 * land, a test on a unit's class and normal skill range, a shield absorb step and the final damage
 * sum. SumDamage reads a context that skill and buff scripts have filled in, scales defence and
 * damage by skill ranges and cooldown, and floors the result at 10.
 */
using inch.dramevo;
using UnityEngine;
using System.Linq;
using Debug = UnityEngine.Debug;


public static class DamageFactory
{
    //------------------------------------------------------------------
    #region 对象池
    private static ObjectPool<DamageContext> mDmgContextPool;

    /// <summary>
    /// The pool is created on first access, and later reads return the same pool.
    /// </summary>
    public static ObjectPool<DamageContext> DamageContextPool
    {
        get
        {
            if (mDmgContextPool == null)
            {
                mDmgContextPool = new ObjectPool<DamageContext>();
            }
            return mDmgContextPool;
        }
    }
    #endregion
    //------------------------------------------------------------------
    #region 伤害公式内部逻辑

    /// <summary>
    /// 是否能被攻击
    /// </summary>
    /// <returns></returns>
    public static bool CanBeDamaged(DamageContext context)
    {
        if (GameAttack.gCtl != null && GameAttack.gCtl.isInPeace)
        {//在和平期不可以被攻击
            return false;
        }

        //伤害来源
        CanPlacedUnit _caster = context.srcUnit;

        CanPlacedUnit _target = context.target;//伤害目标
        UnitStateController _tUnitState = _target.getUnitStateCtrl();
        if (_tUnitState.hasState(UNIT_STATE.US_INVINCIBLE))
        {//无敌状态
            return false;
        }
        // The weakness state blocks damage the same way invincibility does, and either state
        // returns false.
        if (_target.getUnitStateCtrl().hasState(UNIT_STATE.US_WEAKNESS))
        {//虚弱状态
            return false;
        }
        
        return true;
    }

    /// <summary>
    /// 造成伤害计算
    /// </summary>
    /// <returns></returns>
    public static void DamageActionStart(DamageContext context)
    {

    }

    //种族对距离的减免
    public static bool ShouldQuickCloseTo(CanPlacedUnit target)
    {
        //远程职业、牧师、近身战技能距离大于等于4,
        //可以无视以下减置：物理远程、魔法远程、物理近身、魔法近身的距离衰减效果；包括： 巫师、弩炮 
        //无视技能距离衰减效果，包括妖夫、空飞，投矛、食人鲨 
        UnitAttribute _attri = target.unitAttribute;
        //单位远程类型
        if (_attri.classType == ClassType_Enum.ClassType_Ranged)
        {
            return true;
        }
        //牧师
        if (_attri.classType == ClassType_Enum.ClassType_Cleric)
        {
            return true;
        }
        //近身战技能距离大于等于4
        if (_attri.normalSkillId == 0)
        {
            // A unit with normal skill id 0 has no skill to look up, so it fails the test unless
            // its class matched above.
            return false;
        }
        SkillInfoC _skInfo = DataReaderClassEx<inch.dramevo.SkillInfoC, SkillInfoC_Reader>.getInstance().getInfo(_attri.normalSkillId);
        // For other classes the answer depends only on the normal skill's MaxRange, and a range of
        // exactly 4 passes.
        if (_skInfo.MaxRange.GetValue() >= 4.0f)
        {
            return true;
        }
        return false;
    }

    /// <summary>
    /// Takes a shield's absorbed amount off the hit once, through the extra parts: from the magic
    /// damage first, the rest from the physical damage, neither part going below 0.
    /// </summary>
    public static void AbsorbMagicFirst(DamageContext context, float amount)
    {
        // Example: an amount of 30 against magic of 10 + 10 takes 20 from the magic part, leaving
        // it at 0, and the remaining 10 comes off the physical part if that part totals at least
        // 10.
        float fromMagic = Mathf.Min(amount, Mathf.Max(context.baseMagicDmg + context.extraMagicDmg, 0f));
        context.extraMagicDmg -= fromMagic;
        context.extraPhysicsDmg -= Mathf.Min(amount - fromMagic, Mathf.Max(context.basePhysicsDmg + context.extraPhysicsDmg, 0f));
    }

    public static float SumDamage(DamageContext context)
    {
        float _calcDefence = 0f;
        float _calcMagDef = 0f;
        float _srcAtkPer = 0f;
        float _srcMagAtkper = 0f;
        float _targetSpeed = 0f;

        if (context.directDmg) //直接伤害，不计算防御和攻击力
        {
            return context.basePhysicsDmg + context.extraPhysicsDmg + context.baseMagicDmg + context.extraMagicDmg;
        }

        //目标物理防御 及 魔法防御
        SkillInfoC _skInfo = DataReaderClassEx<inch.dramevo.SkillInfoC, SkillInfoC_Reader>.getInstance().getInfo(context.target.unitAttribute.normalSkillId);
        if (_skInfo != null)
        {
            float _dislevel = Mathf.Max(_skInfo.MaxRange.GetValue(), 1);//自身技能的技能距离
            // Defence shrinks by 5% for each range step past 1, so a target whose normal skill has
            // MaxRange 3 counts 0.9 of its Defence and MagicDefence. With no skill info found,
            // both stay 0.
            _calcDefence = context.target.Defence * (1 - (_dislevel - 1) * 0.05f);
            _calcMagDef = context.target.MagicDefence * (1 - (_dislevel - 1) * 0.05f);
        }

        SkillInfoC _srcInfo = DataReaderClassEx<inch.dramevo.SkillInfoC, SkillInfoC_Reader>.getInstance().getInfo(context.srcUnit.unitAttribute.normalSkillId);
        if (_srcInfo != null)
        {
            // The source's normal skill cooldown multiplies both parts. It stays 0 when no info is
            // found, unless srcBuffID resets it.
            _targetSpeed = _srcInfo.CoolDown.GetValue();//自身技能的冷却时间
        }

        if (context.srcSkillID > 0)
        {
            SkillInfoC _info = DataReaderClassEx<inch.dramevo.SkillInfoC, SkillInfoC_Reader>.getInstance().getInfo(context.srcSkillID);
            if (_info != null)
            {

                // Each factor drops 5% for each range step past 1 and is floored at 0.5: MaxRange
                // 3 gives 0.9 and MaxRange 15 gives 0.5. If srcSkillID is 0 or has no info, both
                // factors stay 0 unless srcBuffID is set.
                _srcAtkPer = Mathf.Max(1 - (Mathf.Max(_info.MaxRange.GetValue(), 1) - 1) * 0.05f, 0.5f);//技能的距离影响
                _srcMagAtkper = Mathf.Max(1 - (Mathf.Max(_info.AtkRange.GetValue(), 1) - 1) * 0.05f, 0.5f);//技能的距离影响
            }
        }

        // This runs after the skill step, so when both ids are set the buff's multipliers of 1
        // win.
        if (context.srcBuffID > 0)
        {

            _targetSpeed = 1;
            _srcAtkPer = 1;
            _srcMagAtkper = 1;
        }

        // The ignore flags take precedence over the weaken values, and weakening never takes
        // defence below 0.
        float _weakenPhyDef = context.weakenPhyDef;
        float _weakenMagDef = context.weakenMagDef;
        //根据 减甲球 或者 减防球
        if (context.ignorePhysicsDef)
        {
            _calcDefence = 0f;
        }
        else if (_weakenPhyDef > 0f)
        {
            _calcDefence = Mathf.Max(_calcDefence - _weakenPhyDef, 0);
        }

        if (context.ignoreMagicsDef)
        {
            _calcMagDef = 0f;
        }
        else if (_weakenMagDef > 0f)
        {
            _calcMagDef = Mathf.Max(_calcMagDef - _weakenMagDef, 0);
        }

        //计算伤害公式
        float _phyDmg = Mathf.Max(context.basePhysicsDmg + context.extraPhysicsDmg - _calcDefence, 0) * _targetSpeed * _srcAtkPer * _srcMagAtkper;
        float _magDmg = Mathf.Max(context.baseMagicDmg + context.extraMagicDmg - _calcMagDef, 0) * _targetSpeed * _srcAtkPer * _srcMagAtkper;

        float _finalDmg = Mathf.Max(_phyDmg + _magDmg, 10);//最终伤害为两者相加,伤害最小值为10，避免除0错误
        return _finalDmg;
    }
    #endregion

}
