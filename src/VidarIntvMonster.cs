/*
 * Performs the same self-buff ultimate as VidarIntv for a monster caster. Cast resolves gifts,
 * plays the wind-up, loads four buff records from the skill library and queues the buffs, using
 * the same instance fields. As in the player version, HighOctaneEffect must set BUFF_TIME before
 * any AddBuff is queued. The hit position is read from the target's performer, and the status buff
 * is queued at level 1. Dead-boom damage comes from VidarSkillValue in VidarIntv.cs, and this
 * class does not override GetSkillEfxValues.
 */
using System.Collections.Generic;
using UnityEngine;
using inch.dramevo;
using JokerConfig;

/// <summary>
/// Monster copy of the Vidar ultimate. The skill level and gifts come from TelvaTorLib instead of
/// the player's cast context.
/// </summary>
public class VidarIntvMonster : SkillScript
{

    private const int EffectCount = 4;
    private const int GListCount = 3;
    private const float BASE_BUFF_TIME = 6f;

    /// <summary>
    /// Set to 0.675 by HighOctaneEffect and used as the first argument of each AddBuff in Cast.
    /// </summary>
    private float BUFF_TIME;

    /// <summary>
    /// Keep their previous values across casts unless a matching gift overwrites them. A level of 0
    /// skips that gift's buff.
    /// </summary>
    private byte MAGIC_DEF_LEVEL;
    private byte ELECT_LEVEL;
    private byte DEAD_BOOM_LEVEL;
    private List<DWORD> MAGIC_DEF_VALUES;
    private List<DWORD> ELECT_VALUES;
    private List<DWORD> DEAD_BOOM_VALUES;
    private BuffInfoC STATUS_BUFF_INFO;
    private BuffInfoC MAGIC_DEF_BUFF_INFO;
    private BuffInfoC ELECT_BUFF_INFO;
    private BuffInfoC ELECT_STUN_BUFF_INFO;
    
    public override void Cast(SkillContext context)
    {
        CanPlacedUnit unit = context.caster;
        CanPlacedUnit target = context.target;
        SkillInfoC info = context.skillInfo;
        byte SkillLv = TelvaTorLib.setMonsterHeroSkillLevel(unit);
        // The gift list built here is matched against the skill's three gift slots the same way as
        // in the player version, and only when exactly three slots exist.
        List<GiftAttribute> GiftInfoList = TelvaTorLib.setMonsterHeroGift(unit, info);
        // Requires a target, since its performer supplies the position.
        Vector3 HitPosition = target.getPerformer().getPosition();

        List<GiftItem> GiftList = info.GiftList;
        if (GiftList.Count == GListCount)
        {
            foreach (GiftAttribute attr in GiftInfoList)
            {
                ushort GiftId = attr.GiftID;
                byte GiftLevel = attr.GiftLevel;
                GiftInfo gInfo = Skill_Set.getInstance().GetGiftInfoByID(GiftId);
                // Gift levels are 1-based: level 1 reads LvInfo[0].
                List<DWORD> GiftValue = gInfo.LvInfo[GiftLevel - 1].vals;
                if (GiftId == GiftList[0].GiftID.GetValue())   //MAGIC_DEF_UP
                {
                    MAGIC_DEF_LEVEL = GiftLevel;
                    MAGIC_DEF_VALUES = GiftValue;
                }
                else if (GiftId == GiftList[1].GiftID.GetValue())  //ELECT_STATUS
                {
                    ELECT_LEVEL = GiftLevel;
                    ELECT_VALUES = GiftValue;
                }
                else if (GiftId == GiftList[2].GiftID.GetValue())  //DEAD_BOOM
                {
                    DEAD_BOOM_LEVEL = GiftLevel;
                    DEAD_BOOM_VALUES = GiftValue;
                }
            }
        }

        unit.RemoveBuffByType(EffectRule_Type_Enum.SpeedChange);

        HighOctaneEffect(unit, HitPosition, info, GiftInfoList);

        SkillLibInfoC smInfo = DataReaderClassEx<SkillLibInfoC, SkillLibInfoC_Reader>.getInstance().getInfo(info.LibId.GetValue());
        // Buff records by position: 0 status, 1 magic defence, 2 elect, 3 elect stun. Any other
        // list length leaves the fields as they were.
        if (smInfo.BuffIDList.Count == EffectCount)
        {
            STATUS_BUFF_INFO = DataReaderClassEx<BuffInfoC, BuffInfoC_Reader>.getInstance().getInfo(smInfo.BuffIDList[0].BuffID.GetValue());
            MAGIC_DEF_BUFF_INFO = DataReaderClassEx<BuffInfoC, BuffInfoC_Reader>.getInstance().getInfo(smInfo.BuffIDList[1].BuffID.GetValue());
            ELECT_BUFF_INFO = DataReaderClassEx<BuffInfoC, BuffInfoC_Reader>.getInstance().getInfo(smInfo.BuffIDList[2].BuffID.GetValue());
            ELECT_STUN_BUFF_INFO = DataReaderClassEx<BuffInfoC, BuffInfoC_Reader>.getInstance().getInfo(smInfo.BuffIDList[3].BuffID.GetValue());
        }

        // Without the status record, the gift buffs and parameters are skipped, but the status
        // AddBuff below is still queued.
        if (STATUS_BUFF_INFO != null)
        {
            //魔防增加
            if (MAGIC_DEF_BUFF_INFO != null && MAGIC_DEF_LEVEL > 0)
            {
                pack.PushTask(new AddBuff(BUFF_TIME, unit, unit, MAGIC_DEF_BUFF_INFO, MAGIC_DEF_LEVEL));
            }

            //雷霆免疫眩晕状态
            if (ELECT_BUFF_INFO != null && ELECT_STUN_BUFF_INFO != null && ELECT_LEVEL > 0)
            {
                // The stun record is attached under the elect buff's ID before that buff is
                // queued.
                unit.GetBuffController().SetParamter(ELECT_BUFF_INFO.id.GetValue(), "KEY_VIDAR_STUN_BUFF_INFO", ELECT_STUN_BUFF_INFO);
                pack.PushTask(new AddBuff(BUFF_TIME, unit, unit, ELECT_BUFF_INFO, ELECT_LEVEL));
            }

            //死亡kaboom
            if (DEAD_BOOM_LEVEL > 0)
            {
                // Damage is taken from the unit's stats at cast time and stored against the status
                // buff's ID.
                float damage = VidarSkillValue.calcDeadBoomDamage(unit, DEAD_BOOM_LEVEL, DEAD_BOOM_VALUES);
                unit.GetBuffController().SetParamter(STATUS_BUFF_INFO.id.GetValue(), "KEY_VIDAR_DEAD_BOOM_DAMAGE", damage);
            }
        }
        //状态
        pack.PushTask(new AddBuff(BUFF_TIME, unit, unit, STATUS_BUFF_INFO, 1));
    }

    /// <summary>
    /// Same timing as the player version: sound at 0.65, CatBot effect shown at 0.675 and destroyed
    /// at 3.175, camera shake at 0.675.
    /// </summary>
    private void HighOctaneEffect(CanPlacedUnit hero, Vector3 HitPosition, SkillInfoC info, List<GiftAttribute> GiftInfoList)
    {
        hero.getPerformer().getAnimController().PlaySkill(0, true);
        hero.SetRigid(1.3f);
        hero.getUnitStateCtrl().enterState(UNIT_STATE.US_FORCEDMOVE, 1300);

        pack.PushTask(new PlaySkillSound(hero, "Audio/Hero/Audio_Hero_Vidar_Skill", 0.65f));
        float fTime = 0.675f;

        Harmonic.Spawner spawn = new Harmonic.Spawner("Efx/Skill/CatBot_01");
        Harmonic.PerformHandler handler = new Harmonic.PerformHandler(spawn, hero.getPerformer().getGameObject());
        handler.Show(fTime, hero.getPerformer().getGameObject(), Vector3.zero);
        handler.PointAt(fTime, hero.getPerformer().getGameObject(), new Vector3(0, 0, 1));
        handler.Destroy(fTime + 2.5f, false);
        handler.Start();
        pack.MarkAsUnstoppable(0.5f);
        pack.PushTask(new DoShakeCamera("CatBot", 1f, fTime, true));

        BUFF_TIME = fTime;
    }
}
