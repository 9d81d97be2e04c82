/*
 * The mage passive fires a bolt at the nearest enemy hero or boss, deals magic damage when it
 * lands and may stun the target. PlayEffect computes the flight time and stores it in FTime, which
 * Cast then uses as the delay for both the damage and the stun buff. If the opposing side has no
 * hero or boss, nothing happens.
 */
using System.Collections.Generic;
using inch.dramevo;
using UnityEngine;
using Harmonic;

/// <summary>
/// 龙夜,法师被动
/// </summary>
public class DragonRageIntv : SkillScript
{
    private float FTime;

    private BuffInfoC STUN_BUFF_INFO;

    public override void Cast(SkillContext context)
    {
        #region 获取参数

        CanPlacedUnit caster = context.caster;
        PsvtSkillItem psvSkillItem = context.psvSkillItem;

        // 选择是攻击塔中带buff的目标
        List<CanPlacedUnit> units;
        SideTypeEnum type;

        // Targets come from the side opposite the caster, on both the ground and sky layers.
        if (caster.sideType == SideTypeEnum.SideType_Attack)
        {
            type = SideTypeEnum.SideType_Defence;
            units = TelvaTorLib.getTeamUnits(type, GLayerType_Enum.GLayerType_Ground, GLayerType_Enum.GLayerType_Sky);
        }
        else
        {
            type = SideTypeEnum.SideType_Attack;
            units = TelvaTorLib.getTeamUnits(type, GLayerType_Enum.GLayerType_Ground, GLayerType_Enum.GLayerType_Sky);
        }

        List<CanPlacedUnit> targetUnits = new List<CanPlacedUnit>();
        foreach (CanPlacedUnit unit in units)
        {
            // Only units typed as hero or boss are kept as candidates.
            if (unit.unitAttribute.unitsType == UnitsType_Enum.UnitsType_Hero || unit.unitAttribute.unitsType == UnitsType_Enum.UnitsType_Boss)
            {
                targetUnits.Add(unit);
            }
        }
        #endregion

        if (targetUnits.Count > 0)
        {
            // 获取眩晕buff
            SkillInfoC skillInfo = context.skillInfo;
            SkillLibInfoC skillLibInfo = DataReaderClassEx<SkillLibInfoC, SkillLibInfoC_Reader>.getInstance().getInfo(skillInfo.LibId.GetValue());
            // If the library lists several buffs, the last one read wins; if it lists none,
            // STUN_BUFF_INFO keeps whatever an earlier cast set, or null.
            foreach (BuffListItem item in skillLibInfo.BuffIDList)
            {
                STUN_BUFF_INFO = DataReaderClassEx<BuffInfoC, BuffInfoC_Reader>.getInstance().getInfo(item.BuffID.GetValue());
            }

            CanPlacedUnit Target = AI.AIFunctions.getNearestUnit(caster, targetUnits);

            // Must run before the damage is queued, because PlayEffect sets FTime, the delay that
            // makes DoDamage and AddBuff land when the bolt arrives.
            PlayEffect(caster, Target);
            

            DamageContext ctx = DamageFactory.DamageContextPool.GetObject();

            ctx.srcUnit = caster;
            ctx.target = Target;

            ctx.srcSkillID = context.skillInfo.id.GetValue();
            ctx.directDmg = LittleWhiteLib.IsIgnoreDefByPAB(caster);
            // Damage uses the interval skill level, while the stun roll below uses the passive
            // item's level.
            ctx.baseMagicDmg = GetBaseDmg(ctx, context.IntvSkillLv);
            pack.PushTask(new DoDamage(FTime, ctx));

            // CalcStun is given buff id 0; the stun buff is added at level 1 only if the roll
            // succeeds and a buff was found.
            if (IsStun(caster, Target, ctx.srcSkillID, 0, context.psvSkillItem.lv))
            {

                if (STUN_BUFF_INFO != null)
                {
                    pack.PushTask(new AddBuff(FTime, caster, Target, STUN_BUFF_INFO, 1));
                }
            }
        }
        else
        {
            return;
        }

    }
    private void PlayEffect(CanPlacedUnit caster, CanPlacedUnit target)
    {
        caster.SetRigid(0.8f);

        float distance = Vector3.Distance(caster.getPerformer().getPosition(), target.getPerformer().getPosition());
        distance /= 18f;     // 子弹速度18米每秒

        // The bolt starts 0.3 s after the cast.
        float Pretime = 0.3f;

        float maxStayTime = distance / 30f;

        // 添加子弹
        Spawner spawner;
        spawner = new Spawner("Efx/Skill/Magon_Skill");
        PerformHandler handler = new PerformHandler(spawner, caster.getPerformer().getGameObject());
        handler.Show(0, caster.GetSocket("Socket_002"), Vector3.zero);
        // The chase lasts distance / 1 seconds, which equals the flight time computed above.
        handler.LinearChasing(0, distance / 1f, target.getPerformer().getGameObject(), Vector3.zero,true);

        handler.SetEnable(distance, GameHelper.FindGameObjectRecursive(spawner.GetActualObject(), "Myrddin_01_I"), false); // false表示Disable 参数为该对象-上面有部分-上面有 原因是不同部件绑着特效，不能把尾巴粒子关了
        handler.HaltPs(distance);         // 停止发射粒子
        handler.Destroy(distance,false); // 设置为特效击中目标时间
        pack.PushTask(new HandlerStart(Pretime, handler));

        pack.MarkAsUnstoppable(0f);

        caster.getPerformer().getAnimController().PlaySkill(0,false);

        // FTime = 0.3 + flight time; e.g. units 36 apart give a 2 s flight, so damage lands at 2.3
        // s.
        FTime = Pretime + distance;
    }


    private float GetBaseDmg(DamageContext context, byte Skill_Level)
    {
        return LittleWhiteLib.CalcDmg(context, false, false, Skill_Level);
    }

    private bool IsStun(CanPlacedUnit caster , CanPlacedUnit target , ushort skillId , ushort buffId, byte Level)
    {
        return LittleWhiteLib.CalcStun(caster, target, skillId, buffId, Level);
    }

    /// <summary>
    /// Returns damage, stun value and the first library buff's lifespan; this needs at least four
    /// pars and at least one buff in BuffIDList.
    /// </summary>
    public override int[] GetSkillEfxValues(params int[] pars)
    {
        ushort SkillID = (ushort)pars[2];
        byte level = (byte)pars[3];
        int[] res = new int[3];

        SkillInfoC info = DataReaderClassEx<SkillInfoC, SkillInfoC_Reader>.getInstance().getInfo(SkillID);
        SkillLibInfoC libInfo = DataReaderClassEx<SkillLibInfoC, SkillLibInfoC_Reader>.getInstance().getInfo(info.LibId.GetValue());
        BuffInfoC StunInfo = DataReaderClassEx<BuffInfoC, BuffInfoC_Reader>.getInstance().getInfo(libInfo.BuffIDList[0].BuffID.GetValue());

        res[0] = LittleWhiteLib.CalcSkillValue(EffectRule_Type_Enum.Damage, SkillID, level);
        res[1] = LittleWhiteLib.CalcSkillValue(EffectRule_Type_Enum.Stun, SkillID, level);
        res[2] = (int)StunInfo.LifeSpan.GetValue();

        return res;
    }

}
