/*
 * Supplies display values for the trap's passive skill; casting it does nothing.
 */
using System.Collections.Generic;
using UnityEngine;
using inch.dramevo;


public class TrackTrapPsvt : SkillScript {

	public override void Cast( SkillContext context )
	{
	}
	
	/// <summary>
	/// pars[2] is the skill ID and pars[3] the level. The result holds the first library buff's
	/// lifespan and the absolute buff value at that level, so a reduction shows as a positive
	/// number.
	/// </summary>
	public override int[] GetSkillEfxValues(params int[] pars)
	{
		ushort skillID = (ushort)pars[2];
		byte Level = (byte)pars[3];
		
		int[] values = new int[2];
		
		//通过技能ID获取到SkillInfo
		SkillInfoC skillInfo = DataReaderClassEx<SkillInfoC,SkillInfoC_Reader>.getInstance().getInfo( skillID );
		//通过SkillInfo的LibId获取到SkillLibInfo
		SkillLibInfoC skillLibInfo = DataReaderClassEx<SkillLibInfoC,SkillLibInfoC_Reader>.getInstance().getInfo( skillInfo.LibId.GetValue() );
		//通过SkillLibInfo的Buffid List 取到指定的Buff（目前就一个）
		BuffInfoC buffInfo = DataReaderClassEx<BuffInfoC,BuffInfoC_Reader>.getInstance().getInfo( skillLibInfo.BuffIDList[0].BuffID.GetValue() );
		//获取Buff的当前持续时间
		values[0] = (int)buffInfo.LifeSpan.GetValue();
		//计算攻击降低的数值
		values[1] = Mathf.Abs(LittleWhiteLib.CalcBuffValue(buffInfo.id.GetValue(),Level));
		
		return values;
	}
}
