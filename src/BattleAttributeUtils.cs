/*
 * Builds a hero's combat stats from config tables into a BattleAttribute, then adds equipment and
 * passive-skill bonuses onto that same object. GetHeroBaseAttributes creates a new BattleAttribute
 * from the hero's star row, scaled by a level/stage multiplier plus fixed floors.
 * EquipmentAddition and GetExEquipSkillAddition then read and increase the fields of the object
 * passed in, so they expect those fields to be set already. Table readers are fetched from
 * DataReaderClassEx singletons on each call.
 */
using System;
using System.Collections.Generic;
using System.Linq;

using inch.dramevo;

public class BattleAttributeUtils
{

    public BattleAttributeUtils()
    {
    }

    /// <summary>
    /// 英雄详细信息的获取
    /// </summary>
    public static BattleAttribute GetHeroBaseAttributes( ushort heroID, byte starLv, byte level, byte stage)
    {

        StarLevelInfo_Reader reader = DataReaderClassEx<StarLevelInfo, StarLevelInfo_Reader>.getInstance();
        StarLevelInfo info = reader.getInfo(heroID);

        // The star level is clamped to the rows the table has: with 5 star rows, starLv 9 becomes
        // 5 (index 4), and 0 becomes 1 (index 0).
        if (starLv > info.starList.Count)
        {
            starLv = (byte)info.starList.Count;
        }
        else if ( starLv < 1 )
        {
            starLv = 1;
        }
        byte index = (byte)(starLv - 1);
        StarList star = info.starList[index];

        BattleAttribute result = new BattleAttribute();

        // The multiplier is shared by all five stats. For example, level 10 and stage 2 give 1 +
        // 0.9 + 1 = 2.9.
        float extraValueByLevelAndStage = GetExtraValueByStageAndLevel(level, stage);
        // Example: attackQuality 50 doubles to 100, times 2.9 is 290, plus the floor of 20 gives
        // 310. The uint cast drops any fraction.
        result.attack.SetValue( (uint)( GetADValue(star.attackQuality.GetValue(), index ) * extraValueByLevelAndStage + 20 ));
        result.mattack.SetValue((uint)(GetADValue(star.mAttackQuality.GetValue(), index ) * extraValueByLevelAndStage + 20));
        result.defence.SetValue((uint)(GetADValue(star.defenceQuality.GetValue(), index ) * extraValueByLevelAndStage + 10));
        result.mdefence.SetValue((uint)(GetADValue(star.mDefenceQuality.GetValue(), index ) * extraValueByLevelAndStage + 10));
        // HP uses a ×20 factor and a floor of 500. For example, hpQuality 30 at level 1, stage 1
        // gives 600 × 1.0 + 500 = 1100.
        result.maxHP.SetValue((uint)(GetHpValue(star.hpQuality.GetValue(), index) * extraValueByLevelAndStage + 500));


        return result;
    }

    /// <summary>
    /// For each item, looks up its equipment row by type ID and its enhancement row by quality. It
    /// scales the item's five base stats by (EnhanceRate + 100) / 100 and adds them to attrBase.
    /// </summary>
    public static void EquipmentAddition( BattleAttribute attrBase, ItemPacket packet )
    {
        EquipUpgradeInfo_Reader equipUpReader = DataReaderClassEx<EquipUpgradeInfo, EquipUpgradeInfo_Reader>.getInstance();
        EquipmentInfo_Reader equipReader = DataReaderClassEx<EquipmentInfo, EquipmentInfo_Reader>.getInstance();
        foreach ( Item item in packet.getAllItem() )
        {
            EquipmentInfo equipInfo = equipReader.getInfo((int)(item.typeID.GetValue()));

            ItemData.BODY.Equipment equip = item.data.body.equipment;
            EquipUpgradeInfo upInfo = equipUpReader.getInfo((equipInfo.quality.GetValue()));
            // Equipment level 1 maps to EnhanceList[0], so this expects a level of at least 1.
            EquipUpgradeItemInfo upRateInfo = upInfo.EnhanceList[equip.level.GetValue() - 1];
            int _rate = upRateInfo.EnhanceRate.GetValue() + 100;

            // The multiply runs in 64-bit so the product cannot overflow before the division.
            // Example: attack 120 and EnhanceRate 50 give a rate of 150, and 120 × 150 / 100 =
            // 180. Integer division truncates.
            uint addi1 = (uint)(((Int64)equipInfo.attack.GetValue()) * ((Int64)_rate) / (Int64)100);
            uint addi2 = (uint)(((Int64)equipInfo.mAttack.GetValue()) * ((Int64)_rate) / (Int64)100);
            uint addi3 = (uint)(((Int64)equipInfo.defence.GetValue()) * ((Int64)_rate) / (Int64)100);
            uint addi4 = (uint)(((Int64)equipInfo.mDefence.GetValue()) * ((Int64)_rate) / (Int64)100);
            uint addi5 = (uint)(((Int64)equipInfo.healthPint.GetValue()) * ((Int64)_rate) / (Int64)100);
            attrBase.attack.SetValue(attrBase.attack.GetValue() + addi1);
            attrBase.mattack.SetValue(attrBase.mattack.GetValue() + addi2);
            attrBase.defence.SetValue(attrBase.defence.GetValue() + addi3);
            attrBase.mdefence.SetValue(attrBase.mdefence.GetValue() + addi4);
            attrBase.maxHP.SetValue(attrBase.maxHP.GetValue() + addi5);

        }
    }

    /// <summary>
    /// Walks the hero's ex-equip passive skills. Empty slots (ID 0) and inactive ones (level 0) are
    /// skipped, and every stat the skill defines is added to baseAttr.
    /// </summary>
    public static void GetExEquipSkillAddition(BattleAttribute baseAttr, Hero serverHeroInfo)
    {
		//get skill info reader
		SkillInfoC_Reader skillReader = DataReaderClassEx<SkillInfoC, SkillInfoC_Reader>.getInstance();
		List<inch.dramevo.PassiveSkillData> passiveList = serverHeroInfo.exEquipPassiveSkills;
		foreach ( var passive in passiveList )
		{
			ushort skillID = passive.skillID.GetValue();

			// 空位
			if ( skillID == 0 )continue;

            SkillInfoC skillInfo = skillReader.getInfo(skillID);
			byte skillLevel = passive.skillLevel.GetValue();
			//未激活
			if ( skillLevel == 0 )continue;

            // A null result adds nothing. Within a result, any null field is left unchanged on
            // baseAttr.
            BattleAttribute valueAdd = SkillEfxCalculator.GetSkillEfxValues(skillID, skillLevel);
			if ( valueAdd != null )
			{
				//HP
				if (valueAdd.maxHP != null)
				{
					baseAttr.maxHP.SetValue(baseAttr.maxHP.GetValue() + valueAdd.maxHP.GetValue());
				}
				//physical attack
				if (valueAdd.attack != null)
                {
                    baseAttr.attack.SetValue(baseAttr.attack.GetValue() + valueAdd.attack.GetValue());
                }
                //physical defence
                if (valueAdd.defence != null)
                {
                    baseAttr.defence.SetValue(baseAttr.defence.GetValue() + valueAdd.defence.GetValue());
                }
                //magic attack
                if (valueAdd.mattack != null)
                {
                    baseAttr.mattack.SetValue(baseAttr.mattack.GetValue() + valueAdd.mattack.GetValue());
                }
                //magic defence
                if (valueAdd.mdefence != null)
                {
                    baseAttr.mdefence.SetValue(baseAttr.mdefence.GetValue() + valueAdd.mdefence.GetValue());
                }
                //stun tendency
                if ( valueAdd.stun != null )
                {
                    baseAttr.stun.SetValue(baseAttr.stun.GetValue() + valueAdd.stun.GetValue());
                }
                //stun resist
                if ( valueAdd.antiStun != null )
				{
					baseAttr.antiStun.SetValue(baseAttr.antiStun.GetValue() + valueAdd.antiStun.GetValue());	
				}
			}
		}
		
		
    }

    
    private static float GetExtraValueByStageAndLevel(byte level, byte stage)
    {

        // Each level above 1 adds 0.1 and each stage above 1 adds a full 1.0. The byte operands
        // are promoted to int, so level 0 gives 0.9 rather than wrapping.
        return (1.0f + 0.1f * (level - 1) + (stage - 1) );
    }

    private static uint GetADValue(ushort baseValue, byte star)
    {
        // Doubles the quality value and truncates to uint.
        return (uint)(baseValue*2f);
    }

    private static uint GetHpValue(ushort baseValue, byte star)
    {
        // Multiplies the quality value by 20 for HP, ten times the attack/defence factor.
        return (uint)(baseValue*20f);
    }

}
