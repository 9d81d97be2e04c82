/*
 * Sets up a summoned treant from its master when the passive skill is cast. Cast reads the
 * master's skill level and gift list and takes stun, time and power-up gift data by list position.
 * It then arms a self-destruct buff whose life grows with the time gift, adds the stun-on-hit buff
 * when the stun gift is learned, and writes the stun level into the caster's SkillLevel for
 * TreeManAtk. Finally it moves attack, health and defences to values computed from the master.
 * GetSkillEfxValues serves display numbers for the skill or its gifts.
 */
using System.Collections.Generic;
using UnityEngine;
using inch.dramevo;

public class TreeManPsvt : SkillScript {
	
	/// <summary>
	/// Buffs the skill library entry must list: the self-destruct buff first, the stun-on-hit buff
	/// second.
	/// </summary>
	private const int BuffCount = 2;
	
	//八分技能	英雄本身有该技能   眩晕、攻速、lv
	//钓饵出来的时候取该技能等级	英雄的眩晕技能可能等于0
	//眩晕(STATUS_STUN), 持续时间(Status_Padding+Status_LifeSpan)， 气泡30打树人攻速

	private byte 							STUN_LEVEL 			= 0;
	/// <summary>
	/// Levels and value lists stay in fields between casts, so a gift missing from the list keeps
	/// the previous cast's values.
	/// </summary>
	private byte							TIME_LEVEL 			= 0;
	private byte							POWERUP_LEVEL 		= 0;
	private List<inch.dramevo.DWORD> 			STUN_VALUES;
	private List<inch.dramevo.DWORD> 			TIME_VALUES;
	private List<inch.dramevo.DWORD> 			POWERUP_VALUES;
	
	private inch.dramevo.BuffInfoC KILLSELF_BUFF;
	private inch.dramevo.BuffInfoC STUN_HIT_BUFF;
	
	public override void Cast( SkillContext context ) {
        CanPlacedUnit caster = context.caster;
		PsvtSkillItem item = context.psvSkillItem;
		inch.dramevo.SkillInfoC skillInfo = context.skillInfo;
		CanPlacedUnit master = context.caster.SummonMaster;

		byte HeroSkillLv = 1;
		List<GiftAttribute> GiftAttrList;

		// 获取技能等级
		if (master.IsHero) {
			// A hero supplies its gift list and skill level directly; for any other master, the
			// else branch derives both from its first active skill ID.
			ActorHero hero = master as ActorHero;
			GiftAttrList = hero.GetGiftAttrList();
			master = hero;
			HeroSkillLv = hero.GetIntvSkillLv();
		}else{
			SkillInfoC skillInfohero = DataReaderClassEx<inch.dramevo.SkillInfoC,SkillInfoC_Reader>.getInstance().getInfo( master.unitAttribute.InitiativeSkillIDList[0]);
			GiftAttrList = TelvaTorLib.setMonsterHeroGift(master, skillInfohero);
			HeroSkillLv = TelvaTorLib.setMonsterHeroSkillLevel(master);
		}
		
		foreach (GiftAttribute item1 in GiftAttrList){
			ushort giftID = item1.GiftID;
			byte giftLevel = item1.GiftLevel;
			
			GiftInfo gfInfo = JokerConfig.Skill_Set.getInstance().GetGiftInfoByID(giftID);
			// Gift levels start at 1. A level of 0 means the gift is not learned and has no values.
			List<DWORD> value = giftLevel > 0 ? gfInfo.LvInfo[giftLevel - 1].vals : null;

			// A gift's role is its position in the list: first is stun, second time, third
			// power-up. Matching is by ID, so a later gift sharing an earlier ID takes that
			// earlier role, and later gifts with new IDs are ignored.
			if (giftID == GiftAttrList[0].GiftID) {
				STUN_LEVEL = giftLevel;
				STUN_VALUES = value;
			}else if (giftID == GiftAttrList[1].GiftID){
				TIME_LEVEL = giftLevel;
				TIME_VALUES = value;
			}else if (giftID == GiftAttrList[2].GiftID) {
				POWERUP_LEVEL = giftLevel;
				POWERUP_VALUES = value;
			}
		}
		
		SkillLibInfoC skillLibInfo = DataReaderClassEx<inch.dramevo.SkillLibInfoC,SkillLibInfoC_Reader>.getInstance().getInfo(item.libId);
		if (skillLibInfo.BuffIDList.Count == TreeManPsvt.BuffCount){
			KILLSELF_BUFF = DataReaderClassEx<inch.dramevo.BuffInfoC,BuffInfoC_Reader>.getInstance().getInfo(skillLibInfo.BuffIDList[0].BuffID.GetValue());
			STUN_HIT_BUFF = DataReaderClassEx<inch.dramevo.BuffInfoC,BuffInfoC_Reader>.getInstance().getInfo(skillLibInfo.BuffIDList[1].BuffID.GetValue());
		}
		
		// Nothing is armed unless both buffs were found in this cast or an earlier one.
		if (KILLSELF_BUFF != null && STUN_HIT_BUFF !=null) {
			float killTime = 10.0f;
			float plusTime = 0.0f;
			
			if (TIME_LEVEL > 0) {
				plusTime = TreeManValue.calcTimeValue(TIME_LEVEL, TIME_VALUES);
			}
			//设置死亡时间
			KILLSELF_BUFF.LifeSpan.SetValue(killTime + plusTime + 1);
			// Both values start from a 10 s base plus the time gift: a 5 s bonus gives lifespan 16
			// and padding 15.
			KILLSELF_BUFF.Padding.SetValue((byte)(killTime + plusTime));
			//BUFF挂起来
			pack.PushTask(new AddBuff(0f, caster, caster, KILLSELF_BUFF, 1));
			
			if (STUN_LEVEL > 0) {
				pack.PushTask(new AddBuff(0f, caster, caster, STUN_HIT_BUFF, 1));
				// TreeManAtk reads this SkillLevel as the level for its stun roll.
				caster.unitAttribute.SkillLevel = STUN_LEVEL;
			}
		}
		
		// Each attribute change is passed as a difference from the caster's current value: a
		// computed attack of 150 on a caster with 100 passes 50, plus any power-up bonus.
		float info = TreeManValue.calcAtK( master, skillInfo, HeroSkillLv) - caster.Attack;
		float addinfo = 0f;
		
		if (POWERUP_LEVEL > 0) {
			addinfo = TreeManValue.calcAtKAdd(caster.SummonMaster, POWERUP_LEVEL, POWERUP_VALUES);
		}
		
		//攻击力
		LittleWhiteLib.AttrChange(caster, context, AttrEnhanceType.PhysicAtkPlus, info + addinfo);
		//霸体值
		LittleWhiteLib.AttrChange(caster, context, AttrEnhanceType.StunResistPlus, master.StunResist);
		//眩晕几率
		LittleWhiteLib.AttrChange(caster, context, AttrEnhanceType.StunTendencyPlus, master.StunTendency);
		//加血上限
		float info2 = TreeManValue.calcHP( master, skillInfo, HeroSkillLv) - caster.FullHp;
		LittleWhiteLib.AttrChange(caster, context, AttrEnhanceType.FullHealthPlus, info2);
		//增加物防
		float info3 = TreeManValue.calcDef( master, skillInfo, HeroSkillLv) - caster.Defence;
		LittleWhiteLib.AttrChange(caster, context, AttrEnhanceType.PhysicDefPlus, info3);
		//增加魔防
		float info4 = TreeManValue.calcMagDef( master, skillInfo, HeroSkillLv) - caster.MagicDefence;
		LittleWhiteLib.AttrChange(caster, context, AttrEnhanceType.MagicDefPlus, info4);
		
		PlayEffect(caster, context.position);
	}
	
	private void PlayEffect(CanPlacedUnit caster, Vector3 Postion ) {
		// Plays the birth animation and starts a handler on the unit itself. It sets the shadow's
		// _Alpha to 0, then raises it to 1.5 from 0.2 s on.
		caster.getPerformer().getAnimation().Play("Ani_Treman_Birth_01");
		
		Harmonic.Spawner spawner = new Harmonic.Spawner(caster.getPerformer().getGameObject());
		Harmonic.PerformHandler handler = new Harmonic.PerformHandler(spawner, caster.getPerformer().getGameObject());
		handler.Start();
		Harmonic.MaterialHandler matHand = new Harmonic.MaterialHandler(caster.getPerformer().getGameObject());
		matHand.MaterialParamChange(0.0f, 0.1f, "Shadow", "_Alpha", 0f);
		matHand.MaterialParamChange(0.2f, 1.5f, "Shadow", "_Alpha", 1.5f);
		matHand.Start();
		
	}

	//获取技能特效
	public override int[] GetSkillEfxValues(params int[] pars) {
		// A pars[0] of zero selects the skill's own values; any other value selects gift values,
		// with pars[1] as the gift position. pars[2] is the skill ID and pars[3] the level.
		if (pars[0] == 0) {
			return GetIntvSkillValues((ushort)pars[2], (byte)pars[3]);
		}else{
			return GetGiftEfxValues((ushort)pars[2], pars[1], (byte)pars[3]);
		}
	}
	
	private int[] GetIntvSkillValues(ushort skillID, byte Level) {
		int[] values = new int[2];
		// Returns the health change and the physical attack change at this level.
		values[0] = LittleWhiteLib.CalcSkillValue(EffectRule_Type_Enum.HpChange, skillID, Level);
		values[1] = LittleWhiteLib.CalcSkillValue(EffectRule_Type_Enum.PhysicAtkChange, skillID, Level);

		return values;
	}
	
	private int[] GetGiftEfxValues(ushort skillID, int index, byte Level) {
		int[] values = null;
		// Gift data comes from the gift list of skill 607, while the buffs come from the library
		// entry of the skill passed in; the lookup also refills both buff fields.
		inch.dramevo.SkillInfoC skillInfo = DataReaderClassEx<inch.dramevo.SkillInfoC,SkillInfoC_Reader>.getInstance().getInfo( 607 );
		inch.dramevo.SkillInfoC skillInfo1 = DataReaderClassEx<inch.dramevo.SkillInfoC,SkillInfoC_Reader>.getInstance().getInfo( skillID );
		SkillLibInfoC skillLibInfo = DataReaderClassEx<inch.dramevo.SkillLibInfoC,SkillLibInfoC_Reader>.getInstance().getInfo( skillInfo1.LibId.GetValue() );

		if (skillLibInfo.BuffIDList.Count == TreeManPsvt.BuffCount){
			KILLSELF_BUFF = DataReaderClassEx<inch.dramevo.BuffInfoC,BuffInfoC_Reader>.getInstance().getInfo(skillLibInfo.BuffIDList[0].BuffID.GetValue());
			STUN_HIT_BUFF = DataReaderClassEx<inch.dramevo.BuffInfoC,BuffInfoC_Reader>.getInstance().getInfo(skillLibInfo.BuffIDList[1].BuffID.GetValue());
		}
		switch (index) {
			case 0:
				values = new int[2];
				// The stun-on-hit buff's first effect parameter is read as a buff ID, and that
				// buff's lifespan is the stun duration shown.
				BuffLibInfoC STUN_HIT_BUFF_LIB = DataReaderClassEx<BuffLibInfoC,BuffLibInfoC_Reader>.getInstance().getInfo(STUN_HIT_BUFF.LibId.GetValue());
				ushort STUN_HIT_BUFF_ID = (ushort)STUN_HIT_BUFF_LIB.EffectList[0].EffectParamList[0].Param.GetValue();
				BuffInfoC STUN_BUFF = DataReaderClassEx<BuffInfoC,BuffInfoC_Reader>.getInstance().getInfo(STUN_HIT_BUFF_ID);
				values[0] = (int)STUN_BUFF.LifeSpan.GetValue();
				values[1] = LittleWhiteLib.CalcSkillValue(EffectRule_Type_Enum.Stun, 212, Level);
				break;
			case 1:
				values = new int[1];
				// Gift levels index LvInfo from 1, so level 2 reads entry 1.
				GiftInfo gfInfo1 = JokerConfig.Skill_Set.getInstance().GetGiftInfoByID(skillInfo.GiftList[1].GiftID.GetValue());
				List<DWORD> value1 = gfInfo1.LvInfo[Level - 1].vals;
				values[0] =	(int)LittleWhiteLib.CalcGiftTimeValue(Level, value1);
				break;
			case 2:
				values = new int[1];
				GiftInfo gfInfo2 = JokerConfig.Skill_Set.getInstance().GetGiftInfoByID(skillInfo.GiftList[2].GiftID.GetValue());
				List<DWORD> value2 = gfInfo2.LvInfo[Level - 1].vals;
				values[0] =	(int)LittleWhiteLib.CalcGiftAtkValue(Level, value2);
				break;
		}
		
		// An index other than 0, 1 or 2 returns null.
		return values;
	}
}
