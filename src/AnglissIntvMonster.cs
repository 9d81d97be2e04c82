/*
 * Casts a monster version of a self-buff skill. It reads the caster's gift levels, plays the cast
 * animation, body tint and spike effects, then queues up to four buffs on the caster, all timed
 * from the moment the blast effect appears. Cast drives everything. AnglissEffect must run before
 * the buff code because it sets BUFF_TIME, which the AddBuff tasks and both effect helpers read.
 * The gift levels, gift value lists and buff infos are instance fields filled during Cast and read
 * later in the same call. They are assigned only when a match is found, and otherwise keep
 * whatever value they already hold.
 */
using System.Collections.Generic;
using UnityEngine;
using inch.dramevo;
using Harmonic;
using JokerConfig;


public class AnglissIntvMonster : SkillScript
{
    /// <summary>
    /// Number of buff IDs the skill library entry must list before any buff info is loaded; entries
    /// 0 to 3 go to the defence, counter, heal and blast fields.
    /// </summary>
    private const int EffectCount = 4;
    /// <summary>
    /// Number of gifts the skill info must list: entry 0 maps to the counter fields, 1 to heal and
    /// 2 to the death blast.
    /// </summary>
    private const int GListCount = 3;
    private const float BASE_BUFF_TIME = 6;

    /// <summary>
    /// Time of the blast effect on the cast timeline, set to 1.2 by AnglissEffect. It is the time
    /// argument of every AddBuff task and the start of both buff effects.
    /// </summary>
    private float BUFF_TIME;

    /// <summary>
    /// A level of 0 means no matching gift, and Cast then skips that buff.
    /// </summary>
    private byte COUNTER_LEVEL;
    private byte HEAL_LEVEL;
    private byte DEAD_BOOM_LEVEL;

    private List<DWORD> COUNTER_VALUES;
    private List<DWORD> HEAL_VALUES;
    private List<DWORD> DEAD_BOOM_VALUES;

    private BuffInfoC DEF_BUFF_INFO;
    private BuffInfoC COUNTER_BUFF_INFO;
    private BuffInfoC HEAL_BUFF_INFO;
    private BuffInfoC BOOM_BUFF_INFO;

    public AnglissIntvMonster()
    {

    }

    public override void Cast(SkillContext context)
    {
        CanPlacedUnit hero = context.caster;
        CanPlacedUnit target = context.target;
        SkillInfoC info = context.skillInfo;

        byte skill_lv = TelvaTorLib.setMonsterHeroSkillLevel(hero);
        List<GiftAttribute> m_giftinfolist = TelvaTorLib.setMonsterHeroGift(hero, info);

        Vector3 HitPosition = target.getPerformer().getPosition();
        GameGridN g = GameAttack.gCtl.GetAIManager().GetGameGridN();
        Cell C = g.GetCell(CellHelp.Vec3ToPos2D(HitPosition));

        List<GiftItem> gList = info.GiftList;
        // Gifts are matched by their position in the configured list, so the list must have
        // exactly three entries; otherwise no gift field is touched.
        if (gList.Count == GListCount)
        {
            foreach (GiftAttribute gift in m_giftinfolist)
            {
                ushort gID = gift.GiftID;
                byte gLv = gift.GiftLevel;
                GiftInfo itor = Skill_Set.getInstance().GetGiftInfoByID(gID);
                // Levels are 1-based: a gift at level 3 reads LvInfo[2].
                List<DWORD> gVal = itor.LvInfo[gLv - 1].vals;

                // A gift whose ID matches none of the three entries is ignored.
                if (gID == gList[0].GiftID.GetValue())
                {
                    COUNTER_LEVEL = gLv;
                    COUNTER_VALUES = gVal;
                }
                else if (gID == gList[1].GiftID.GetValue())
                {
                    HEAL_LEVEL = gLv;
                    HEAL_VALUES = gVal;
                }
                else if (gID == gList[2].GiftID.GetValue())
                {
                    DEAD_BOOM_LEVEL = gLv;
                    DEAD_BOOM_VALUES = gVal;
                }
            }
        }

        // Must run before the buffs are queued, because it sets BUFF_TIME to 1.2, the start of the
        // blast effect.
        AnglissEffect(hero, HitPosition, info, m_giftinfolist);

        SkillLibInfoC skillLibInfo = DataReaderClassEx<SkillLibInfoC, SkillLibInfoC_Reader>.getInstance().getInfo(info.LibId.GetValue());
        // The four buff infos load only when the library lists exactly four buff IDs. Otherwise
        // the fields keep their current values, which are null before any load, and the null
        // checks below skip those buffs.
        if (skillLibInfo.BuffIDList.Count == EffectCount)
        {
            DEF_BUFF_INFO = DataReaderClassEx<BuffInfoC, BuffInfoC_Reader>.getInstance().getInfo(skillLibInfo.BuffIDList[0].BuffID.GetValue());
            COUNTER_BUFF_INFO = DataReaderClassEx<BuffInfoC, BuffInfoC_Reader>.getInstance().getInfo(skillLibInfo.BuffIDList[1].BuffID.GetValue());
            HEAL_BUFF_INFO = DataReaderClassEx<BuffInfoC, BuffInfoC_Reader>.getInstance().getInfo(skillLibInfo.BuffIDList[2].BuffID.GetValue());
            BOOM_BUFF_INFO = DataReaderClassEx<BuffInfoC, BuffInfoC_Reader>.getInstance().getInfo(skillLibInfo.BuffIDList[3].BuffID.GetValue());
        }

        // Offset that both effect helpers add to their halt, shrink and destroy times; at 0 those
        // times fall at the effect start plus the helpers' fixed delays.
        float DEF_TIME = 0;

        if (DEF_BUFF_INFO != null)
        {
            // The defence buff needs no gift and takes its level from the intervention skill level
            // in the context.
            pack.PushTask(new AddBuff(BUFF_TIME, hero, hero, DEF_BUFF_INFO, context.IntvSkillLv));
            playDefBuffEffect(hero, DEF_TIME);
        }

        // The counter, heal and blast buffs each need their buff info and a gift level above 0,
        // and use that gift level as the buff level.
        if (COUNTER_BUFF_INFO != null && COUNTER_LEVEL > 0)
        {
            pack.PushTask(new AddBuff(BUFF_TIME, hero, hero, COUNTER_BUFF_INFO, COUNTER_LEVEL));
            playCounterEffect(hero, DEF_TIME);
        }

        if (HEAL_BUFF_INFO != null && HEAL_LEVEL > 0)
        {
            pack.PushTask(new AddBuff(BUFF_TIME, hero, hero, HEAL_BUFF_INFO, HEAL_LEVEL));
        }

        if (BOOM_BUFF_INFO != null && DEAD_BOOM_LEVEL > 0)
        {
            // Both blast limits are computed from DEAD_BOOM_VALUES.
            float BoomMaxValue = AnglissSkillValue.calcBoomMaxValue(hero, DEAD_BOOM_LEVEL, DEAD_BOOM_VALUES);
            float BoomMaxValueLimitMaxHPRatio = AnglissSkillValue.calcBoomMaxLimitValue(hero, DEAD_BOOM_LEVEL, DEAD_BOOM_VALUES);

            // The blast buff's parameters are keyed by its buff ID and written before its AddBuff
            // task is queued. The accumulated-damage key is reset to 0 on every cast.
            hero.GetBuffController().SetParamter(BOOM_BUFF_INFO.id.GetValue(), "KEY_ADDUP_DAMAGE", 0.0f);
            hero.GetBuffController().SetParamter(BOOM_BUFF_INFO.id.GetValue(), "KEY_BOOM_VALUES", BoomMaxValue);
            hero.GetBuffController().SetParamter(BOOM_BUFF_INFO.id.GetValue(), "KEY_BOOM_UNITVALUES", BoomMaxValueLimitMaxHPRatio);

            pack.PushTask(new AddBuff(BUFF_TIME, hero, hero, BOOM_BUFF_INFO, DEAD_BOOM_LEVEL));
        }
    }

    /// <summary>
    /// Plays the cast animation, two sounds, a three-step body tint and two spike effects on a
    /// timeline that starts at 0, then records the blast time in BUFF_TIME.
    /// </summary>
    void AnglissEffect(CanPlacedUnit hero, Vector3 HitPosition, SkillInfoC info, List<GiftAttribute> GiftInfoList)
    {
        hero.getPerformer().getAnimController().PlaySkill(0, true);
        pack.PushTask(new PlaySkillSound(hero, "Audio/Hero/Audio_Hero_Angliss_Skill", 0f, 1f));
        pack.PushTask(new PlaySkillSound(hero, "Audio/Normal/Audio_CHR_FireBall_FLY", 1.18f, 1f));
        hero.SetRigid(2f);//动作执行期间不允许寻敌

        hero.getUnitStateCtrl().enterState(UNIT_STATE.US_FORCEDMOVE, 2000);

        float start = 0f;
        MaterialHandler mh = new MaterialHandler(hero.getPerformer().getGameObject());
        // Tint on the "Body" material: blend over 0.7 to (193,255,191,255)/224, about (0.86, 1.14,
        // 0.85, 1.14); flash to 1.5 at 1.2 for 0.1; return to 1 at 1.3 over 0.6.
        mh.MaterialParamChange(start + 0f, 0.7f, "Body", "_Color", new Vector4(193f, 255f, 191f, 255f) / 224f);
        mh.MaterialParamChange(start + 1.2f, 0.1f, "Body", "_Color", Vector4.one * 1.5f);
        mh.MaterialParamChange(start + 1.3f, 0.6f, "Body", "_Color", Vector4.one);
        mh.Start();

        // Buff effect: shown at 0, particles halted at 0.6, destroyed at 3.
        Spawner s1 = new Spawner("Efx/Skill/Spike_Buff");
        PerformHandler ph1 = new PerformHandler(s1, hero.getPerformer().getGameObject());
        ph1.Show(start + 0f, hero.getPerformer().getGameObject());
        ph1.HaltPs(start + 0.6f);
        ph1.Destroy(start + 3f);
        ph1.Start();

        // The blast is shown at 1.2, just after the fireball sound at 1.18, and destroyed at 4.2.
        start += 1.2f;
        Spawner s2 = new Spawner("Efx/Skill/Spike_Blast");
        PerformHandler ph2 = new PerformHandler(s2, hero.getPerformer().getGameObject());
        ph2.Show(start + 0f, hero.getPerformer().getGameObject());
        ph2.Destroy(start + 3f);
        ph2.Start();

        // Only this start time is kept, and every buff and buff effect is timed from it.
        BUFF_TIME = start;
    }

    /// <summary>
    /// Starts delay_time before BUFF_TIME. With BUFF_TIME 1.2 and defTime 0, it shows and follows
    /// the hero from 1.0, halts particles at 1.2 and is destroyed at 3.7.
    /// </summary>
    void playDefBuffEffect(CanPlacedUnit hero, float defTime)
    {
        float delay_time = .2f;
        float start = BUFF_TIME - delay_time;

        Spawner s0 = new Spawner("Efx/Skill/Spike_Def");
        PerformHandler ph0 = new PerformHandler(s0, hero.getPerformer().getGameObject());
        ph0.Show(start, hero.getPerformer().getGameObject());
        // 60 * 60 = 3600 is passed as the follow length, as it also is for the three counter
        // groups.
        ph0.Follow(start, 60 * 60, hero.getPerformer().getGameObject());
        ph0.HaltPs(start + defTime + delay_time);
        ph0.Destroy(start + defTime + delay_time + 2.5f);
        ph0.Start();
    }

    /// <summary>
    /// Shows three spike groups on the left arm, right arm and chest sockets at BUFF_TIME. Each is
    /// set to scale 0.1 over 1 starting at BUFF_TIME plus counterTime, and destroyed 1.5 after
    /// that. With counterTime 0: shown at 1.2, shrinking from 1.2, gone at 2.7.
    /// </summary>
    void playCounterEffect(CanPlacedUnit hero, float counterTime)
    {
        float start = BUFF_TIME;

        #region spawn
        Spawner s1 = new Spawner("Efx/Skill/Spike_LeftGrp");
        PerformHandler ph1 = new PerformHandler(s1, hero.getPerformer().getGameObject());
        ph1.Show(start, hero.GetSocket("LeftArm"));
        ph1.Follow(start, 60 * 60, hero.GetSocket("LeftArm"));
        ph1.AttachToAxis(start, hero.GetSocket("LeftArm"), 60 * 60, CloneAxis.X, CloneAxis.Y, CloneAxis.Z);
        ph1.Scale(start + counterTime, 1f, s1.GetActualObject(), ScaleAxis.X_Axis, 0.1f, ScaleAxis.Y_Axis, 0.1f, ScaleAxis.Z_Axis, 0.1f, Scale_Op_Type.Set);
        ph1.Destroy(start + counterTime + 1.5f);
        ph1.Start();

        Spawner s2 = new Spawner("Efx/Skill/Spike_RightGrp");
        PerformHandler ph2 = new PerformHandler(s2, hero.getPerformer().getGameObject());
        ph2.Show(start, hero.GetSocket("RightArm"));
        ph2.Follow(start, 60 * 60, hero.GetSocket("RightArm"));
        ph2.AttachToAxis(start, hero.GetSocket("RightArm"), 60 * 60, CloneAxis.X, CloneAxis.Y, CloneAxis.Z);
        ph2.Scale(start + counterTime, 1f, s2.GetActualObject(), ScaleAxis.X_Axis, 0.1f, ScaleAxis.Y_Axis, 0.1f, ScaleAxis.Z_Axis, 0.1f, Scale_Op_Type.Set);
        ph2.Destroy(start + counterTime + 1.5f);
        ph2.Start();

        Spawner s3 = new Spawner("Efx/Skill/Spike_Chest");
        PerformHandler ph3 = new PerformHandler(s3, hero.getPerformer().getGameObject());
        ph3.Show(start, hero.GetSocket("Chest"));
        ph3.Follow(start, 60 * 60, hero.GetSocket("Chest"));
        ph3.AttachToAxis(start, hero.GetSocket("Chest"), 60 * 60, CloneAxis.X, CloneAxis.Y, CloneAxis.Z);
        ph3.Scale(start + counterTime, 1f, s3.GetActualObject(), ScaleAxis.X_Axis, 0.1f, ScaleAxis.Y_Axis, 0.1f, ScaleAxis.Z_Axis, 0.1f, Scale_Op_Type.Set);
        ph3.Destroy(start + counterTime + 1.5f);
        ph3.Start();

        pack.MarkAsUnstoppable(0.83f);
        #endregion

        #region blink
        // Only the left and right arm groups blink; their children are read from the objects the
        // spawners created above.
        GameObject[] arr1 = GameHelper.GetAllChildren(s1.GetActualObject());
        GameObject[] arr2 = GameHelper.GetAllChildren(s2.GetActualObject());

        int count1 = arr1.Length;
        int count2 = arr2.Length;

        for (int i = 0; i < count1; i++)
        {
            Spawner s = new Spawner(arr1[i]);
            PerformHandler ph = new PerformHandler(s, s.GetActualObject());
            // Each child gets two additive scale steps: (1.2, 2.4, 1.2) over 0.1 at BUFF_TIME,
            // then (1, 0.8, 1) over 0.45 starting 0.1 later.
            ph.Scale(start, 0.1f, s.GetActualObject(), ScaleAxis.X_Axis, 1.2f, ScaleAxis.Y_Axis, 2.4f, ScaleAxis.Z_Axis, 1.2f, Scale_Op_Type.Additive);
            ph.Scale(start + 0.1f, 0.45f, s.GetActualObject(), ScaleAxis.X_Axis, 1f, ScaleAxis.Y_Axis, 0.8f, ScaleAxis.Z_Axis, 1f, Scale_Op_Type.Additive);
            ph.Start();
        }

        for (int i = 0; i < count2; i++)
        {
            Spawner s = new Spawner(arr2[i]);
            PerformHandler ph = new PerformHandler(s, s.GetActualObject());
            ph.Scale(start, 0.1f, s.GetActualObject(), ScaleAxis.X_Axis, 1.2f, ScaleAxis.Y_Axis, 2.4f, ScaleAxis.Z_Axis, 1.2f, Scale_Op_Type.Additive);
            ph.Scale(start + 0.1f, 0.45f, s.GetActualObject(), ScaleAxis.X_Axis, 1f, ScaleAxis.Y_Axis, 0.8f, ScaleAxis.Z_Axis, 1f, Scale_Op_Type.Additive);
            ph.Start();
        }
        #endregion
    }
}
