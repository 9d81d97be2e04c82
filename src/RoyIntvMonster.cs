/*
 * Runs one cast of a hero skill. It reads the caster's gift ranks into three optional bonuses
 * (heal, defence buffs and stun), plays a timed effect sequence on the caster, then queues one
 * area pass that heals and buffs allies and damages enemies, who may also be stunned. The gift
 * loop must run before RushEffect, because RushEffect reads HEAL_LEVEL and DEF_LEVEL to choose
 * extra effects. RushEffect must run before the area task is queued, because it sets HEAL_TIME,
 * the area delay. The fields carry this state from Cast into HolyLightOp, which runs later as the
 * area callback.
 */
using UnityEngine;
using System.Collections.Generic;
using inch.dramevo;

public class RoyIntvMonster : SkillScript
{
    const int EffectCount = 3;
    const int GListCount = 3;
    /// <summary>
    /// Level passed to the enemy damage formula; it is read from the caster on each cast.
    /// </summary>
    byte Skill_Level;
    float HEAL_TIME;
    float DMG_TIME;
    /// <summary>
    /// Each gift level starts at 0 and is set only when a matching gift is found; 0 turns that
    /// bonus off in both RushEffect and HolyLightOp.
    /// </summary>
    byte HEAL_LEVEL;
    byte DEF_LEVEL;
    byte STUN_LEVEL;
    List<inch.dramevo.DWORD> HEAL_VALUES;
    List<inch.dramevo.DWORD> DEF_VALUES;
    List<inch.dramevo.DWORD> STUN_VALUES;
    /// <summary>
    /// Buff records loaded by position from the skill's buff list; HolyLightOp checks them for null
    /// before using them.
    /// </summary>
    BuffInfoC DEF_PHYSICAL_BUFF_INFO;
    BuffInfoC DEF_MAGIC_BUFF_INFO;
    BuffInfoC STUN_BUFF_INFO;

    public RoyIntvMonster()
    {
    }

    public override void Cast(SkillContext context)
    {
        #region Skill Init

        var caster      = context.caster;
        var target      = context.target;
        var skillInfo   = context.skillInfo;

        Skill_Level = TelvaTorLib.setMonsterHeroSkillLevel(caster);
        List<GiftAttribute> GiftInfoList = TelvaTorLib.setMonsterHeroGift(caster, skillInfo);

        var FirePosition        = target.getPerformer().getPosition();
        var EffectRange         = (ushort)skillInfo.MaxRange.GetValue();

        List<GiftItem> gift_list = skillInfo.GiftList;

        // Gift slots are matched by position, so this branch runs only when the skill defines
        // exactly three: slot 0 is heal, slot 1 is defence and slot 2 is stun. A gift ID that
        // matches none of the three is ignored.
        if (gift_list.Count == GListCount)
        {
            foreach (GiftAttribute gift_data in GiftInfoList)
            {
                var gift_id     = gift_data.GiftID;
                var gift_level  = gift_data.GiftLevel;

                var gift_info   = JokerConfig.Skill_Set.getInstance().GetGiftInfoByID(gift_id);
                // Gift levels are 1-based here: level 1 reads LvInfo[0], so a level of 0 would
                // index out of range.
                var vals_list   = gift_info.LvInfo[gift_level - 1].vals;

                if (gift_id == gift_list[0].GiftID.GetValue())
                {
                    HEAL_LEVEL  = gift_level;
                    HEAL_VALUES = vals_list;

                    RoyGiftEffect.playRoyGiftHealEffect(caster, HEAL_LEVEL);
                }
                else if (gift_id == gift_list[1].GiftID.GetValue())
                {
                    DEF_LEVEL   = gift_level;
                    DEF_VALUES  = vals_list;

                    RoyGiftEffect.playRoyGiftDefEffect(caster, DEF_LEVEL);
                }
                else if (gift_id == gift_list[2].GiftID.GetValue())
                {
                    STUN_LEVEL  = gift_level;
                    STUN_VALUES = vals_list;

                    RoyGiftEffect.playRoyGiftStunEffect(caster, STUN_LEVEL);
                }
            }
        }

        #endregion

        #region Effect Setting

        // Runs after the gift loop, so HEAL_LEVEL and DEF_LEVEL already decide its extra effects,
        // and before the area task, so HEAL_TIME is 1.55 by then.
        RushEffect(caster, caster.getPerformer().getPosition(), skillInfo, GiftInfoList);

        SkillLibInfoC skill_lib_info = DataReaderClassEx<SkillLibInfoC, SkillLibInfoC_Reader>.getInstance().getInfo(skillInfo.LibId.GetValue());

        // With any count other than three the buff records are not reloaded; on a fresh instance
        // they stay null, and HolyLightOp then skips the defence buffs and the stun.
        if (skill_lib_info.BuffIDList.Count == EffectCount)
        {
            DEF_PHYSICAL_BUFF_INFO  = DataReaderClassEx<BuffInfoC, BuffInfoC_Reader>.getInstance().getInfo(skill_lib_info.BuffIDList[0].BuffID.GetValue());
            DEF_MAGIC_BUFF_INFO     = DataReaderClassEx<BuffInfoC, BuffInfoC_Reader>.getInstance().getInfo(skill_lib_info.BuffIDList[1].BuffID.GetValue());
            STUN_BUFF_INFO          = DataReaderClassEx<BuffInfoC, BuffInfoC_Reader>.getInstance().getInfo(skill_lib_info.BuffIDList[2].BuffID.GetValue());
        }

        // One area pass around the caster's cell reaches both the ground and sky layers. It fires
        // after HEAL_TIME (1.55 s, when the second circle appears) and hands the units it finds to
        // HolyLightOp.
        pack.PushTask(new GenericAOE(HEAL_TIME, caster, skillInfo, caster.getCell(),  TelvaTorLib.getAoeCellsByBigSize(skillInfo, 0), new AoeBase.AoeOpType(this.HolyLightOp), new GLayerType_Enum[] { GLayerType_Enum.GLayerType_Ground, GLayerType_Enum.GLayerType_Sky }));
        
        #endregion
    }

    #region Holy Light Op

    private void HolyLightOp(CanPlacedUnit Caster, SkillInfoC Info, List<CanPlacedUnit> Units)
    {
        LittleWhiteLib.FilterUnitToOne(UnitsType_Enum.UnitsType_DefenceFlag, ref Units);
        
        foreach (var title in Units)
        {
            // Units on the caster's side get heal and defence; every other unit takes damage and
            // may be stunned.
            if (title.sideType == Caster.sideType)
            {
                DefenceTypeEnum t = (inch.dramevo.DefenceTypeEnum)title.unitAttribute.DefenceType;

				// The heal skips buildings, traps and any unit already at full HP, so no heal task
				// is queued for them.
				if (HEAL_LEVEL > 0 && t != DefenceTypeEnum.DefenceType_Build && t != DefenceTypeEnum.DefenceType_Trap && title.unitAttribute.HP != title.FullHp)
                {
                    float heal = RoySkillValue.calcHeal(Caster, Info, HEAL_LEVEL);

                    pack.PushTask(new DoHeal(0.0f, Caster, title, Info.id.GetValue(), heal));
                    GeneralEffectLib.showHealEffect(title, 0.0f);
                }

                // Both defence buffs are added together at DEF_LEVEL; this check does not look at
                // defence type, so allied buildings and traps are not excluded here.
                if (DEF_LEVEL > 0 && DEF_PHYSICAL_BUFF_INFO != null && DEF_MAGIC_BUFF_INFO != null)
                {
                    pack.PushTask(new AddBuff(0.0f, Caster, title, DEF_PHYSICAL_BUFF_INFO, DEF_LEVEL));
                    pack.PushTask(new AddBuff(0.0f, Caster, title, DEF_MAGIC_BUFF_INFO, DEF_LEVEL));
                }
            }
            else
            {
                DamageContext context    = DamageFactory.DamageContextPool.GetObject();

                context.srcUnit         = Caster;
                context.target          = title;
                context.srcSkillID      = Info.id.GetValue();

                RoySkillValue.calcSkillDamage(context, Skill_Level);

                pack.PushTask(new DoDamage(0.0f, context));

                DefenceTypeEnum t = (inch.dramevo.DefenceTypeEnum)title.unitAttribute.DefenceType;

                // A stun needs a stun level, a loaded stun record, a target that is neither
                // building nor trap, and a passing CanAddBuff; only then is the stun roll made.
                if(STUN_LEVEL > 0 && STUN_BUFF_INFO != null && t != DefenceTypeEnum.DefenceType_Build && t != DefenceTypeEnum.DefenceType_Trap && LittleWhiteLib.CanAddBuff(title, Info) == true)
                {
                    bool is_stun = RoySkillValue.calcIsStun(Caster, title, Info, STUN_LEVEL);

                    if (is_stun == true)
                        pack.PushTask(new AddBuff(0.0f, Caster, title, STUN_BUFF_INFO, STUN_LEVEL));
                }
            }
        }
    }

    #endregion

    public void AoeCellOP1(CanPlacedUnit caster, SkillInfoC Info, List<Cell> Cells)
    {
        GameGridN gameGridN = GameAttack.gCtl.GetAIManager().GetGameGridN();
        GameGridNHelper.PrintCells(gameGridN, Cells);
    }

    #region Dash Effect

    /// <summary>
    /// Plays the cast sequence on one clock, start_secs. The first effect appears at 0.35 s; adding
    /// offset 1.1 gives 1.45 s for the next three; adding wait_cut 0.1 gives 1.55 s for the second
    /// circle and the gift effects. Each effect is destroyed 2.5 s after it appears.
    /// </summary>
    void RushEffect(CanPlacedUnit hero, Vector3 HitPosition, SkillInfoC info, List<GiftAttribute> GiftInfoList)
    {
        hero.getPerformer().getAnimController().PlaySkill(0, true);
        hero.SetRigid(2.35f);
        // 2350 matches the 2.35 rigid span set on the line above.
        hero.getUnitStateCtrl().enterState(UNIT_STATE.US_FORCEDMOVE, 2350);
        pack.PushTask(new PlaySkillSound(hero, "Audio/Hero/Audio_Hero_Roy_Skill", 0.65f, 1.0f));


        Harmonic.Spawner sp;
        Harmonic.PerformHandler ox;
        Harmonic.MaterialHandler mx;

        float start_secs    = 0.0f;
        float offset        = 1.1f;

        float wait_cut      = 0.1f;

        start_secs          = 0.35f;

        // 대사
        {
            sp = new Harmonic.Spawner("Efx/Skill/Roy_01"); 
            ox = new Harmonic.PerformHandler(sp, hero.getPerformer().getGameObject()); 
            ox.Show(start_secs, hero.getPerformer().getGameObject(), new Vector3(0.0f, 8.0f, 0.0f));
            ox.Destroy(start_secs + 2.5f);
            ox.Start();
        }
        
        start_secs += offset;

        // 손짓
        {
            sp = new Harmonic.Spawner("Efx/Skill/Roy_02");
            ox = new Harmonic.PerformHandler(sp, hero.getPerformer().getGameObject());
            ox.Show(start_secs, hero.getPerformer().getGameObject(), new Vector3(0f, 0f, 0f));
            ox.Destroy(start_secs + 2.5f);
            ox.Start();
        }

        // 정령 + 1사이클 에셋
        {
            sp = new Harmonic.Spawner("Efx/Skill/Roy_03");
            ox = new Harmonic.PerformHandler(sp, hero.getPerformer().getGameObject());
            ox.Show(start_secs, hero.getPerformer().getGameObject(), Vector3.zero);
            ox.Destroy(start_secs + 2.5f);
            ox.Start();
        }

        // 타원 시전효과
        {
            sp = new Harmonic.Spawner("Efx/Skill/Roy_04");
            ox = new Harmonic.PerformHandler(sp, hero.getPerformer().getGameObject());
            ox.Show(start_secs, hero.getPerformer().getGameObject(), Vector3.zero);
            ox.Destroy(start_secs + 2.5f);
            ox.Start();

            mx = new Harmonic.MaterialHandler(sp.GetActualObject());
            // The _Sizzile change starts at 1.45 s with 0.1 (wait_cut); the _Fade change starts at
            // 1.45 + 0.1 + 0.3 = 1.85 s with 0.5.
            mx.MaterialParamChange(start_secs, wait_cut, "Roy_04", "_Sizzile", 0.0f);
            mx.MaterialParamChange(start_secs + wait_cut + 0.3f, 0.5f, "Roy_04", "_Fade", 0.0f);
            mx.Start();
			
			start_secs += wait_cut;
        }
		
		// 두번째 원 + 1사이클 에셋
        {
            sp = new Harmonic.Spawner("Efx/Skill/Roy_05");
            ox = new Harmonic.PerformHandler(sp, hero.getPerformer().getGameObject());
            ox.Show(start_secs , hero.getPerformer().getGameObject(), Vector3.zero);
            ox.Destroy(start_secs + 2.5f);
            ox.Start();
        }

        // The extra effects for the heal and defence gifts appear only when Cast's gift loop set
        // those levels.
        if (HEAL_LEVEL > 0)
        {
            var healoff = start_secs;
            sp = new Harmonic.Spawner("Efx/Skill/Roy_Tanent_1");
            ox = new Harmonic.PerformHandler(sp, hero.getPerformer().getGameObject());
            ox.Show(healoff, hero.getPerformer().getGameObject(), Vector3.zero);
            ox.Destroy(healoff + 2.5f);
            ox.Start();
        }

        if (DEF_LEVEL > 0)
        {
            var defoff = start_secs;
            sp = new Harmonic.Spawner("Efx/Skill/Roy_Tanent_2");
            ox = new Harmonic.PerformHandler(sp, hero.getPerformer().getGameObject());
            ox.Show(defoff, hero.getPerformer().getGameObject(), Vector3.zero);
            ox.Destroy(defoff + 2.5f);
            ox.Start();
        }

        pack.MarkAsUnstoppable(1.17f);
        // HEAL_TIME equals start_secs at this point (1.55 s), so Cast's area pass lands when the
        // second circle appears.
        HEAL_TIME           = 1.55f;
        DMG_TIME            = 0.00f;
    }

    #endregion
}
