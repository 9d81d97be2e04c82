/*
 * Casts a healing-area skill for a hero. The caster turns toward the chosen position, a chain of
 * ring, landing, area and glow effects plays there, and a unit taken from the skill's first effect
 * parameter is spawned at the glow moment. ArriettyEffect builds the visual timeline and sets
 * HEAL_TIME, which Cast then uses for the spawn, so ArriettyEffect must run first.
 */
using System.Collections.Generic;
using UnityEngine;
using inch.dramevo;
using Harmonic;

public class ArriettyIntv : SkillScript
{
	private const int GListCount = 3;

	private float HEAL_TIME;
	/// <summary>
	/// Lifespan the ground effects and heal pulses are sized by: it extends the destroy times and
	/// sets the number of pulses.
	/// </summary>
	private float LIFESPAN_TIME = 6f;

    public ArriettyIntv()
    {

    }

    public override void Cast(SkillContext context)
    {
		ActorHero hero = context.caster as ActorHero; 
		Vector3 HitPosition = context.position;

        SkillInfoC info = context.skillInfo;
        List<GiftAttribute> GiftInfoList = context.giftList;

        // The pack is marked unstoppable at 0 here, and again at 0.5 at the end of ArriettyEffect.
        pack.MarkAsUnstoppable(0f);

        SkillLibInfoC skillLibInfo = DataReaderClassEx<SkillLibInfoC, SkillLibInfoC_Reader>.getInstance().getInfo(info.LibId.GetValue());
		List<EffectItem> effectList = skillLibInfo.EffectList;

		List<GiftItem> gList = info.GiftList;
		
		ArriettyEffect(hero, HitPosition, info, GiftInfoList);
		
		// The spawn is skipped when the library entry has no effect or its first effect has no
		// parameter. The parameter value is narrowed to ushort and spawned once, on the caster's
		// side, at HitPosition.
		if (effectList.Count >= 1 && effectList[0].EffectParamList.Count >= 1) {
			pack.PushTask(new SpawnUnit(HEAL_TIME, HitPosition, (ushort)effectList[0].EffectParamList[0].Param.GetValue(), 1, hero.sideType, true, hero));
		}
    }

    void ArriettyEffect(ActorHero caster, Vector3 HitPosition, SkillInfoC info, List<GiftAttribute> GiftInfoList)
    {
        caster.getPerformer().getAnimController().PlaySkill(0, true);
		caster.SetRigid(3f);

        caster.getUnitStateCtrl().enterState(UNIT_STATE.US_FORCEDMOVE, 1600);

        pack.PushTask(new PlaySkillSound(caster, "Audio/Hero/Audio_Hero_Arrietty_Skill", 0f, 1f));

        // Timeline: turn toward the target over 0.5; ring above the caster at 0.5; landing at
        // 1.55; area at 2.03; glow at 3.63. With LIFESPAN_TIME 6, the landing, area and glow are
        // destroyed at 11.55, 12.03 and 11.63.
        float start = 0f;

        Spawner s1 = new Spawner(caster.getPerformer().getGameObject());
        PerformHandler ph1 = new PerformHandler(s1, s1.GetActualObject());
        ph1.PointAt(start, HitPosition, Vector3.zero, 0.5f, 0);
        ph1.Start();
		
        start += 0.5f;
        Spawner s2 = new Spawner("Efx/Skill/Arriety_Torus");
        PerformHandler ph2 = new PerformHandler(s2, caster.getPerformer().getGameObject());
        ph2.Show(start, caster.getPerformer().getGameObject(), new Vector3(0f, 1.5f, 0f));
        ph2.Follow(start, 4.1f);
        ph2.Destroy(start + 5f);
        ph2.Start();
		
        start += 1.05f;
        Spawner s3 = new Spawner("Efx/Skill/Arriety_Landing");
        PerformHandler ph3 = new PerformHandler(s3, caster.getPerformer().getGameObject());
        ph3.Show(start, HitPosition);
        ph3.Destroy(start + 4f + LIFESPAN_TIME);
        ph3.Start();
		
        start += 0.48f;
        Spawner s4 = new Spawner("Efx/Skill/Arriety_Area");
        PerformHandler ph4 = new PerformHandler(s4, caster.getPerformer().getGameObject());
        ph4.Show(start, HitPosition);
        ph4.Destroy(start + 4f + LIFESPAN_TIME);
        ph4.Start();

        MaterialHandler mh = new MaterialHandler(s4.GetActualObject());
        mh.MaterialParamChange(start, 1.5f, "Arriety_Area_I", "_Sizzile", -.1f);
        mh.MaterialParamChange(start + 12.5f, 1f, "Arriety_Area_I", "_Fade", 0);
        mh.Start();
		
        start += 1.6f;
        Spawner s5 = new Spawner("Efx/Skill/Arriety_Glow");
        PerformHandler ph5 = new PerformHandler(s5, caster.getPerformer().getGameObject());
        ph5.Show(start, HitPosition);
        ph5.Destroy(start + 2f + LIFESPAN_TIME);
        ph5.Start();

        mh = new MaterialHandler(s5.GetActualObject());
        mh.MaterialParamChange(start, 0.2f, "Arriety_Glow", "_Fade", 2.5f);
        mh.MaterialParamChange(start + 0.2f, 0.5f, "Arriety_Glow", "_Fade", 1f);
        mh.MaterialParamChange(start + 10f, 1.5f, "Arriety_Glow", "_Fade", 0);
        mh.Start();
		
        // HEAL_TIME equals the glow time, 0.5 + 1.05 + 0.48 + 1.6 = 3.63.
        HEAL_TIME = start;
        // With LIFESPAN_TIME 6 the bound is 4, so heal effects appear at 3.63, 5.63, 7.63 and
        // 9.63. Each pulses the glow's _Fade to 2.5 over 0.2, then back to 1 over 0.5.
        for (int i = 0; i < LIFESPAN_TIME / 2f + 1; i++)
        {
            Spawner s = new Spawner("Efx/Skill/Arriety_Heal");
            PerformHandler ph = new PerformHandler(s, caster.getPerformer().getGameObject());
            ph.Show(start + i * 2f, HitPosition);
            ph.Start();
            mh.MaterialParamChange(start + i * 2f, 0.2f, "Arriety_Glow", "_Fade", 2.5f);
            mh.MaterialParamChange(start + i * 2f + 0.2f, 0.5f, "Arriety_Glow", "_Fade", 1f);
            mh.Start();
        }
		
        pack.MarkAsUnstoppable(0.5f);
    }
}
