/*
 * Missile active skill. When the target is alive, Cast holds the caster, then PlayEffect plays the
 * launch, flight and hit visuals and sets fTime to the moment of impact. An area operation on the
 * target's cell, covering ground and sky, is queued at that fTime. Its AoeOP deals physical
 * damage, scaled by the skill level from the context, to each enemy the caster's attack type can
 * hit. Skill_Level and fTime are fields, so Cast must run before AoeOP reads them.
 */
using inch.dramevo;
using System.Collections.Generic;
using UnityEngine;

public class MissileIntv : SkillScript
{
    private float fTime;
    private byte Skill_Level;

	public override void Cast(SkillContext context)
	{
		// 获得参数
		CanPlacedUnit caster = context.caster;
		CanPlacedUnit target = context.target;
		SkillInfoC info = context.skillInfo;
        Skill_Level = context.IntvSkillLv;

        if (target.healthState == HealthStateEnum.HealthState_Alive)
        {
            //火箭显示
            caster.SetRigid(1f);
            PlayEffect(caster, target);

            // AOE伤害
            pack.PushTask(new GenericAOE(fTime, caster, info, target.getCell(), TelvaTorLib.getAoeCells(info, 0), AoeOP, new GLayerType_Enum[]
            {
                GLayerType_Enum.GLayerType_Ground,
                GLayerType_Enum.GLayerType_Sky
            }));
        }
    }

    public void AoeOP(CanPlacedUnit caster, SkillInfoC info, List<CanPlacedUnit> Units)
    {
        // Units is a ref parameter, so the loop may see a replaced list.
        LittleWhiteLib.FilterUnitToOne(UnitsType_Enum.UnitsType_DefenceFlag, ref Units);
		foreach (CanPlacedUnit current in Units)
		{
			// 只判断非己方
            if (current.sideType != caster.sideType && caster.CanAtkByAtkType(current))
            {
				DamageContext context = DamageFactory.DamageContextPool.GetObject();
				context.srcUnit = caster;
				context.target = current;
				context.srcSkillID = info.id.GetValue();
				context.directDmg = LittleWhiteLib.IsIgnoreDefByPAB(caster);
				context.basePhysicsDmg = GetBaseDmg(context, Skill_Level);
                pack.PushTask(new DoDamage(0f, context));
			}
		}
	}

	public void AoeCellOP1(CanPlacedUnit caster, SkillInfoC Info, List<Cell> Cells)
	{
		GameGridN current = GameAttack.gCtl.GetAIManager().GetGameGridN();
		GameGridNHelper.PrintCells(current, Cells);
	}

	private void PlayEffect(CanPlacedUnit caster, CanPlacedUnit target)
    {
        caster.getPerformer().getAnimController().PlaySkill(0, true);
        caster.getUnitStateCtrl().enterState(UNIT_STATE.US_FORCEDMOVE, 1000);
        pack.PushTask(new PlaySkillSound(caster, "Audio/Soldier/Audio_CHR_Gyrocopter_Skill", 0.08f, 1f));

        float dist = Vector3.Distance(caster.getPerformer().getPosition(), target.getPerformer().getPosition());
        // flySpeed serves as travel time. A distance of 8 gives 1, so the hit lands at 0.25 + 1 =
        // 1.25.
        float flySpeed = dist / 8f;
        // Reset on every cast, unlike a value that accumulates.
        fTime = 0.25f;

        Harmonic.Spawner spn = new Harmonic.Spawner("Efx/Skill/MazinPunch");
        Harmonic.PerformHandler hdr = new Harmonic.PerformHandler(spn, caster.getPerformer().getGameObject());
        hdr.Show(0f, caster.GetSocket("Socket_001"), new Vector3(-0.4f, -0.2f, 0));

		// Beyond 5 units the projectile follows a Hermite curve whose shape parameters scale with
		// distance. Otherwise it chases in a straight line.
		if (dist > 5f)
		{
			hdr.HermiteChasing(0f, flySpeed, target.getPerformer().getGameObject(), Vector3.zero, dist * 1.5f, 0.8f, dist * 1f, -1f, true);
		}
		else
		{
			hdr.LinearChasing(0f, flySpeed, target.getPerformer().getGameObject(), Vector3.zero, true);
		}
        // Removed 0.1 after its travel time, counted on its own handler timeline.
        hdr.Destroy(flySpeed + 0.1f, false);
        pack.PushTask(new HandlerStart(fTime, hdr));

        spn = new Harmonic.Spawner("Efx/Skill/Missile_Spawn");
        hdr = new Harmonic.PerformHandler(spn, caster.getPerformer().getGameObject());
        hdr.Show(0f, caster.GetSocket("Socket_001"), new Vector3(0.2f, -0.2f, 0));
        // The launch effect is turned to face the target.
        hdr.PointAt(0f, target.getPerformer().getGameObject(), Vector3.zero, 0f, 0f);
        hdr.Destroy(4f, false);
        pack.PushTask(new HandlerStart(fTime, hdr));

        fTime = fTime + flySpeed; // 到这个时机时击中对方

        spn = new Harmonic.Spawner("Efx/SheetAni/Frame_FireBall_Hit");
        hdr = new Harmonic.PerformHandler(spn, target.getPerformer().getGameObject());
        hdr.Show(0f, target.getPerformer().getGameObject(), new Vector3(0f, 0.25f, 0f));
        pack.PushTask(new HandlerStart(fTime, hdr));

        // Sounds 0.05 before the hit, for example at 1.2 for a hit at 1.25.
        pack.PushTask(new PlaySkillSound(caster, "Audio/Normal/Audio_CHR_SmallFireBall", fTime-0.05f, 1f));


        spn = new Harmonic.Spawner("Efx/Skill/MazinHit");
        hdr = new Harmonic.PerformHandler(spn, target.getPerformer().getGameObject());
        hdr.Show(0f, target.getPerformer().getGameObject(), Vector3.zero);
        hdr.Destroy(4f, false);
        pack.PushTask(new HandlerStart(fTime, hdr));

        pack.MarkAsUnstoppable(0.2f);
    }

    private float GetBaseDmg(DamageContext context, byte Skill_Level)
    {
        // CalcDmg is called with the level taken from the context in Cast.
        return LittleWhiteLib.CalcDmg(context, false, true, Skill_Level);
    }

    public override int[] GetSkillEfxValues(params int[] pars)
    {
        // pars[2] is the skill ID and pars[3] the level.
        return LittleWhiteLib.CalcSkillValue((ushort)pars[2], (byte)pars[3]);
    }
}
