/*
 * Static helpers that put visual effects on a battle unit's game object through Harmonic spawners
 * and perform handlers. Each helper builds a Spawner from an effect path and wraps it in a
 * PerformHandler bound to the unit's performer object. It then queues show, follow or destroy
 * steps and starts the handler in one of three ways: directly, through TelvaTorLib.startHandler,
 * or as a task pushed onto a SkillTaskPack. The stun, attack and defense helpers also register
 * their spawner on the unit under the given effect ID with AddBuffEfx.
 */
using System.Collections.Generic;
using Harmonic;
using inch.dramevo;
using UnityEngine;

public class GeneralEffectLib {
	public static void showHealEffect(
		CanPlacedUnit target,
		float ftime = 0)
	{
		Harmonic.Spawner spawner = new Harmonic.Spawner("Efx/Skill/Heal_03");
		Harmonic.PerformHandler handler = new Harmonic.PerformHandler(spawner, target.getPerformer().getGameObject());
		handler.Show(ftime, target.getPerformer().getGameObject());
		// The follow step starts at 0 rather than ftime and lasts 2 seconds, the same span as the
		// destroy step below.
		handler.Follow(0, 2f, target.getPerformer().getGameObject());
		handler.Destroy(2f, false);
		handler.Start();
	}

	public static void showStunEffect(
		CanPlacedUnit target,
		ushort effectID, float ftime = 0)
	{
		Harmonic.Spawner spawner = new Harmonic.Spawner("Efx/SheetAni/Frame_Stun");
		target.AddBuffEfx(effectID, spawner);
		Harmonic.PerformHandler
			handler = new Harmonic.PerformHandler(spawner, target.getPerformer().getGameObject());
		// Places the stun effect 0.25 above the model's idle height, relative to the performer
		// object.
		handler.Show(ftime, target.getPerformer().getGameObject(), new Vector3(0, target.getPerformer().getModelIdleHeight() + 0.25f, 0));
		handler.Follow(ftime, 1f);
		handler.Start();
	}

	public static void showAtkUpEffect(
		CanPlacedUnit target,
		ushort effectID,
		float ftime = 0)
	{
		Harmonic.Spawner spawner = new Harmonic.Spawner("Efx/PropertyEquipment/Double_Attack");
		target.AddBuffEfx(effectID, spawner);
		Harmonic.PerformHandler handler = new Harmonic.PerformHandler(spawner, target.getPerformer().getGameObject());
		handler.Show(ftime, target.getPerformer().getGameObject());
		// Follow lasts 3600 seconds and no Destroy step is queued here; the handler is started
		// through TelvaTorLib.startHandler instead of Start().
		handler.Follow(ftime, 3600);
		TelvaTorLib.startHandler(target, spawner, handler, true);
	}

	public static void showAtkDownEffect(
		CanPlacedUnit target,
		ushort effectID,
		float ftime = 0)
	{
		Harmonic.Spawner spawner = new Harmonic.Spawner("Efx/PropertyEquipment/Reduce_attack_01");
		target.AddBuffEfx(effectID, spawner);
		Harmonic.PerformHandler handler = new Harmonic.PerformHandler(spawner, target.getPerformer().getGameObject());
		handler.Show(ftime, target.getPerformer().getGameObject());
		handler.Follow(ftime, 3600, target.getPerformer().getGameObject());
		TelvaTorLib.startHandler(target, spawner, handler, true);
	}

	public static void showDefUpEffect(
		CanPlacedUnit target,
		ushort effectID,
		float ftime = 0)
	{
		Harmonic.Spawner spawner = new Harmonic.Spawner("Efx/Skill/Roy_07");
		target.AddBuffEfx(effectID, spawner);
		PerformHandler handler = new Harmonic.PerformHandler(spawner, target.getPerformer().getGameObject());
		// The height comes from the unit's ModelIdelHeight plus 1.8, not from the performer's
		// getModelIdleHeight as in the stun helper.
		handler.Show(ftime, target.getPerformer().getGameObject(), new Vector3(0, target.ModelIdelHeight + 1.8f, 0));
		handler.Follow(ftime, 3600);
		TelvaTorLib.startHandler(target, spawner, handler, true);
	}

	public static void showShieldHitEffect(
		CanPlacedUnit target,
		SkillTaskPack pack,
		ushort effectID,
		float ftime = 0)
	{
		Spawner spawner = new Spawner("Efx/Skill/Shield_Hit");
		PerformHandler handler = new PerformHandler(spawner, target.getPerformer().getGameObject());

		// The material changes act on the spawned object's Shield_Hit material and are timed from
		// ftime: _Scan toward 1 first, then _Fade toward 0 from ftime + 0.4.
		MaterialHandler materialh = new MaterialHandler(spawner.GetActualObject());
		materialh.MaterialParamChange(ftime + 0.4f, 0.4f, "Shield_Hit", "_Fade", 0);
		materialh.MaterialParamChange(ftime, 0.16f, "Shield_Hit", "_Scan", 1);
		materialh.Start();

		handler.Show(ftime, target.getPerformer().getGameObject(), new Vector3(0, 2, 0));
		handler.PointAt(ftime, target.GetSocket("Socket_001"));
		handler.Destroy(ftime + 1, false);
		// The handler is not started here; a HandlerStart task carrying ftime is pushed onto the
		// pack instead.
		pack.PushTask(new HandlerStart(ftime, handler));
	}

	public static void showAOECells(
		CanPlacedUnit caster,
		SkillInfoC Info,
		List<Cell> Cells)
	{
		// Only the cells are used; they are printed on the grid taken from the AI manager reached
		// through GameAttack.gCtl.
		GameGridN grid = GameAttack.gCtl.GetAIManager().GetGameGridN();
		GameGridNHelper.PrintCells(grid, Cells);
	}
}
