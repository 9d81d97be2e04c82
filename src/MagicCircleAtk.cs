/*
 * Moonlight circle around the caster. While the target is alive, Cast queues a GenericAOE on the
 * caster's cell over the skill's area cells. AoeOp then goes through the allied units in the area.
 * It queues a heal for each one, and when the caster carries an enabling buff it adds the matching
 * defence or attack buff. The granted buff uses the enabling buff's current level.
 */
#define UNITY_EDITOR

using System;
using System.Collections.Generic;
using UnityEngine;
using inch.dramevo;

//【饰日格】	⬡No.2⬡	⬢6级⬢
//【月光阵】
//【Atk】
//释放一道月光，以自身为中心的区域产生以下增幅效果，持续5秒
public class MagicCircleAtk : SkillScript
{
	private UInt16 DEF_BUFF_ID = 2020;
	/// <summary>
	/// 2020 and 2021 are the buffs granted to allies. 2022 and 2023 are the caster buffs that
	/// enable them.
	/// </summary>
	private UInt16 ATK_BUFF_ID = 2021;
	private UInt16 B_DEF_BUFF_ID = 2022;
	private UInt16 B_ATK_BUFF_ID = 2023;
	
	public override void Cast(SkillContext context)
	{
		//参与单位
		CanPlacedUnit _caster = context.caster;
		CanPlacedUnit _target = context.target;
		SkillInfoC _skillInfo = context.skillInfo;
		
		// The circle is centred on the caster, but it is cast only while the current target is
		// alive.
		if (_target.healthState == HealthStateEnum.HealthState_Alive) {
			pack.PushTask(new GenericAOE(0.0F, _caster, _skillInfo, _caster.getCell(), 
				                               TelvaTorLib.getAoeCells(_skillInfo), 
				                               this.AoeOp,
				                               GLayerType_Enum.GLayerType_Ground, GLayerType_Enum.GLayerType_Sky)
			              );
		} //*if ( _target.healthState == HealthState.Alive ) */
	} //*public override void Cast(SkillContext context) */
	
	public void AoeOp(CanPlacedUnit caster, SkillInfoC info, List<CanPlacedUnit> Units) {
		float value = 0;
		
		LittleWhiteLib.FilterUnitToOne(UnitsType_Enum.UnitsType_DefenceFlag, ref Units);
		
		// Buff statuses and infos are read once before the loop, not once per unit. For example, a
		// caster holding 2022 at level 2 gives each ally 2020 at level 2.
		BuffStatus bufflv = caster.HasBuff(B_DEF_BUFF_ID);
		BuffInfoC BuffI = JokerConfig.Skill_Set.getInstance().GetBuffInfoByID(DEF_BUFF_ID);
		BuffStatus bufflv1 = caster.HasBuff(B_ATK_BUFF_ID);
		BuffInfoC BuffI1 = JokerConfig.Skill_Set.getInstance().GetBuffInfoByID(ATK_BUFF_ID);
		
		foreach (var unit in Units) {
			//加血
			if ( caster.sideType == unit.sideType ) {
				// Uses <=, so units already at full health also receive the heal task.
				if ( unit.unitAttribute.HP <= unit.FullHp ) {
					// The heal amount passed is value, which stays 0 in this method.
					pack.PushTask(new DoHeal(0, caster, unit, info.id.GetValue(), value));
				}
			}
			//加防御
			if ( bufflv.CurrLv > 0 && BuffI != null && 
				  caster.sideType == unit.sideType && LittleWhiteLib.CanAddBuff(unit, info) )	{
				 pack.PushTask(new AddBuff(0, caster, unit, BuffI, bufflv.CurrLv));
			}
			//加攻击
			if ( bufflv1.CurrLv > 0 && BuffI1 != null && 
				  caster.sideType == unit.sideType && LittleWhiteLib.CanAddBuff(unit, info) )	{
				 pack.PushTask(new AddBuff(0, caster, unit, BuffI1, bufflv1.CurrLv));
			}
		}
	}
}
