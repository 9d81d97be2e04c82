/*
 * Runs the arrow rain for a monster caster. The gift list is built for the monster, and an AI
 * search picks a ground cell between caster and target within the skill's max range for the
 * summon. The caster-side effect is the same lock, animation and sound as the hero skill.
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
public class DeedliteIntvMonster : SkillScript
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

    /// <summary>
    /// Monster variant: gifts come from TelvaTorLib instead of the context, and the spawn cell is
    /// picked by AI.
    /// </summary>
    public override void Cast(SkillContext context)
    {

        // 获得一些所需参数

        // 表演
        CanPlacedUnit caster = context.caster;
        CanPlacedUnit target = context.target;
        SkillInfoC skillInfo = context.skillInfo;
        // position is taken from the caster but never used for the spawn, which uses the AI-chosen
        // cell.
        Vector3 position = caster.getPerformer().getPosition();
        List<GiftAttribute> list = TelvaTorLib.setMonsterHeroGift(caster, skillInfo);

        List<GiftItem> GiftList = skillInfo.GiftList;
        // As in the hero version, gifts are only matched when exactly three are defined, and each
        // branch is empty.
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
        if (EffectList.Count >= 1 && EffectList[0].EffectParamList.Count >= 1)
        {
            Cell spawnLand;
            // The search runs from the caster's cell toward the target's cell within MaxRange on
            // the ground layer; if no cell is found, spawnLand is null and nothing spawns, but the
            // skill effect below still plays.
            AI.AIFunctions.GetSummonPlace(caster.getCell(), target.getCell(), (int)skillInfo.MaxRange.GetValue(), true, GLayerType_Enum.GLayerType_Ground, out spawnLand);
            if (spawnLand != null)
            {
                // The cell's 2D position is converted to world space, and the spawn delay
                // SPAWN_TIME stays 0 because nothing assigns it.
                pack.PushTask(new SpawnUnit(SPAWN_TIME, CellHelp.Pos2DToVec3(spawnLand.toPos()), (ushort)EffectList[0].EffectParamList[0].Param.GetValue(), 1, caster.sideType, true, caster));
            }
        }

        // 播放技能效果
        DeedliteEffect(caster, HIT_POSITION, skillInfo);
    }

    private void DeedliteEffect(CanPlacedUnit caster, Vector3 HitPosition, SkillInfoC info)
    {
        caster.getPerformer().getAnimController().PlaySkill(0, true);
        pack.PushTask(new PlaySkillSound(caster, "Audio/Hero/Audio_Hero_Deedlite_Skill_2", 0, 1f));
        caster.SetRigid(2.4f);

        // Same caster lock as the hero version: rigid 2.4 s, forced-move 2400, unstoppable 0.83.
        caster.getUnitStateCtrl().enterState(UNIT_STATE.US_FORCEDMOVE, 2400);
        pack.MarkAsUnstoppable(0.83f);
    }
}
