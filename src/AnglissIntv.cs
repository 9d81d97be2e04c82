/// <summary>
/// Defensive hero skill. Cast matches the caster's gifts against the three gift slots in the skill
/// config to get the counter, heal and dead-boom levels, plays the cast visuals, loads four buff
/// infos from the skill library and queues the buffs on the hero. AnglissEffect sets BUFF_TIME,
/// which is the buff delay and the start of the buff visuals, so it must run before the AddBuff
/// tasks and the effect helpers. Levels, value lists and buff infos live in fields shared by Cast
/// and the lookup methods. GetSkillEfxValues serves display values for the skill or for one gift.
/// </summary>
public class AnglissIntv : SkillScript
{
    /// <summary>
    /// Buff infos are loaded only when the skill library lists exactly four buff IDs, in the order
    /// defense, counter, heal, dead boom.
    /// </summary>
    const int EffectCount = 4;
    /// <summary>
    /// Gift slots are matched only when the skill config lists exactly three gifts.
    /// </summary>
    const int GListCount = 3;
    const float BASE_BUFF_TIME = 6.0f;
    /// <summary>
    /// Delay from the cast to the buff tasks, written by AnglissEffect as 1.2 seconds.
    /// </summary>
    float BUFF_TIME;

    /// <summary>
    /// Gift levels; 0 means the hero lacks that gift, and its buff is then not added.
    /// </summary>
    byte COUNTER_LEVEL = 0;
    byte HEAL_LEVEL = 0;
    byte DEAD_BOOM_LEVEL = 0;

    /// <summary>
    /// Per-level value lists of the owned gifts, taken from the gift config.
    /// </summary>
    System.Collections.Generic.List<inch.dramevo.DWORD> COUNTER_VALUES = null;
    System.Collections.Generic.List<inch.dramevo.DWORD> HEAL_VALUES = null;
    System.Collections.Generic.List<inch.dramevo.DWORD> DEAD_BOOM_VALUES = null;

    inch.dramevo.BuffInfoC DEF_BUFF_INFO = null;
    inch.dramevo.BuffInfoC COUNTER_BUFF_INFO = null;
    inch.dramevo.BuffInfoC HEAL_BUFF_INFO = null;
    inch.dramevo.BuffInfoC BOOM_BUFF_INFO = null;

    public override void Cast(SkillContext context)
    {
        // The rest of Cast dereferences hero, so the caster is expected to be an ActorHero.
        ActorHero hero = context.caster as ActorHero;

        UnityEngine.Vector3 HitPosition = context.position;

        inch.dramevo.SkillInfoC info = context.skillInfo;

        // caster gift list
        System.Collections.Generic.List<GiftAttribute> CasterGiftInfoList = context.giftList;
     
        // gift info config
        System.Collections.Generic.List<inch.dramevo.GiftItem> GiftIDList = info.GiftList; ;

        if (GiftIDList.Count == GListCount)
        {
            // search counter , heal and boom
            foreach (var g in CasterGiftInfoList)
            {
                ushort GID = g.GiftID;
                byte Grade = g.GiftLevel;
                inch.dramevo.GiftInfo gInfo = JokerConfig.Skill_Set.getInstance().GetGiftInfoByID(GID);
                // Gift levels are 1-based, so level 3 reads LvInfo[2] and a level of 0 cannot be
                // looked up here.
                System.Collections.Generic.List<inch.dramevo.DWORD> LvInfo = gInfo.LvInfo[Grade-1].vals;
                //counter
                if (GID == GiftIDList[0].GiftID.GetValue())
                {
                    COUNTER_LEVEL = Grade;
                    COUNTER_VALUES = LvInfo;
                }
                //heal
                else if (GID == GiftIDList[1].GiftID.GetValue())
                {
                    HEAL_LEVEL = Grade;
                    HEAL_VALUES = LvInfo;
                }
                //deadboom
                else if (GID == GiftIDList[2].GiftID.GetValue())
                {
                    DEAD_BOOM_LEVEL = Grade;
                    DEAD_BOOM_VALUES = LvInfo;
                }
            }
        }

        // play behavior effect
        AnglissEffect(hero, HitPosition, info, CasterGiftInfoList);

        inch.dramevo.SkillLibInfoC SkillLib = DataReaderClassEx<inch.dramevo.SkillLibInfoC, SkillLibInfoC_Reader>.getInstance().getInfo(info.LibId.GetValue());

        if (SkillLib.BuffIDList.Count == EffectCount)
        {
            DEF_BUFF_INFO = DataReaderClassEx<inch.dramevo.BuffInfoC, BuffInfoC_Reader>.getInstance().getInfo(SkillLib.BuffIDList[0].BuffID.GetValue());
            COUNTER_BUFF_INFO = DataReaderClassEx<inch.dramevo.BuffInfoC, BuffInfoC_Reader>.getInstance().getInfo(SkillLib.BuffIDList[1].BuffID.GetValue());
            HEAL_BUFF_INFO = DataReaderClassEx<inch.dramevo.BuffInfoC, BuffInfoC_Reader>.getInstance().getInfo(SkillLib.BuffIDList[2].BuffID.GetValue());
            BOOM_BUFF_INFO = DataReaderClassEx<inch.dramevo.BuffInfoC, BuffInfoC_Reader>.getInstance().getInfo(SkillLib.BuffIDList[3].BuffID.GetValue());
        }

        // Passed as the extra delay to the buff visuals, so with 0 they depend only on BUFF_TIME.
        float BuffStartTime = 0;

        if (DEF_BUFF_INFO != null)
        {
            // The defense buff uses the skill's own level, and the gift buffs below use their gift
            // levels. All of them are queued with BUFF_TIME as their delay.
            pack.PushTask(new AddBuff(BUFF_TIME, hero, hero, DEF_BUFF_INFO, context.IntvSkillLv));
            // play def eff
            playDefBuffEffect(hero, BuffStartTime);
        }

        if (COUNTER_BUFF_INFO != null && COUNTER_LEVEL > 0)
        {
            pack.PushTask(new AddBuff(BUFF_TIME, hero, hero, COUNTER_BUFF_INFO, COUNTER_LEVEL));
            // play coutner eff
            playCounterEffect(hero, BuffStartTime);
        }

        if (HEAL_BUFF_INFO != null && HEAL_LEVEL > 0)
        {
            pack.PushTask(new AddBuff(BUFF_TIME, hero, hero, HEAL_BUFF_INFO, HEAL_LEVEL));
        }

        if (BOOM_BUFF_INFO != null && DEAD_BOOM_LEVEL > 0)
        {
            float boomMax = AnglissSkillValue.calcBoomMaxValue(hero, DEAD_BOOM_LEVEL, DEAD_BOOM_VALUES);
            float boomMaxLimit = AnglissSkillValue.calcBoomMaxLimitValue(hero, DEAD_BOOM_LEVEL, DEAD_BOOM_VALUES);
            // These parameters are written at once, before the buff task is queued with its
            // BUFF_TIME delay. The addup damage starts at 0, and with dead-boom values of [500,
            // 200] the two limits become 500 and 200.
            hero.GetBuffController().SetParamter(BOOM_BUFF_INFO.id.GetValue(),"KEY_ADDUP_DAMAGE", 0f);
            hero.GetBuffController().SetParamter(BOOM_BUFF_INFO.id.GetValue(), "KEY_BOOM_VALUES", boomMax);
            hero.GetBuffController().SetParamter(BOOM_BUFF_INFO.id.GetValue(), "KEY_BOOM_UNITVALUES", boomMaxLimit);
            pack.PushTask(new AddBuff(BUFF_TIME, hero, hero, BOOM_BUFF_INFO, DEAD_BOOM_LEVEL));
        }

    }

    private void AnglissEffect(CanPlacedUnit hero, UnityEngine.Vector3 HitPosition, inch.dramevo.SkillInfoC info, System.Collections.Generic.List<GiftAttribute> GiftInfoList)
    {
        hero.getPerformer().getAnimController().PlaySkill(0, true);
        pack.PushTask(new PlaySkillSound(hero, "Audio/Hero/Audio_Hero_Angliss_Skill"));
        pack.PushTask(new PlaySkillSound(hero, "Audio/Normal/Audio_CHR_FireBall_FLY", 1.18f));
        // The hero stays rigid for 2 seconds and enters US_FORCEDMOVE with 2000 while the
        // animation, sounds, tint and spikes play.
        hero.SetRigid(2);
        hero.getUnitStateCtrl().enterState(UNIT_STATE.US_FORCEDMOVE, 2000);

        float fTime = 0;

        Harmonic.Spawner spawner;
        Harmonic.PerformHandler handler;

        Harmonic.MaterialHandler Mac = new Harmonic.MaterialHandler(hero.getPerformer().getGameObject());
        // The body color eases to (193, 255, 191, 255)/224, about (0.86, 1.14, 0.85, 1.14), over
        // 0.7 seconds. It flashes to 1.5 on every channel at 1.2 seconds, then returns to one from
        // 1.3 seconds.
        Mac.MaterialParamChange(fTime, 0.7f, "Body", "_Color", new UnityEngine.Vector4(193.0f, 255.0f, 191.0f, 255.0f) / 224);
        Mac.MaterialParamChange(fTime + 1.2f, 0.1f, "Body", "_Color", UnityEngine.Vector4.one * 1.5f);
        Mac.MaterialParamChange(fTime + 1.3f, 0.6f, "Body", "_Color", UnityEngine.Vector4.one);
        Mac.Start();

        spawner = new Harmonic.Spawner("Efx/Skill/Spike_Buff");
        handler = new Harmonic.PerformHandler(spawner, hero.getPerformer().getGameObject());
        handler.Show(fTime, hero.getPerformer().getGameObject(), UnityEngine.Vector3.zero);
        // Spike_Buff is halted at 0.6 seconds and destroyed at 3.
        handler.HaltPs(fTime + 0.6f);
        handler.Destroy(fTime + 3f, false);
        handler.Start();

        fTime += 1.2f;
        spawner = new Harmonic.Spawner("Efx/Skill/Spike_Blast");
        handler = new Harmonic.PerformHandler(spawner, hero.getPerformer().getGameObject());
        handler.Show(fTime, hero.getPerformer().getGameObject(), UnityEngine.Vector3.zero);
        handler.Destroy(fTime + 3, false);
        handler.Start();

        // The blast at 1.2 seconds coincides with the buff delay, so BUFF_TIME takes this fTime.
        BUFF_TIME = fTime;
    }

    void playDefBuffEffect(CanPlacedUnit hero, float defTime)
    {
        float BuffTime;
        Harmonic.Spawner spawner;
        Harmonic.PerformHandler handler;

        float show = 0.2f;

        // The defense effect appears 0.2 seconds before the buff. With BUFF_TIME 1.2 and defTime
        // 0, it shows at 1.0, follows the hero, halts at 1.2 and is destroyed at 3.7.
        BuffTime = BUFF_TIME - show;

        spawner = new Harmonic.Spawner("Efx/Skill/Spike_Def");
        handler = new Harmonic.PerformHandler(spawner, hero.getPerformer().getGameObject());
        handler.Show(BuffTime, hero.getPerformer().getGameObject(), UnityEngine.Vector3.zero);
        handler.Follow(BuffTime, 3600, hero.getPerformer().getGameObject());
        handler.HaltPs(BuffTime + defTime + show);
        handler.Destroy(BuffTime + defTime + show + 2.5f, false);
        handler.Start();
    }


    void playCounterEffect(CanPlacedUnit hero, float counterTime)
    {
        float BuffTime = BUFF_TIME;
        Harmonic.Spawner spawner;
        Harmonic.PerformHandler handler;

        spawner = new Harmonic.Spawner("Efx/Skill/Spike_LeftGrp");
        // The left and right spawners are kept so their spawned children can be animated one by
        // one below.
        Harmonic.Spawner lspawner = spawner;
        handler = new Harmonic.PerformHandler(spawner, hero.getPerformer().getGameObject());
        handler.Show(BuffTime, hero.GetSocket("LeftArm"), UnityEngine.Vector3.zero);
        handler.Follow(BuffTime, 3600, hero.GetSocket("LeftArm"));
        handler.AttachToAxis(BuffTime, hero.GetSocket("LeftArm"), 3600, Harmonic.CloneAxis.X, Harmonic.CloneAxis.Y, Harmonic.CloneAxis.Z);
        // Each group is scaled to 0.1 on every axis starting at BuffTime + counterTime and
        // destroyed 1.5 later, which is 1.2 and 2.7 seconds when counterTime is 0.
        handler.Scale(BuffTime + counterTime, 1.0f,  spawner.GetActualObject(), Harmonic.ScaleAxis.X_Axis, 0.1f, Harmonic.ScaleAxis.Y_Axis, 0.1f, Harmonic.ScaleAxis.Z_Axis, 0.1f, Harmonic.Scale_Op_Type.Set);
        handler.Destroy(BuffTime + counterTime + 1.5f, false);
        handler.Start();

        spawner = new Harmonic.Spawner("Efx/Skill/Spike_RightGrp");
        Harmonic.Spawner rspawner = spawner;
        handler = new Harmonic.PerformHandler(spawner, hero.getPerformer().getGameObject());
        handler.Show(BuffTime, hero.GetSocket("RightArm"), UnityEngine.Vector3.zero);
        handler.Follow(BuffTime, 3600, hero.GetSocket("RightArm"));
        handler.AttachToAxis(BuffTime, hero.GetSocket("RightArm"), 3600, Harmonic.CloneAxis.X, Harmonic.CloneAxis.Y, Harmonic.CloneAxis.Z);
        handler.Scale(BuffTime + counterTime, 1.0f,  spawner.GetActualObject(), Harmonic.ScaleAxis.X_Axis, 0.1f, Harmonic.ScaleAxis.Y_Axis, 0.1f, Harmonic.ScaleAxis.Z_Axis, 0.1f, Harmonic.Scale_Op_Type.Set);
        handler.Destroy(BuffTime + counterTime + 1.5f, false);
        handler.Start();

        spawner = new Harmonic.Spawner("Efx/Skill/Spike_Chest");
        Harmonic.Spawner cspawner = spawner;
        handler = new Harmonic.PerformHandler(spawner, hero.getPerformer().getGameObject());
        handler.Show(BuffTime, hero.GetSocket("Chest"), UnityEngine.Vector3.zero);
        handler.Follow(BuffTime, 3600, hero.GetSocket("Chest"));
        handler.AttachToAxis(BuffTime, hero.GetSocket("Chest"), 3600, Harmonic.CloneAxis.X, Harmonic.CloneAxis.Y, Harmonic.CloneAxis.Z);
        handler.Scale(BuffTime + counterTime, 1.0f,  spawner.GetActualObject(), Harmonic.ScaleAxis.X_Axis, 0.1f, Harmonic.ScaleAxis.Y_Axis, 0.1f, Harmonic.ScaleAxis.Z_Axis, 0.1f, Harmonic.Scale_Op_Type.Set);
        handler.Destroy(BuffTime + counterTime + 1.5f, false);
        handler.Start();

        // Only the children of the two arm groups get the pop animation; the chest group is not
        // included.
        UnityEngine.GameObject[] lSubGroup = GameHelper.GetAllChildren(lspawner.GetActualObject());
        UnityEngine.GameObject[] rSubGroup = GameHelper.GetAllChildren(rspawner.GetActualObject());

        int lc = lSubGroup.Length;
        int rc = rSubGroup.Length;

        // Only casts that play the counter effect mark the pack unstoppable for 0.83 seconds.
        pack.MarkAsUnstoppable(0.83f);
        for (int i = 0; i < lc; i++)
        {
            spawner = new Harmonic.Spawner(lSubGroup[i]);
            handler = new Harmonic.PerformHandler(spawner, spawner.GetActualObject());

            // Each child gets an additive scale of (1.2, 2.4, 1.2) at BuffTime, then another of
            // (1.0, 0.8, 1.0) 0.1 seconds later.
            handler.Scale(BuffTime, 0.1f,  spawner.GetActualObject(),
                Harmonic.ScaleAxis.X_Axis, 1.2f, Harmonic.ScaleAxis.Y_Axis, 2.4f, Harmonic.ScaleAxis.Z_Axis, 1.2f, Harmonic.Scale_Op_Type.Additive);

            handler.Scale(BuffTime + 0.1f, 0.45f,  spawner.GetActualObject(),
                Harmonic.ScaleAxis.X_Axis, 1.0f, Harmonic.ScaleAxis.Y_Axis, 0.8f, Harmonic.ScaleAxis.Z_Axis, 1.0f, Harmonic.Scale_Op_Type.Additive);

            handler.Start();
        }

        for (int i = 0; i < rc; i++)
        {
            // The right arm's children get the same pop animation.
            spawner = new Harmonic.Spawner(rSubGroup[i]);
            handler = new Harmonic.PerformHandler(spawner, spawner.GetActualObject());

            handler.Scale(BuffTime, 0.1f,  spawner.GetActualObject(),
                Harmonic.ScaleAxis.X_Axis, 1.2f, Harmonic.ScaleAxis.Y_Axis, 2.4f, Harmonic.ScaleAxis.Z_Axis, 1.2f, Harmonic.Scale_Op_Type.Additive);

            handler.Scale(BuffTime + 0.1f, 0.45f,  spawner.GetActualObject(),
                Harmonic.ScaleAxis.X_Axis, 1.0f, Harmonic.ScaleAxis.Y_Axis, 0.8f, Harmonic.ScaleAxis.Z_Axis, 1.0f, Harmonic.Scale_Op_Type.Additive);

            handler.Start();
        }
    }

    /// <summary>
    /// pars holds a selector, a gift index, a skill ID and a level. For example, {0, x, id, 2} asks
    /// for the skill values at level 2, while {1, 2, id, 3} asks for the dead-boom gift at level 3.
    /// </summary>
    public override int[] GetSkillEfxValues(params int[] pars)
    {
        if (pars[0] == 0)
        {
            return GetIntvSkillValues((ushort)pars[2], (byte)pars[3]);
        }
        else
        {
            return GetGiftEfxValues((ushort)pars[2], pars[1], (byte)pars[3]);
        }
    }

    /// <summary>
    /// Returns the defense buff's LifeSpan and its buff value at Level.
    /// </summary>
    int[] GetIntvSkillValues(ushort skillID, byte Level)
    {
        int[] result = new int[2];

        inch.dramevo.SkillInfoC info = DataReaderClassEx<inch.dramevo.SkillInfoC, SkillInfoC_Reader>.getInstance().getInfo(skillID);
        inch.dramevo.SkillLibInfoC SkillLib = DataReaderClassEx<inch.dramevo.SkillLibInfoC, SkillLibInfoC_Reader>.getInstance().getInfo(info.LibId.GetValue());
        if (SkillLib.BuffIDList.Count == EffectCount)
        {
            DEF_BUFF_INFO = DataReaderClassEx<inch.dramevo.BuffInfoC, BuffInfoC_Reader>.getInstance().getInfo(SkillLib.BuffIDList[0].BuffID.GetValue());
        }

        result[0] = (int)DEF_BUFF_INFO.LifeSpan.GetValue();
        result[1] = LittleWhiteLib.CalcBuffValue(DEF_BUFF_INFO.id.GetValue(),Level);

        return result;
    }

    /// <summary>
    /// Refreshes the four buff infos from the skill library, then returns the buff value at Level
    /// for the gift chosen by index.
    /// </summary>
    int[] GetGiftEfxValues(ushort skillID, int index, byte Level)
    {
        int[] result = null;

        inch.dramevo.SkillInfoC info = DataReaderClassEx<inch.dramevo.SkillInfoC, SkillInfoC_Reader>.getInstance().getInfo(skillID);
        inch.dramevo.SkillLibInfoC SkillLib = DataReaderClassEx<inch.dramevo.SkillLibInfoC, SkillLibInfoC_Reader>.getInstance().getInfo(info.LibId.GetValue());
        if (SkillLib.BuffIDList.Count == EffectCount)
        {
            DEF_BUFF_INFO = DataReaderClassEx<inch.dramevo.BuffInfoC, BuffInfoC_Reader>.getInstance().getInfo(SkillLib.BuffIDList[0].BuffID.GetValue());
            COUNTER_BUFF_INFO = DataReaderClassEx<inch.dramevo.BuffInfoC, BuffInfoC_Reader>.getInstance().getInfo(SkillLib.BuffIDList[1].BuffID.GetValue());
            HEAL_BUFF_INFO = DataReaderClassEx<inch.dramevo.BuffInfoC, BuffInfoC_Reader>.getInstance().getInfo(SkillLib.BuffIDList[2].BuffID.GetValue());
            BOOM_BUFF_INFO = DataReaderClassEx<inch.dramevo.BuffInfoC, BuffInfoC_Reader>.getInstance().getInfo(SkillLib.BuffIDList[3].BuffID.GetValue());
        }

        // Index 0 is counter, 1 is heal and 2 is dead boom. Dead boom returns two entries with
        // only the first set, and any other index returns null.
        switch (index)
        {
            case 0: 
                    result = new int[1];
                    result[0] = LittleWhiteLib.CalcBuffValue(COUNTER_BUFF_INFO.id.GetValue(),Level);
                    break;
            case 1:
                    result = new int[1];
                    result[0] = LittleWhiteLib.CalcBuffValue(HEAL_BUFF_INFO.id.GetValue(),Level);
                    break;
            case 2:
                    result = new int[2];
                    result[0] = LittleWhiteLib.CalcBuffValue(BOOM_BUFF_INFO.id.GetValue(),Level);
                    break;
            default: break;
        }

        return result;
    }
}

/// <summary>
/// Static formulas that turn a hero's stats, a gift level and that gift's config values into skill
/// numbers.
/// </summary>
internal class AnglissSkillValue
{
    public static float calcSkillDEf(CanPlacedUnit hero, inch.dramevo.SkillInfoC info, byte Lv)
    {
        float result = 0f;

        // The defense change comes entirely from CalcDefChange.
        result = LittleWhiteLib.CalcDefChange(hero, info, true, Lv);

        return result;
    }
    public static float calcThornsValue(CanPlacedUnit hero, byte level, System.Collections.Generic.List<inch.dramevo.DWORD> values)
    {
        float result = 0f;
        // The formula reads values[0] through values[2], so the list needs three entries; an empty
        // list gives 0.
        if (values.Count > 0)
        {
            // Example: with Attack 200, values [10, 5, 20] and level 3, the result is 200 * 0.20 +
            // 10 + 5 * 3 = 65.
            result = hero.Attack * ((float)values[2].GetValue() / 100.0f) + (float)values[0].GetValue() + (values[1].GetValue() * level);
        }
        return result;
    }

    public static float calcPerSencondHeal(CanPlacedUnit hero, byte level, System.Collections.Generic.List<inch.dramevo.DWORD> values)
    {
        float result = 0f;
        if (values.Count > 0)
        {
            // Same sum based on FullHp, then divided by 11. For example, FullHp 1000, values [30,
            // 10, 5] and level 2 give (50 + 30 + 20) / 11 ≈ 9.09.
            result = (hero.FullHp * ((float)values[2].GetValue() / 100.0f) + (float)values[0].GetValue() + (values[1].GetValue() * level)) / 11f;
        }
        return result;
    }

    public static float calcBoomMaxValue(CanPlacedUnit hero, byte level, System.Collections.Generic.List<inch.dramevo.DWORD> values)
    {
        float result = 0f;
        if (values.Count > 0)
        {
            // The boom maximum is values[0] as it stands, or 0 for an empty list; hero and level
            // do not change it.
            result = (float)values[0].GetValue();
        }
        return result;
    }

    public static float calcBoomMaxLimitValue(CanPlacedUnit hero, byte level, System.Collections.Generic.List<inch.dramevo.DWORD> values)
    {
        float result = 0f;
        if (values.Count > 1)
        {
            // The limit is values[1], or 0 unless the list has at least two entries.
            result = (float)values[1].GetValue();
        }
        return result;
    }
}
