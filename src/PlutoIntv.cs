/*
 * Prepares a hero skill's data from the cast context. The skill level and gift list are read
 * straight from the context. Each gift is mapped by its position in the skill's gift list to heal,
 * defence or stun, and three buff definitions are loaded from the skill library. Cast only fills
 * these fields and queues no task.
 */
using System;
using System.Collections.Generic;
using UnityEngine;

using inch.dramevo;

public class PlutoIntv: SkillScript
{
    /// <summary>
    /// The library entry must hold exactly three buff IDs, read in order as physical defence, magic
    /// defence and stun.
    /// </summary>
    private const int EffectCount = 3;
    /// <summary>
    /// The skill must list exactly three gifts before any gift is mapped.
    /// </summary>
    private const int GListCount = 3;
    
    private byte Skill_Level;
    
    private float HEAL_TIME;
    private float DMG_TIME;
    
    /// <summary>
    /// Gift levels start at zero and are set only for gifts found in the list.
    /// </summary>
    private byte HEAL_LEVEL;
    private byte DEF_LEVEL;
    private byte STUN_LEVEL;
    
    private List<DWORD> HEAL_VALUES;
    private List<DWORD> DEF_VALUES;
    private List<DWORD> STUN_VALUES;
    
    private BuffInfoC DEF_PHYSICAL_BUFF_INFO;
    private BuffInfoC DEF_MAGIC_BUFF_INFO;
    
    private BuffInfoC STUN_BUFF_INFO;
    
    public override void Cast(SkillContext context)
    {
        ActorHero caster = context.caster as ActorHero;
        Vector3 position = context.position;
        SkillInfoC info = context.skillInfo;
        
        // The level and gifts are taken from the context rather than computed from the caster.
        Skill_Level = context.IntvSkillLv;
        
        List<GiftAttribute> giftList = context.giftList;
        
        List<GiftItem> rawGiftList = info.GiftList;
        
        if(rawGiftList.Count == GListCount)
        {
            foreach(GiftAttribute attr in giftList)
            {
                UInt16 GiftID = attr.GiftID;
                byte level = attr.GiftLevel;
                GiftInfo gInfo = JokerConfig.Skill_Set.getInstance().GetGiftInfoByID(GiftID);
                // Gift levels are 1-based: level 1 reads LvInfo[0].
                List<DWORD> values = gInfo.LvInfo[level - 1].vals;
                
                // The first listed gift is heal, the second defence and the third stun.
                if(GiftID == rawGiftList[0].GiftID.GetValue())
                {
                    HEAL_LEVEL = level;
                    HEAL_VALUES = values;
                }
                else if(GiftID == rawGiftList[1].GiftID.GetValue())
                {
                    DEF_LEVEL = level;
                    DEF_VALUES = values;
                }
                else if(GiftID == rawGiftList[2].GiftID.GetValue())
                {
                    STUN_LEVEL = level;
                    STUN_VALUES = values;
                }
            }
        }
        
        SkillLibInfoC libInfo = DataReaderClassEx<SkillLibInfoC, SkillLibInfoC_Reader>.getInstance().getInfo(info.LibId.GetValue());
        
        // The three buffs are loaded only when the library lists exactly three IDs.
        if(libInfo.BuffIDList.Count == EffectCount)
        {
            DEF_PHYSICAL_BUFF_INFO = DataReaderClassEx<BuffInfoC, BuffInfoC_Reader>.getInstance().getInfo(libInfo.BuffIDList[0].BuffID.GetValue());
            DEF_MAGIC_BUFF_INFO = DataReaderClassEx<BuffInfoC, BuffInfoC_Reader>.getInstance().getInfo(libInfo.BuffIDList[1].BuffID.GetValue());
            STUN_BUFF_INFO = DataReaderClassEx<BuffInfoC, BuffInfoC_Reader>.getInstance().getInfo(libInfo.BuffIDList[2].BuffID.GetValue());
        }
    }
}
