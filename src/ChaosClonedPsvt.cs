/*
 * Passive for a summoned clone that draws its strength from the unit that summoned it. Cast
 * resolves the master's gift list and skill level, whether the master is a hero or a monster, and
 * records the level and values of the first three gifts. It loads four buffs from the skill
 * library and adds the first one, plus each further one whose gift level is above zero. It then
 * raises the clone's attack, health and defences by amounts from ChaosClonedValue based on the
 * master, copies the master's stun stats and plays an effect that follows the clone.
 */
using System.Collections.Generic;
using inch.dramevo;
using Harmonic;

public class ChaosClonedPsvt : SkillScript
{
    
    const int BuffCount = 4;
	/// <summary>
	/// A gift level stays 0 unless its gift is found, and a level of 0 keeps the matching buff from
	/// being added.
	/// </summary>
	byte BLOOD_LEVEL, PHY_ATK_LEVEL, BOOM_LEVEL;
    System.Collections.Generic.List<inch.dramevo.DWORD> BLOOD_VALUES, PHY_ATK_VALUES, BOOM_VALUES;
    
    /// <summary>
    /// The four buffs, read by position from the skill library in the order of these fields.
    /// </summary>
    inch.dramevo.BuffInfoC KILLSELF_BUFF_INFO, BLOOD_BUFF_INFO, PHY_ATK_BUFF_INFO, DEAD_BOOM_BUFF_INFO;
    
    
	public ChaosClonedPsvt() { }


	public override void Cast(SkillContext context)
	{
	    
		CanPlacedUnit caster = context.caster;
		PsvtSkillItem info = context.psvSkillItem;
		inch.dramevo.SkillInfoC sinfo = context.skillInfo;
		
		CanPlacedUnit master = context.caster.SummonMaster;
		
		byte MasterSkillLv = 1;
	    System.Collections.Generic.List<GiftAttribute> masterGifts;
	    CanPlacedUnit master_unit;
	    // A hero master supplies its own gifts and active skill level; any other master gets gifts
	    // and a level built by TelvaTorLib from its first initiative skill.
	    if (master.IsHero)
	    {
	       ActorHero m = master as ActorHero;
	       masterGifts = m.GetGiftAttrList();
	       master_unit = m;
	       MasterSkillLv = m.GetIntvSkillLv();
	    }
	    else
	    {
	       master_unit = master;
	       inch.dramevo.SkillInfoC hinfo = DataReaderClassEx<inch.dramevo.SkillInfoC, SkillInfoC_Reader>.getInstance().getInfo(master_unit.unitAttribute.InitiativeSkillIDList[0]);
	       masterGifts = TelvaTorLib.setMonsterHeroGift(master_unit, hinfo);
	       MasterSkillLv = TelvaTorLib.setMonsterHeroSkillLevel(master_unit);
	    }
	    
        //得到主人技能天赋
	    foreach (var item in masterGifts)
	    {
	        var id = item.GiftID;
	        var gift_lv = item.GiftLevel;
	        inch.dramevo.GiftInfo giftInfo = JokerConfig.Skill_Set.getInstance().GetGiftInfoByID(id);
            // Gift levels count from 1, so level n reads entry n-1 of the gift's level table.
            var vs = giftInfo.LvInfo[gift_lv - 1].vals;
	        // Gifts are matched by position: each id is compared with the ids at indexes 0, 1 and
	        // 2, so the first gift sets the blood fields, the second the attack fields and the
	        // third the explosion fields.
	        if (id == masterGifts[0].GiftID)
	        {
	           BLOOD_LEVEL = gift_lv;
	           BLOOD_VALUES = vs;
	        }
	        else if (id == masterGifts[1].GiftID)
	        {
	           PHY_ATK_LEVEL = gift_lv;
	           PHY_ATK_VALUES = vs;
	        }
	        else if (id == masterGifts[2].GiftID)
	        {
	           BOOM_LEVEL = gift_lv;
	           BOOM_VALUES = vs;
	        }
	    }
	    //GetBuff
        inch.dramevo.SkillLibInfoC lib = DataReaderClassEx<inch.dramevo.SkillLibInfoC, SkillLibInfoC_Reader>.getInstance().getInfo(info.libId);
        
        // The buffs are read by index only when the library lists exactly four; otherwise the buff
        // fields are left unset here.
        if (lib.BuffIDList.Count == BuffCount)
        {
            KILLSELF_BUFF_INFO = DataReaderClassEx<inch.dramevo.BuffInfoC, BuffInfoC_Reader>.getInstance().getInfo(lib.BuffIDList[0].BuffID.GetValue());
            BLOOD_BUFF_INFO = DataReaderClassEx<inch.dramevo.BuffInfoC, BuffInfoC_Reader>.getInstance().getInfo(lib.BuffIDList[1].BuffID.GetValue());
            PHY_ATK_BUFF_INFO = DataReaderClassEx<inch.dramevo.BuffInfoC, BuffInfoC_Reader>.getInstance().getInfo(lib.BuffIDList[2].BuffID.GetValue());
            DEAD_BOOM_BUFF_INFO = DataReaderClassEx<inch.dramevo.BuffInfoC, BuffInfoC_Reader>.getInstance().getInfo(lib.BuffIDList[3].BuffID.GetValue());
            
        }
        if (KILLSELF_BUFF_INFO != null)
        {
            // The first buff is added at level 1 with no gift check; the others use the recorded
            // gift level as their buff level.
            pack.PushTask(new AddBuff(0, caster, caster, KILLSELF_BUFF_INFO, 1));
        }
        if (BLOOD_LEVEL > 0 && BLOOD_BUFF_INFO != null)
        {
            pack.PushTask(new AddBuff(0, caster, caster, BLOOD_BUFF_INFO, BLOOD_LEVEL));   
        }
        if (PHY_ATK_LEVEL > 0 && PHY_ATK_BUFF_INFO != null)
        {
            pack.PushTask(new AddBuff(0, caster, caster, PHY_ATK_BUFF_INFO, PHY_ATK_LEVEL));   
        }
        if (BOOM_LEVEL > 0 && DEAD_BOOM_BUFF_INFO != null)
        {
            pack.PushTask(new AddBuff(0, caster, caster, DEAD_BOOM_BUFF_INFO, BOOM_LEVEL));
        }
 		
        // Each stat gain is the ChaosClonedValue result minus 1, passed to AttrChange; a result of
        // 140 adds 139, and the same amount goes to both physical and magic attack.
        float temp = ChaosClonedValue.calcAtK(master_unit, sinfo, MasterSkillLv) - 1;
		LittleWhiteLib.AttrChange(caster, context, AttrEnhanceType.PhysicAtkPlus, temp);
		LittleWhiteLib.AttrChange(caster, context, AttrEnhanceType.MagicAtkPlus, temp);
		
		
		// Stun resistance and stun tendency are copied from the master unchanged.
		LittleWhiteLib.AttrChange(caster, context, AttrEnhanceType.StunResistPlus, (float)master.StunResist);
		LittleWhiteLib.AttrChange(caster, context, AttrEnhanceType.StunTendencyPlus, (float)master.StunTendency);
		
	
	    temp = ChaosClonedValue.calcHP(master_unit, sinfo, MasterSkillLv) - 1;
	    LittleWhiteLib.AttrChange(caster, context, AttrEnhanceType.FullHealthPlus, temp); //血量
	
		temp = ChaosClonedValue.calcDef(master_unit, sinfo, MasterSkillLv) - 1;
	    LittleWhiteLib.AttrChange(caster, context, AttrEnhanceType.PhysicDefPlus, temp);      //物防
		
		
	    temp = ChaosClonedValue.calcMagDef(master_unit, sinfo, MasterSkillLv) - 1;
	    LittleWhiteLib.AttrChange(caster, context, AttrEnhanceType.MagicDefPlus, temp);      //魔防
	
	    

		PlayEffect(caster, context.position); //播特效
		
	}
	
	/// <summary>
	/// Spawns the effect at the caster's current position, keeps it following the caster and
	/// destroys it after 2 seconds.
	/// </summary>
	void PlayEffect(CanPlacedUnit caster, UnityEngine.Vector3 Postion)
	{
		Harmonic.Spawner spawner = new Spawner("Efx/Skill/Chaos_Skill");
		Harmonic.PerformHandler phandle = new PerformHandler(spawner, spawner.GetActualObject());
		phandle.Show(0, caster.getPerformer().getPosition(), UnityEngine.Vector3.zero);
		phandle.Follow(0, 0, caster.getPerformer().getGameObject());
		phandle.Destroy(2, false);
		phandle.Start();
	}
	
}
