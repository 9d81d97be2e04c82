/// <summary>
/// 发动眩晕的技能，技能触发添加眩晕buff的任务
/// </summary>
public class StunAttack : SkillScript
{
    private inch.dramevo.BuffInfoC STUN_BUFF;

    /// <summary>
    /// 眩晕发生在晕击后发动普通攻击，且有一定概率眩晕（天生特性StunTendency控制）
    /// </summary>
    /// <param name="context"></param>
    public override void Cast(SkillContext context)
    {
        CanPlacedUnit caster = context.caster;
        CanPlacedUnit target = context.target;

        // The checks run in order and stop at the first failure: the chance roll, then whether the
        // damage came from the caster's normal attack skill, then the stun roll in calcSkillValue,
        // then whether the target may receive this skill's buff.
        if (LittleWhiteLib.isHit(10)
            && context.damageItem.srcSkillID == caster.unitAttribute.normalSkillId  //must be normalAtk
            && calcSkillValue(context)
            && LittleWhiteLib.CanAddBuff(target, context.skillInfo))
        {
            inch.dramevo.SkillLibInfoC skillLibInfo = DataReaderClassEx<
            inch.dramevo.SkillLibInfoC, SkillLibInfoC_Reader>.getInstance().getInfo(context.skillInfo.LibId.GetValue());

            // The stun buff is loaded only when the skill library lists exactly one buff;
            // otherwise the field cached by an earlier cast is used.
            if (skillLibInfo.BuffIDList.Count == 1)
            {
                STUN_BUFF = DataReaderClassEx<inch.dramevo.BuffInfoC, BuffInfoC_Reader>.getInstance().getInfo(skillLibInfo.BuffIDList[0].BuffID.GetValue());
            }

            pack.PushTask(new AddBuff(0, caster, target, STUN_BUFF, 1));
        }
    }

    /// <summary>
    /// 眩晕概率受到多种特性和技能影响，需要重新计算
    /// </summary>
    /// <param name="context"></param>
    /// <returns></returns>
    private bool calcSkillValue(SkillContext context)
    {
        float Ratio = TelvaTorLib.calcPsvtSkillResult(context.psvSkillItem, true);
        // Example: a StunTendency of 20 and a ratio of 1.5 give 30, which is truncated to uint
        // before the stun roll.
        float value = (float)context.caster.StunTendency * Ratio;

        bool isStun = false;
        isStun = LittleWhiteLib.CalcStun(context.caster, context.target, (uint)value);
        return isStun;
    }
}

public class StunAttackBuff : BuffScript
{
	public override void Act(BuffContext context)
	{
		CanPlacedUnit self = context.self;
		BuffStatus buffStatus = context.buffStatus;
		// Enters the stun state with -1 as the duration argument; leaving the state is done by
		// Remove.
		self.getUnitStateCtrl().enterState(UNIT_STATE.US_STUN, -1);

		float stunTimeToken = 0;
		GeneralEffectLib.showStunEffect(self, buffStatus.ID, stunTimeToken);
	}
	public override void Remove(BuffContext context)
	{
		CanPlacedUnit self = context.self;
		self.getUnitStateCtrl().exitState(UNIT_STATE.US_STUN);
		self.RemoveBuffEfx(context.buffStatus.ID);
	}
}
