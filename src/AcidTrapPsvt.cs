/*
 * Runs the passive acid trap. Cast stores the passive skill's level and queues an immediate
 * ground-layer area check with a fixed cell pattern around the caster. That check's callback puts
 * a buff at the stored level on every unit of another side. GetSkillEfxValues reports the buff's
 * duration and its computed value for a given skill ID and level.
 */
using System.Collections.Generic;
using inch.dramevo;

/***
 * 酸液陷阱效果
 */
public class AcidTrapPsvt : SkillScript {

	/* 技能等级 */
	private byte Skill_Level; 
	
	public AcidTrapPsvt(){
	}
	
	public override void Cast(SkillContext context){
		CanPlacedUnit caster = context.caster;
        SkillInfoC info = context.skillInfo;
		// Skill_Level is instance state set here and read by AoeOp2 when the area task runs later.
		Skill_Level = context.psvSkillItem.lv;
        pack.PushTask(new GenericAOE(0f, caster, info, caster.getCell(), TelvaTorLib.getAoeCells(2, 1), AoeOp2, new GLayerType_Enum[1]{GLayerType_Enum.GLayerType_Ground}));
	}
	
	public void AoeOp2(CanPlacedUnit caster,SkillInfoC info, List<CanPlacedUnit> Units)
	{
        SkillLibInfoC LibInfo = DataReaderClassEx<SkillLibInfoC, SkillLibInfoC_Reader>.getInstance().getInfo(info.LibId.GetValue());
        BuffInfoC buffInfo = null;

		if (LibInfo == null)
		{
			return;
		}
		// Each pass overwrites buffInfo, so only the last listed buff is applied; an empty list
		// leaves it null and no buff is added.
		foreach (BuffListItem item in LibInfo.BuffIDList)
		{
			buffInfo = DataReaderClassEx<BuffInfoC, BuffInfoC_Reader>.getInstance().getInfo(item.BuffID.GetValue());
		}
		foreach (CanPlacedUnit unit in Units)
		{
			if (unit.sideType != caster.sideType)
			{
				if (buffInfo != null)
				{
					pack.PushTask(new AddBuff(0f, caster, unit, buffInfo, Skill_Level));
				}
			}
		}
	}	

    /// <summary>
    /// pars[2] is the skill ID and pars[3] the level. The result is [buff LifeSpan cut to int,
    /// CalcBuffValue for that buff and level], both taken from the first BuffIDList entry.
    /// </summary>
    public override int[] GetSkillEfxValues(params int [] pars)
    {
        ushort SkillID    = (ushort)pars[2];
        byte skillLevel   = (byte)pars[3];
        int [] efx = new int[2];

        //第二个AOE的持续时间与酸性腐蚀的持续时间有关
        SkillInfoC Info = DataReaderClassEx<SkillInfoC, SkillInfoC_Reader>.getInstance().getInfo(SkillID);
        SkillLibInfoC sLibInfo = DataReaderClassEx<SkillLibInfoC, SkillLibInfoC_Reader>.getInstance().getInfo(Info.LibId.GetValue());
        BuffInfoC buff = DataReaderClassEx<BuffInfoC, BuffInfoC_Reader>.getInstance().getInfo(sLibInfo.BuffIDList[0].BuffID.GetValue());

        efx[0] = (int)(buff.LifeSpan.GetValue());//持续时间

        int attr_value = LittleWhiteLib.CalcBuffValue((ushort)(buff.id.GetValue()), (byte)skillLevel);
        efx[1] = (int)attr_value;
        return efx;
    }
}
