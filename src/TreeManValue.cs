/*
 * Thin static wrappers over LittleWhiteLib that turn a master unit, a skill and a level into the
 * treant's target attack, health and defences and its gift bonuses.
 */
using UnityEngine;
using inch.dramevo;
using System.Collections.Generic;

class TreeManValue {
	
	//英雄攻击力
	public static float calcAtK(CanPlacedUnit hero, inch.dramevo.SkillInfoC info, byte Lv) {
		float ad=LittleWhiteLib.CalcAtkChange(hero, info, true, Lv);
		return ad;
	}
	//英雄生命值
	public static float calcHP(CanPlacedUnit hero, inch.dramevo.SkillInfoC info, byte Lv) {
		float hp=LittleWhiteLib.CalcHpChange(hero, info, Lv);
		return hp;
	}
	//英雄物防
	public static float calcDef(CanPlacedUnit hero, inch.dramevo.SkillInfoC info, byte Lv) {
		float def=LittleWhiteLib.CalcDefChange(hero, info, true, Lv);
		return def;
	}
	//英雄魔防
	public static float calcMagDef(CanPlacedUnit hero, inch.dramevo.SkillInfoC info, byte Lv) {
		// Same call as calcDef but with false, giving magic rather than physical defence.
		float magDef=LittleWhiteLib.CalcDefChange(hero, info, false, Lv);
		return magDef;
	}
	//获取智力武器攻击力
	public static float calcAtKAdd(CanPlacedUnit hero, byte level, List<inch.dramevo.DWORD> values) {
		// Passes true as the last flag; TreeManPsvt adds the result on top of its attack
		// difference.
		float atkAdd = LittleWhiteLib.CalcGiftAtkValue(hero, level, values, true);
		return atkAdd;
	}
	//眩晕概率（废弃）
	public static float calcStunValue(byte level, List<inch.dramevo.DWORD> values) {
		// A base plus a per-level step: values 10 and 2 at level 3 give 10 + 2 × 3 = 16.
		float stunValue = values[0].GetValue() + values[1].GetValue() * level;
		return  stunValue;
	}
	//树人持续时间
	public static float calcTimeValue(byte level, List<inch.dramevo.DWORD> values) {
		float surplusTime = LittleWhiteLib.CalcGiftTimeValue(level, values);
		return surplusTime;
	}
}
