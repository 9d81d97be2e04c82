/*
 * Handles Jack's dash skill when cast at a chosen ground position. Cast stores that position and
 * reads the skill's library entry. If the first effect item has at least one parameter, it queues
 * a SpawnUnit at the position, on the caster's side, with the unit id taken from that parameter.
 * JackAtkEffect then plays the skill animation, sets rigid time and a forced-move state on the
 * caster, and queues the skill sound. The talent and buff fields keep their declared defaults
 * throughout.
 */
#define UNITY_EDITOR

using System;
using System.Collections.Generic;
using UnityEngine;
using inch.dramevo;

//【杰克】	⬡No.6⬡	⬢36级⬢
//【冰柱冲刺】
//【Intv】 true
//杰克突进至选定位置，释放范围爆炸伤害，爆炸处出现冰柱，对进入范围的敌人施放减速效果和物理攻击、魔法攻击下降效果
//玩家操作时可以选定位置，主动或者超时后释放
public class JackIntv : SkillScript
{
	
	private const int GListCount = 3; //三个天赋
	
	//召唤延迟
	private float SPAWN_TIME = 0.0f;
	
	//天赋等级
	private byte CD_DOWN_LEVEL  = 0; //CD冷却速度提升
	private byte MOVE_SPEED_DOWN_LEVEL = 0; //移动速度下降
	private byte STUN_LEVEL = 0; //眩晕
	
	//天赋参数
	private float CD_DOWN_VALUE = 0;
	private float STUN_VALUE = 0;
	
	//天赋型BUFF
	private BuffInfoC MOVE_SPEED_DOWN_BUFF = null;
	private BuffInfoC STUN_BUFF = null;

	//技能释放点
	Vector3 HIT_POSITION = Vector3.zero;
	
	/// <summary>
	/// 大招效果
	/// </summary>
	public override void Cast(SkillContext context)
	{
		//参与单位
		ActorHero caster = context.caster as ActorHero;
		// The spawn goes to the position chosen in the context, not to a unit's location.
		Vector3 position = context.position;
		SkillInfoC skillInfo = context.skillInfo;
		List<GiftAttribute> gifts = context.giftList;
		
		// The caster must be an ActorHero, because as returns null for any other type and the
		// caster is dereferenced here.
		Vector3 direction = (position - caster.getPerformer().getPosition());
		HIT_POSITION = position;

		//召唤物
		SkillLibInfoC LibInfo = DataReaderClassEx<SkillLibInfoC, SkillLibInfoC_Reader>.getInstance().getInfo(skillInfo.LibId.GetValue());
		List<EffectItem> effItemList = LibInfo.EffectList;
		// Both count checks guard the indexing. With no effect item or no parameter, nothing is
		// spawned, but the skill animation and sound still play.
		if ( effItemList.Count >= 1 ) {
			var effItem = effItemList[0];
			if ( effItem.EffectParamList.Count >= 1 ) {
				//落点
				pack.PushTask( new SpawnUnit( SPAWN_TIME, position, (UInt16)effItem.EffectParamList[0].Param.GetValue(), 1, caster.sideType, true, caster ) );
			}
		}
		
		//技能特效
		JackAtkEffect(caster, HIT_POSITION, skillInfo);
	}
	
	/// <summary>
	/// Only the animation, rigid time, forced-move state and sound reach the unit or the task pack.
	/// The distance and time values are local and end with the method.
	/// </summary>
	public void JackAtkEffect(CanPlacedUnit hero, Vector3 HitPosition, SkillInfoC info) {
		hero.getPerformer().getAnimController().PlaySkill(0, true);
		// SetRigid(2.2f) and a forced-move state with 1400 are applied before the sound is queued,
		// all at cast time.
		hero.SetRigid(2.2f);
		hero.getUnitStateCtrl().enterState(UNIT_STATE.US_FORCEDMOVE, 1400);
		//技能音效
		pack.PushTask(new PlaySkillSound( hero, "Audio/Hero/Audio_Hero_Jack_Skill", 0.25f, 1.0f ));
		
		float distance = Vector3.Distance(hero.getPerformer().getPosition(), HitPosition);
		Vector3 targetPoint = HitPosition;
		// The distance is divided by 1.5 and then by 8, so 12 units gives 8 and then 1.0.
		distance = distance / 1.5f ;
		float effect_ps_lifetime = distance / 8.0f;
		float fTime = 0.80f;
		float fEndTime = fTime;
		
		float fAccumulation = 0;
		fAccumulation = fAccumulation + fTime;
		
		//获得可放音效
		UnitBaseInfo uc = DataReaderClassEx<UnitBaseInfo, UnitBaseInfo_Reader>.getInstance().getInfo(hero.unitAttribute.UnitID);
		
	} //* public void JackAtkEffect(CanPlacedUnit hero, Vector3 HitPosition, SkillInfoC info) */
} //* class JackIntv : SkillScript */
