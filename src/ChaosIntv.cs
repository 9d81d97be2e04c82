/*
 * Active skill that plays the caster's cast animation and sound and, after a fixed delay, spawns
 * one unit at the targeted position. Cast takes the skill level from the context and looks up the
 * skill library. It calls ChaosEffect for the animation and the delay, then queues SpawnUnit on
 * the caster's side, using the first parameter of the first library effect as the unit id.
 */
using System.Collections.Generic;
using inch.dramevo;
using Harmonic;

public class ChaosIntv : SkillScript
{
 
    const int EffectCount = 3;
    const int GListCount = 3; //Heal Def Stun
    
	byte Skill_Level=1;
	float HEAL_TIME;
	float DMG_TIME;
	byte HEAL_LEVEL, DEF_LEVEL, STUN_LEVEL;
    System.Collections.Generic.List<inch.dramevo.DWORD> HEAL_VALUES, DEF_VALUES, STUN_VALUES;
    
    inch.dramevo.BuffInfoC DEF_PHYSICAL_BUFF_INFO, DEF_MAGIC_BUFF_INFO;
    inch.dramevo.BuffInfoC STUN_BUFF_INFO;
    
    public ChaosIntv() { }


	public override void Cast(SkillContext context)
	{
        
	    
		// The "as" cast gives null for a caster that is not an ActorHero.
		ActorHero  caster = context.caster as ActorHero;
		UnityEngine.Vector3 HitPosition = context.position;
		inch.dramevo.SkillInfoC info= context.skillInfo;
		
		Skill_Level = context.IntvSkillLv;
	    
	    //get all effects
	    System.Collections.Generic.List<GiftAttribute> gifts = context.giftList;
	    
	    //get all sub infos
	    System.Collections.Generic.List<inch.dramevo.GiftItem> gifts_node = info.GiftList;
	    
        if (gifts_node.Count == GListCount)
	    {
	    	    foreach (var gift in gifts)
	    	    {
	    	        var id = gift.GiftID;
	    	        var gift_lv = gift.GiftLevel;
	    	        inch.dramevo.GiftInfo giftInfo = JokerConfig.Skill_Set.getInstance().GetGiftInfoByID(id);
	    	        if (id == gifts_node[0].GiftID.GetValue())      //Heal
	    	        {
	    	        }
	    	        else if (id == gifts_node[1].GiftID.GetValue()) //Def
	    	        {
	    	        }
	    	        else if (id == gifts_node[2].GiftID.GetValue()) //Stun
	    	        {
	    	        }
	    	    }

	    }
	    
	    //get lib specs
	    inch.dramevo.SkillLibInfoC libinfo = DataReaderClassEx<inch.dramevo.SkillLibInfoC, SkillLibInfoC_Reader>.getInstance().getInfo(info.LibId.GetValue());
	    //get lib units/effects
	    System.Collections.Generic.List<inch.dramevo.EffectItem> effect = libinfo.EffectList;
	    
	    
	    
	    // ChaosEffect returns 0.6, so the unit appears 0.6 seconds after the cast starts.
	    float fTime = ChaosEffect(caster, HitPosition, info);
		
        // The spawn is skipped when the library has no effect or the first effect has no
        // parameters, so an empty list is never indexed.
        if (effect.Count >= 1 && effect[0].EffectParamList.Count >= 1)
        {
        	//生成单位
    		pack.PushTask(new SpawnUnit(fTime, HitPosition, (ushort)effect[0].EffectParamList[0].Param.GetValue(), 1, caster.sideType, true, caster));
        }
		
	}
	
	
    /// <summary>
    /// Plays skill animation 0 and the skill sound, locks the caster for 1.17 seconds and enters
    /// forced-move state with 2000 as its argument, then returns the spawn delay.
    /// </summary>
    float ChaosEffect(CanPlacedUnit caster, UnityEngine.Vector3 HitPosition, inch.dramevo.SkillInfoC info)
    {
        float fTime = 0;
        
        caster.getPerformer().getAnimController().PlaySkill(0, true);
	        
        pack.PushTask(new PlaySkillSound(caster, "Audio/Hero/Audio_Hero_Chaos_Skill", 0, 1));
        
        caster.SetRigid(1.17f);
        caster.getUnitStateCtrl().enterState(UNIT_STATE.US_FORCEDMOVE, 2000);
        
        fTime += 0.6f;
		
		return fTime;
    }
}
