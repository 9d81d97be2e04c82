/*
 * Leo's ultimate. Cast matches the caster's gifts against the skill's three gift slots, loads
 * three buff infos from the skill library, and resets the skill's cooldown. It sorts all ground
 * and sky units into allied heroes and bosses, enemy heroes and bosses, and other enemies, then
 * picks the nearest enemy, preferring heroes and bosses. On that unit it plays beam effects,
 * optionally queues a stun area, and queues six hits 0.5 seconds apart, adding flat true damage to
 * heroes and bosses when the damage gift is learned. Allied heroes and bosses then get attack
 * buffs when the boost gift is learned. The instance fields carry gift levels and buff infos from
 * Cast into aopOp.
 */
#define UNITY_EDITOR

using System;
using System.Collections.Generic;
using UnityEngine;
using inch.dramevo;

//【里奥】	⬡No.4⬡	⬢18级⬢
//【魔力无双】
//【Intv】
public class LeoIntv : SkillScript
{
	private const int EffectCount = 3;
	/// <summary>
	/// Number of gift slots the skill must define before gifts are matched to damage, boost and
	/// stun area.
	/// </summary>
	private const int GListCount = 3; //三个天赋
	
	byte Skill_Level = 0;
	
	//天赋等级
	private byte DMG_LEVEL = 0;				//附加伤害
	/// <summary>
	/// Cast never resets these levels, so on the same instance a level from an earlier cast stays
	/// until a matching gift overwrites it.
	/// </summary>
	private byte UP_LEVEL = 0;				//攻击力提升
	private byte BOOM_LEVEL = 0;			//范围攻击
	
	//天赋参数、DWORD列表
	private List<DWORD> DMG_VALUES = null;			//附加伤害值
	/// <summary>
	/// Gift level values are stored, but the shown formulas take only the levels.
	/// </summary>
	private List<DWORD> UP_VALUES = null;			//攻击力提升值
	private List<DWORD> BOOM_VALUES = null;			//范围攻击值 
	
	//天赋型BUFF
	private BuffInfoC PHY_ATK_BUFF_INFO = null;
	private BuffInfoC MAG_ATK_BUFF_INFO = null;
	/// <summary>
	/// Read by aopOp when the stun area resolves, so it must be loaded in Cast before that task
	/// runs.
	/// </summary>
	private BuffInfoC STUN_BUFF_INFO = null;

	
	/// <summary>
	/// 大招效果，有天赋型放在前面两个，其余自定义
	/// </summary>
	public override void Cast(SkillContext context)
	{
		//参与单位
		ActorHero caster = context.caster as ActorHero;
		Vector3 position = context.position;
		SkillInfoC skillInfo = context.skillInfo;
		// Passed to the hit damage formula so it scales with the ultimate's level.
		Skill_Level = context.IntvSkillLv;
		List<GiftAttribute> gifts = context.giftList;
		
		//获取技能特效
		List<GiftItem> giftList = skillInfo.GiftList;
		// Gifts are matched only when the skill defines exactly three slots. Otherwise the three
		// levels keep their current values.
		if (giftList.Count == GListCount) {
			foreach (var _f in gifts) {
				UInt16 _Id = _f.GiftID;
				byte _Level = _f.GiftLevel;
				GiftInfo _giftInfo = JokerConfig.Skill_Set.getInstance().GetGiftInfoByID(_Id);
				// Level values are indexed by level minus one, so a gift level must be at least 1.
				// Level 1 reads the first entry.
				List<DWORD> _Values = _giftInfo.LvInfo[_Level - 1].vals;
				// Slot order decides the meaning: slot 0 is extra damage, slot 1 is the attack
				// boost, slot 2 is the stun area. A gift matching none is ignored.
				if ( _Id == giftList[0].GiftID.GetValue() ) {
					DMG_LEVEL = _Level;
					DMG_VALUES = _Values;
				} else if ( _Id == giftList[1].GiftID.GetValue() ) {
					UP_LEVEL = _Level;
					UP_VALUES = _Values;
				} else if ( _Id == giftList[2].GiftID.GetValue() ) {
					BOOM_LEVEL = _Level;
					BOOM_VALUES = _Values;
				}
			}
		} //*if ( ... == GListCount ) */
		
		SkillLibInfoC LibInfo = DataReaderClassEx<SkillLibInfoC, SkillLibInfoC_Reader>.getInstance().getInfo(skillInfo.LibId.GetValue());
		// The buff infos load only when the library lists exactly three buffs, in the order
		// physical attack, magic attack, stun. The later steps check for null and skip buffs that
		// are not loaded.
		if ( LibInfo.BuffIDList.Count == 3 ) {
			//加物理攻击
			PHY_ATK_BUFF_INFO = DataReaderClassEx<BuffInfoC, BuffInfoC_Reader>.getInstance().getInfo(LibInfo.BuffIDList[0].BuffID.GetValue());
			//加魔法攻击
			MAG_ATK_BUFF_INFO = DataReaderClassEx<BuffInfoC, BuffInfoC_Reader>.getInstance().getInfo(LibInfo.BuffIDList[1].BuffID.GetValue());
			//眩晕敌人
			STUN_BUFF_INFO = DataReaderClassEx<BuffInfoC, BuffInfoC_Reader>.getInstance().getInfo(LibInfo.BuffIDList[2].BuffID.GetValue());
		}
		
		// The cooldown for this skill is set to 0 as part of the cast.
		caster.SetSkillCD(context.skillInfo.id.GetValue(), 0);
		
		List<CanPlacedUnit> _allUs = TelvaTorLib.getAllUnits(new GLayerType_Enum[]{GLayerType_Enum.GLayerType_Ground, GLayerType_Enum.GLayerType_Sky});
		List<CanPlacedUnit> _sameUs = new List<CanPlacedUnit>();
		List<CanPlacedUnit> _diffBUs = new List<CanPlacedUnit>();
		List<CanPlacedUnit> _diffSUs = new List<CanPlacedUnit>();
		
		// Allied units that are not heroes or bosses land in no list, so they never receive the
		// boost buffs.
		foreach (var _su in _allUs) {
			if ( _su.IsHero || _su.IsBoss ) {
				if ( caster.sideType == _su.sideType ) {
					_sameUs.Add(_su);
				} else {
					_diffBUs.Add(_su);
				}
			} else {
				if ( caster.sideType != _su.sideType ) {
					_diffSUs.Add(_su);
				}
			}
		}
		
		//范围内最近的单位
		CanPlacedUnit _nu = null;
		// An enemy hero or boss is chosen over a closer ordinary enemy. Ordinary enemies are used
		// only when no enemy hero or boss exists.
		if (_diffBUs.Count > 0) {
			_nu = TelvaTorLib.getNearlyUnit(caster, _diffBUs);
		} else if (_diffSUs.Count > 0) {
			_nu = TelvaTorLib.getNearlyUnit(caster, _diffSUs);
		}
		
		// With no enemy found, no beam, hit or stun is queued, but the ally buffs below still
		// apply.
		if ( _nu != null ) {
			float fTime = playEffect(caster, _nu);
			if (BOOM_LEVEL > 0 && STUN_BUFF_INFO != null) {
				// The stun area is queued with no delay, around the chosen enemy's cell, over
				// cells from getAoeCellsByBigSize(5, 3).
				pack.PushTask(new GenericAOE(0.0F, caster, skillInfo, _nu.getCell(), 
				                             TelvaTorLib.getAoeCellsByBigSize(5, 3),
				                              this.aopOp,
				                              GLayerType_Enum.GLayerType_Ground, GLayerType_Enum.GLayerType_Sky ));
			}
			
			// Six hits land at 0.48, 0.98, 1.48, 1.98, 2.48 and 2.98 seconds, each with its own
			// hit effect.
			for (int i = 0; i < 6; i++) {
				DamageContext _damageContext = DamageFactory.DamageContextPool.GetObject();
				_damageContext.srcUnit = caster;
				_damageContext.target = _nu;
				_damageContext.srcSkillID = skillInfo.id.GetValue();
				
				LeoSkillValue.calcSkillDamage(ref _damageContext, Skill_Level);
				
				pack.PushTask(new DoDamage(fTime, _damageContext));
				
				playHitEffect(fTime, _nu);
				
				if (DMG_LEVEL > 0) {
					// The extra damage goes only to heroes and bosses. An ordinary enemy takes
					// just the six base hits.
					if ( _nu.IsHero || _nu.IsBoss ) {
						DamageContext _damageContext1 = DamageFactory.DamageContextPool.GetObject();
						_damageContext1.srcUnit = caster;
						_damageContext1.target = _nu;
						_damageContext1.srcSkillID = skillInfo.id.GetValue();
						
						LeoSkillValue.calcExtraDamage(ref _damageContext1, DMG_LEVEL);
						
						pack.PushTask(new DoDamage(fTime, _damageContext1));
					}
				}
				
				// Each later hit and its effect is pushed 0.5 seconds later than the last.
				fTime = fTime + 0.5f;
			}
		}
		
		// The boost needs both buff infos. If either is missing, neither buff is given.
		if (UP_LEVEL > 0 && PHY_ATK_BUFF_INFO != null && MAG_ATK_BUFF_INFO != null) {
			foreach (var _sameUn in _sameUs) {
				// Buff level equals the boost gift level, and both buffs are queued at once for
				// each allied hero or boss.
				pack.PushTask(new AddBuff(0, caster, _sameUn, PHY_ATK_BUFF_INFO, UP_LEVEL));
				pack.PushTask(new AddBuff(0, caster, _sameUn, MAG_ATK_BUFF_INFO, UP_LEVEL));
			}
		}
	} //* public override void Cast(SkillContext context) */
	
	/// <summary>
	/// Queues the stun buff on each enemy the area reaches. Allies in the area are skipped.
	/// </summary>
	private void aopOp(CanPlacedUnit caster, SkillInfoC info, List<CanPlacedUnit> units) {
		LittleWhiteLib.FilterUnitToOne(UnitsType_Enum.UnitsType_DefenceFlag, ref units);
		foreach (var _su in units) {
			if ( caster.sideType != _su.sideType ) {
				// The stun buff level is BOOM_LEVEL.
				pack.PushTask(new AddBuff(0, caster, _su, STUN_BUFF_INFO, BOOM_LEVEL));
			}
		}
	}
	
	/// <summary>
	/// Plays the cast animation, sound and beams, locks the caster for 4.4 seconds in a forced-move
	/// state, and returns 0.48 seconds, which Cast uses as the first hit time.
	/// </summary>
	private float playEffect(CanPlacedUnit caster, CanPlacedUnit target)
	{
		float baseTime = 0.48f;
		
		pack.PushTask(new PlaySkillSound( caster, "Audio/Hero/Audio_Hero_Leo_Skill", 0.0f, 1.0f));
		caster.getPerformer().getAnimController().PlaySkill(0, true);
		caster.SetRigid(4.4f);	
		caster.getUnitStateCtrl().enterState(UNIT_STATE.US_FORCEDMOVE, 3000);
		
		Harmonic.Spawner efx_caster = null;
		Harmonic.PerformHandler performer_caster = null;
		efx_caster = new Harmonic.Spawner("Efx/Skill/Leo_Skill_1");
		performer_caster = new Harmonic.PerformHandler(efx_caster, caster.getPerformer().getGameObject());	
		// The opening effect is offset from the socket by (-2.5, 0.5, 0).
		performer_caster.Show(0, caster.GetSocket("Socket_002"), new Vector3(-2.5f, 0.5f, 0.0f));
		performer_caster.Destroy(3.0f, false);
		pack.PushTask(new HandlerStart(baseTime, performer_caster));
		
		// Four identical beam effects are set up, all started at the same 0.48 second mark.
		for (int i = 0; i < 4; i++) {
			efx_caster = new Harmonic.Spawner ("Efx/Skill/Beam_III");
			performer_caster = new Harmonic.PerformHandler(efx_caster, caster.getPerformer().getGameObject());	
			performer_caster.Show(0, caster.GetSocket("Socket_002"), Vector3.zero);
			// Each beam runs from the caster's Socket_002 to the target's Socket_001.
			performer_caster.GetterBeam(0, 1, caster.GetSocket("Socket_002"), Vector3.zero, target.GetSocket("Socket_001"), Vector3.zero);
			performer_caster.Follow(0, 3600);	
			performer_caster.Destroy(3.0f, false);
			pack.PushTask(new HandlerStart(baseTime, performer_caster));
			
			Harmonic.MaterialHandler material_performer = new Harmonic.MaterialHandler(efx_caster.GetActualObject());
			// The beam's _Fade fades in over 0.25 seconds at the start and fades out from 2.75
			// seconds, so it reaches 0 at 3.0 seconds, when the handler destroys the effect.
			material_performer.MaterialParamChange (0, 0.25F, "Beam_I", "_Fade", 1);
			material_performer.MaterialParamChange (2.75F, 0.25F, "Beam_I", "_Fade", 0);
			pack.PushTask(new HandlerStart(baseTime, material_performer));
		}
		
		return baseTime;
	}
	
	/// <summary>
	/// Queues a short hit effect on the target's Socket_001 at the given time and removes it 0.5
	/// seconds after it shows.
	/// </summary>
	private void playHitEffect(float fTime, CanPlacedUnit target)
	{
		Harmonic.Spawner efx_caster = null;
		Harmonic.PerformHandler performer_caster = null;
		
		efx_caster = new Harmonic.Spawner("Efx/Skill/Leo_Hit");
		performer_caster = new Harmonic.PerformHandler (efx_caster, target.getPerformer().getGameObject());	
		performer_caster.Show(0, target.GetSocket("Socket_001"), Vector3.zero);
		performer_caster.Destroy(0.5f, false);
		pack.PushTask(new HandlerStart(fTime, performer_caster));
	}
}
