/*
 * Monster version of the healing-area skill. Instead of using a given position, it collects ground
 * and sky units in the cells from getAoeCellsByBigSize(5, 3) around the caster's cell, aims at the
 * unit missing the most HP, then plays the same effect timeline and spawn as the hero version.
 * Cast only queues that area scan. SearchTargetCell runs as the AOE callback and does the rest: it
 * applies the third gift's level to LIFESPAN_TIME before ArriettyEffect reads it and sets
 * HEAL_TIME for the spawn.
 */
using System.Collections.Generic;
using UnityEngine;
using inch.dramevo;
using Harmonic;
using JokerConfig;


public class ArriettyIntvMonster : SkillScript
{
	private const int GListCount = 3;

	private float HEAL_TIME;
	/// <summary>
	/// The third gift adds its level to this field on each cast, on top of whatever value it
	/// already holds.
	/// </summary>
	private float LIFESPAN_TIME = 6f;

    public ArriettyIntvMonster()
    {

    }

    public override void Cast(SkillContext context)
    {
        CanPlacedUnit hero = context.caster;
        CanPlacedUnit target = context.target;
        SkillInfoC info = context.skillInfo;

        // Queued at time 0; all further work happens in SearchTargetCell once the area's units are
        // collected.
        pack.PushTask(new GenericAOE(0f, hero, info, 
		                             hero.getCell(), 
		                             TelvaTorLib.getAoeCellsByBigSize(5, 3), 
		                             new AoeBase.AoeOpType(SearchTargetCell), 
		                             GLayerType_Enum.GLayerType_Ground, GLayerType_Enum.GLayerType_Sky));
    }

	void SearchTargetCell(CanPlacedUnit hero, SkillInfoC info, List<CanPlacedUnit> Units)
    {
		float missingHP = 0f;
		float max_missingHP = 0f;
		CanPlacedUnit fCell = null;
		
		// Missing HP is FullHp minus current HP. The comparison is strict, so the first unit wins
		// a tie and a unit at full HP is never picked: units missing 0, 40 and 40 pick the second.
		foreach (CanPlacedUnit _unit in Units) {
			missingHP = (_unit.FullHp - _unit.unitAttribute.HP);
			if(missingHP > max_missingHP)
			{
				fCell = _unit;
				max_missingHP = missingHP;
			}
		}
		
		Vector3 HitPosition;
		
		// With no wounded unit among those passed in, the effect lands on the caster.
		if(fCell != null)
		{
			HitPosition = fCell.getPerformer().getPosition();
		} else {
			HitPosition = hero.getPerformer().getPosition();
		}
        
        List<GiftAttribute> m_giftinfolist = TelvaTorLib.setMonsterHeroGift(hero, info);

        pack.MarkAsUnstoppable(0f);
		
        SkillLibInfoC skillLibInfo = DataReaderClassEx<SkillLibInfoC, SkillLibInfoC_Reader>.getInstance().getInfo(info.LibId.GetValue());
		List<EffectItem> effectList = skillLibInfo.EffectList;
		
		List<GiftItem> gList = info.GiftList;
		
		// Gifts are matched by their position in the configured list, which must have exactly
		// three entries; only the third changes anything.
		if (gList.Count == GListCount) {
			foreach (GiftAttribute gift in m_giftinfolist)
			{
				ushort gID = gift.GiftID;
				byte gLv = gift.GiftLevel;
				GiftInfo itor = Skill_Set.getInstance().GetGiftInfoByID(gID);
				
				if (gID == gList[0].GiftID.GetValue()) {
					//Do Nothing
				} else if (gID == gList[1].GiftID.GetValue()) {
					//Do Nothing
				} else if (gID == gList[2].GiftID.GetValue()) {
					// Each level adds one. Level 2 turns 6 into 8, which raises the heal loop
					// bound to 5 (five pulses) and pushes the three destroy times 2 later.
					LIFESPAN_TIME += 1 * gLv;
				}
			}
			
		}
		
		// Must run after the gift loop, so the longer lifespan is used, and before the spawn, so
		// HEAL_TIME is set.
		ArriettyEffect(hero, HitPosition, info, m_giftinfolist);
		
		if (effectList.Count >= 1 && effectList[0].EffectParamList.Count >= 1) {
			pack.PushTask(new SpawnUnit(HEAL_TIME, HitPosition, (ushort)effectList[0].EffectParamList[0].Param.GetValue(), 1, hero.sideType, true, hero));
		}
    }

    /// <summary>
    /// Same timeline as the hero version: turn over 0.5, ring at 0.5, landing at 1.55, area at
    /// 2.03, glow and HEAL_TIME at 3.63.
    /// </summary>
    void ArriettyEffect(CanPlacedUnit caster, Vector3 HitPosition, SkillInfoC info, List<GiftAttribute> GiftInfoList)
    {
        caster.getPerformer().getAnimController().PlaySkill(0, true);
		caster.SetRigid(3f);

        caster.getUnitStateCtrl().enterState(UNIT_STATE.US_FORCEDMOVE, 1600);

        pack.PushTask(new PlaySkillSound(caster, "Audio/Hero/Audio_Hero_Arrietty_Skill", 0f, 1f));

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
        mh.MaterialParamChange(start + 10f, 1.5f, "Arriety_Glow", "_Fade", 0f);
        mh.Start();
		
        HEAL_TIME = start;
        // The pulse count follows LIFESPAN_TIME: i runs while below LIFESPAN_TIME / 2 + 1, so 6
        // gives four pulses and 7 gives five.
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
