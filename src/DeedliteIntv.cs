/*
 * Deedlite's arrow-rain skill. Cast spawns, at the chosen position and for the caster's side, the
 * unit whose ID is the first parameter of the library's first effect. It then plays the caster's
 * skill animation and sound and locks the caster in place.
 */
using System.Collections.Generic;
using Harmonic;
using inch.dramevo;
using JokerConfig;
using UnityEngine;

/// <summary>
/// 箭雨
/// 侏儒射箭机器被动技能的场上效果
/// </summary>
public class DeedliteIntv : SkillScript
{
    private const int GListCount = 3;

    private float SPAWN_TIME;
    private byte CD_DOWN_LEVEL;
    private byte MOVE_SPEED_DOWN_LEVEL;
    private byte STUN_LEVEL;

    private float CD_DOWN_VALUE;
    private float STUN_VALUE;

    private BuffInfoC MOVE_SPEED_DOWN_BUFF;
    private BuffInfoC STUN_BUFF;

    private Vector3 HIT_POSITION = Vector3.zero;

    public override void Cast(SkillContext context)
    {

        // 获得一些所需参数

        // 表演
        ActorHero caster = context.caster as ActorHero;
        Vector3 position = context.position;
        SkillInfoC skillInfo = context.skillInfo;
        List<GiftAttribute> list = context.giftList;

        Vector3 casterDirection = position - caster.getPerformer().getPosition();
        HIT_POSITION = position;

        List<GiftItem> GiftList = skillInfo.GiftList;
        // Gifts are only matched when the skill defines exactly three, and each matching branch is
        // empty, so gifts change nothing here.
        if (GiftList.Count == GListCount)
        {
            foreach (GiftAttribute g in list)
            {
                ushort giftID = g.GiftID;
                byte level = g.GiftLevel;

                GiftInfo giftInfo = Skill_Set.getInstance().GetGiftInfoByID(giftID);
                if (giftID == GiftList[0].GiftID.GetValue())
                {
                }
                else if (giftID == GiftList[1].GiftID.GetValue())
                {
                }
                else if (giftID == GiftList[2].GiftID.GetValue())
                {
                }
            }
        }

        // 生成单位
        SkillLibInfoC skillLibInfo = DataReaderClassEx<SkillLibInfoC, SkillLibInfoC_Reader>.getInstance().getInfo(skillInfo.LibId.GetValue());
        List<EffectItem> EffectList = skillLibInfo.EffectList;
        // Spawning needs at least one effect with at least one parameter, which is cast to ushort
        // as the unit ID; SPAWN_TIME is never assigned in this class, so the spawn runs at delay
        // 0.
        if (EffectList.Count >= 1 && EffectList[0].EffectParamList.Count >= 1)
        {
            pack.PushTask(new SpawnUnit(SPAWN_TIME, position, (ushort)EffectList[0].EffectParamList[0].Param.GetValue(), 1, caster.sideType, true, caster));
        }

        // 播放技能效果
        DeedliteEffect(caster, HIT_POSITION, skillInfo);
    }

    private void DeedliteEffect(CanPlacedUnit caster, Vector3 HitPosition, SkillInfoC info)
    {
        caster.getPerformer().getAnimController().PlaySkill(0, true);
        pack.PushTask(new PlaySkillSound(caster, "Audio/Hero/Audio_Hero_Deedlite_Skill_2", 0, 1f));
        // The caster is locked for 2.4 s and held in forced-move state with duration 2400;
        // HitPosition and info are not read.
        caster.SetRigid(2.4f);

        caster.getUnitStateCtrl().enterState(UNIT_STATE.US_FORCEDMOVE, 2400);
        pack.MarkAsUnstoppable(0.83f);
    }
}
