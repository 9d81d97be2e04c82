/*
 * When the caster does not carry buff 1029, this passive makes the caster invincible and pushes
 * every buff from its skill library onto it. It then heals the caster and lowers its full-health
 * bonus by the same amount, and plays the shield flash, scythe and smoke effects. Each visual
 * handler is started right away, with times counted from zero; only the buffs are queued on pack.
 */
using inch.dramevo;
using UnityEngine;
using Harmonic;


/// <summary>
/// 死亡挽歌,芙芙被动技能
/// </summary>
public class DeathElegyPsvt : SkillScript
{
    public override void Cast(SkillContext context)
    {
        CanPlacedUnit caster = context.caster;
        //当英雄不处于IndiflyContant 无敌buff状态时触发
        if (caster.HasBuff(1029).ID == 0)
        {
            PsvtSkillItem skillItem = context.psvSkillItem;
            caster.getUnitStateCtrl().enterState(UNIT_STATE.US_INVINCIBLE, 2400);

            SkillInfoC info = skillItem.info;
            SkillLibInfoC lib = DataReaderClassEx<SkillLibInfoC, SkillLibInfoC_Reader>.getInstance().getInfo(info.LibId.GetValue());
            BuffInfoC buffInfo = null;
            // Each library entry becomes its own AddBuff task at delay 0, using the passive's
            // level; buffInfo is overwritten on every entry.
            foreach (BuffListItem item in lib.BuffIDList)
            {
                buffInfo = DataReaderClassEx<BuffInfoC, BuffInfoC_Reader>.getInstance().getInfo(item.BuffID.GetValue());
                pack.PushTask(new AddBuff(0, caster, caster, buffInfo, skillItem.lv));

            }

            // 回血
            DamageContext hctx = DamageFactory.DamageContextPool.GetObject();           // 治疗治疗术不用伤害上下文, 使用这个只是为了使用通用方法时参数方便.
            hctx.srcUnit = caster;
            hctx.target = caster;
            hctx.srcSkillID = context.skillInfo.id.GetValue();
            float actualHeal = LittleWhiteLib.CalcHeal(hctx, false, true, context.psvSkillItem.lv);

            DoHeal dh = new DoHeal(0, caster, caster, hctx.srcSkillID, actualHeal);

            // The full-health bonus is keyed by "skill" plus the passive item id and set to the
            // negative heal, e.g. a heal of 300 gives FullHealthPlus -300; it is applied before
            // the heal runs.
            caster.AttrEnhance("skill" + skillItem.id, AttrEnhanceType.FullHealthPlus, -actualHeal);
            // Executed directly rather than pushed to pack, so the heal lands within this call.
            dh.Execute();

            // 表演
            Spawner spawner;
            PerformHandler handler;
            MaterialHandler tHandler;
            float fTime = 0;

            // 盾牌闪光
            Vector4 FlashColor = Vector4.zero;
            spawner = new Spawner(caster.getPerformer().getGameObject());
            handler = new PerformHandler(spawner, caster.getPerformer().getGameObject());
            handler.SetEnable(fTime, GameHelper.FindGameObjectRecursive(caster.getPerformer().getGameObject(), "Smoke"), true);
            handler.Start();
            tHandler = new MaterialHandler(caster.getPerformer().getGameObject());
            tHandler.MaterialParamChange(fTime, 0.1f, "Body", "_Switch", 1f);
            // The flare tint depends on side: defence gets a blue tint and any other side gets
            // red, both at alpha 0.53.
            if (caster.sideType == SideTypeEnum.SideType_Defence)
            {
                FlashColor = new Vector4(0, 0.58f, 1, 0.53f);
            }
            else
            {
                FlashColor = new Vector4(1, 0, 0, 0.53f);
            }
            tHandler.MaterialParamChange(fTime, 0.1f, "Flare_L", "_TintColor", FlashColor);
            tHandler.MaterialParamChange(fTime, 0.1f, "Flare_R", "_TintColor", FlashColor);
            tHandler.Start();

            // 死神之镰
            spawner = new Spawner("Efx/Skill/Peng_01");
            handler = new PerformHandler(spawner, caster.getPerformer().getGameObject());
            handler.Show(fTime, caster.getPerformer().getGameObject(), new Vector3(0, 1, 0));
            handler.Destroy(fTime + 2.5f, false);
            handler.Start();

            fTime = 0;
            spawner = new Spawner(caster.getPerformer().getBodyHandler().GetGameObject("Smoke"));
            handler = new PerformHandler(spawner, caster.getPerformer().getGameObject());
            // Stops the Smoke child, which was enabled at time 0, after 2.2 seconds, shortly
            // before the scythe effect is destroyed at 2.5.
            handler.KillEmitter(fTime + 2.2f);
            handler.Start();
        }
    }

    /// <summary>
    /// pars must hold at least four entries: index 2 is the skill ID and index 3 the level, and the
    /// single result is the PhysicAtkChange value used for display.
    /// </summary>
    public override int[] GetSkillEfxValues(params int[] pars)
    {
        ushort skillid = (ushort)pars[2];
        byte skillLv = (byte)pars[3];
        int[] res = new int[1];
        // 技能表现用的值
        res[0] = LittleWhiteLib.CalcSkillValue(EffectRule_Type_Enum.PhysicAtkChange, skillid, skillLv);

        return res;
    }
}
