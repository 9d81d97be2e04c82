/*
 * Runs the thunder strike for a monster caster. Unlike TaroxIntv, it aims at the given target
 * unit's position and takes its gift levels from setMonsterHeroGift instead of the context. Cast
 * stores the gift levels and stun buff in fields, TaroxAtkEffect schedules the visuals and sets
 * F_TIME, and the area task queued after it calls AoeOP at that delay. AoeOP reuses the
 * TaroxIntvGiftValue formulas, so damage, weakening and stun match the hero version at equal
 * levels.
 */
using System.Collections.Generic;
using UnityEngine;
using Harmonic;
using inch.dramevo;

public class TaroxIntvMonster : SkillScript {
	private const int BuffCount = 1;
	private const int GListCount = 3;


	private byte Skill_Level = 0;
	private byte DMG_LEVEL = 0;
	private byte BROKEN_LEVEL = 0;
	private byte STUN_LEVEL = 0;
	private List<DWORD> DMG_VALUE;
	private List<DWORD> STUN_VALUE;
	private List<DWORD> BROKEN_VALUE;
	private BuffInfoC STUN_BUFF;
	private float F_TIME = 0;
	
	public override void Cast(SkillContext context)
	{
		CanPlacedUnit hero = context.caster;
		CanPlacedUnit target = context.target;
		SkillInfoC skillInfo = context.skillInfo;
		Skill_Level = context.IntvSkillLv;
		// Gift levels come from the caster and skill through TelvaTorLib rather than from the cast
		// context.
		List<GiftAttribute> GiftList = TelvaTorLib.setMonsterHeroGift (hero, skillInfo);
		// The strike is fixed where the target stands at cast time, because the centre cell is
		// taken from this position right away.
		Vector3 hitPos = target.getPerformer().getPosition();
		List<GiftItem> GiftIDList = skillInfo.GiftList;
		
		// Uses the same slot order as TaroxIntv (damage, armour breaking, stun), applied only when
		// exactly three gifts are defined.
		if (GiftIDList.Count == GListCount)
		{
			foreach (GiftAttribute item in GiftList)
			{
				ushort GiftID = item.GiftID;
				byte GiftLevel = item.GiftLevel;
				GiftInfo gInfo = JokerConfig.Skill_Set.getInstance().GetGiftInfoByID(GiftID);
				// Gift levels start at 1, so level 2 reads LvInfo[1].
				List<DWORD> Values = gInfo.LvInfo[GiftLevel - 1].vals;
				if (GiftID == GiftIDList[0].GiftID.GetValue())
				{
					DMG_LEVEL = GiftLevel;
					DMG_VALUE = Values;
				}
				else if (GiftID == GiftIDList[1].GiftID.GetValue())
				{
					BROKEN_LEVEL = GiftLevel;
					BROKEN_VALUE = Values;
				}
				else if (GiftID == GiftIDList[2].GiftID.GetValue())
				{
					STUN_LEVEL = GiftLevel;
					STUN_VALUE = Values;
				}
			}
		}
		SkillLibInfoC skillLibInfo = DataReaderClassEx<SkillLibInfoC, SkillLibInfoC_Reader>.getInstance().getInfo(skillInfo.LibId.GetValue());
		
		// STUN_BUFF is set only when exactly one buff is listed, and while it is null no stun is
		// applied.
		if (skillLibInfo.BuffIDList.Count == BuffCount)
		{
			STUN_BUFF = DataReaderClassEx<BuffInfoC, BuffInfoC_Reader>.getInstance().getInfo(skillLibInfo.BuffIDList[0].BuffID.GetValue());
		}	
		
		GameGridN gridN = GameAttack.gCtl.GetAIManager().GetGameGridN();
		Cell originalCell = gridN.GetCell(CellHelp.Vec3ToPos2D(hitPos));
		// Called before the area task because it sets F_TIME, which is 1.95 s here.
		TaroxAtkEffect(hero, hitPos, false, skillInfo);
		
		// After F_TIME, ground and sky units in the getAoeCells cells around the target's cell are
		// passed to AoeOP.
		pack.PushTask( new GenericAOE(F_TIME, hero, skillInfo, originalCell, TelvaTorLib.getAoeCells(skillInfo, 0),
		                              new AoeBase.AoeOpType(AoeOP), 
		                              new GLayerType_Enum[] { GLayerType_Enum.GLayerType_Ground, GLayerType_Enum.GLayerType_Sky }) );
		return;
	}
	public void AoeCellOP1(CanPlacedUnit caster, SkillInfoC Info, List<Cell> Cells)
	{
		GameGridN gridN = GameAttack.gCtl.GetAIManager().GetGameGridN();
		GameGridNHelper.PrintCells(gridN, Cells);
		return;
	}
	
	public void AoeOP(CanPlacedUnit caster, SkillInfoC info, List<CanPlacedUnit> Units)
	{
		// Filtering goes through ref, so the loop sees the list FilterUnitToOne leaves.
		LittleWhiteLib.FilterUnitToOne(UnitsType_Enum.UnitsType_DefenceFlag, ref Units);
		foreach (CanPlacedUnit target in Units)
		{
			// Same-side units are skipped entirely.
			if (target.sideType != caster.sideType)
			{
				DamageContext context = DamageFactory.DamageContextPool.GetObject();
				context.srcUnit = caster;
				context.target = target;
				context.srcSkillID = info.id.GetValue();
				
				TaroxIntvGiftValue.calcSkillDamage(context, Skill_Level);
				if (DMG_LEVEL > 0)
				{
					// The bonus physical damage is scaled by the caster's HP over full HP.
					context.extraPhysicsDmg += TaroxIntvGiftValue.calcGiftDmgValue(caster, DMG_LEVEL, DMG_VALUE);
				}
				
				if (BROKEN_LEVEL > 0)
				{
					float extra1 = TaroxIntvGiftValue.calcWeakenPhyValue(caster, info, BROKEN_LEVEL);
					float extra2 = TaroxIntvGiftValue.calcWeakenMagValue(caster, info, BROKEN_LEVEL);
					// These set the physical and magic defence weakening applied to the target.
					context.weakenPhyDef = extra1;
					context.weakenMagDef = extra2;
				}
				
				// Damage is queued first, and the stun roll below can only add a buff task after
				// it.
				pack.PushTask( new DoDamage (0f, context) );//造成伤害
				DefenceTypeEnum defType = (DefenceTypeEnum)target.unitAttribute.DefenceType;
				// There is no stun for buildings, traps, a missing buff or a zero stun level.
				if (STUN_BUFF != null && STUN_LEVEL > 0 && defType != DefenceTypeEnum.DefenceType_Build &&
				    defType != DefenceTypeEnum.DefenceType_Trap && LittleWhiteLib.CanAddBuff(target, info))
				{
					bool isStun = TaroxIntvGiftValue.calcIsStun(caster, target, info, STUN_LEVEL);
					if (isStun == true)
					{
						//AddBuff
						pack.PushTask( new AddBuff(0f, caster, target, STUN_BUFF, STUN_LEVEL) );
					}
				}
			}
		}
		return;
	}
	
	/// <summary>
	/// Follows the hero timeline (turns at 0 s and 1.4 s, boom at 1.95 s, ground effect and shake
	/// at 2.05 s), except that the sound is queued after the animation and state changes and F_TIME
	/// is assigned only once.
	/// </summary>
	public void TaroxAtkEffect(CanPlacedUnit hero, Vector3 HitPosition, bool isDoubleAtk, SkillInfoC info)
	{
		
		hero.getPerformer().getAnimController().PlaySkill(0, true);
		hero.SetRigid(2f);
		hero.getUnitStateCtrl().enterState(UNIT_STATE.US_FORCEDMOVE, 1400);
		pack.PushTask(new PlaySkillSound(hero, "Audio/Hero/Audio_Hero_Tarox_Skill", 0f, 1f));
		float animTime = 0f;
		
		Spawner Loc;
		
		Loc 		= new Spawner(hero.getPerformer().getGameObject());
		PerformHandler uh = new PerformHandler(Loc, Loc.GetActualObject());
		uh.PointAt(animTime, HitPosition, Vector3.zero, 0.5f, 0f);
		uh.Start();

		animTime += 1.4f;
		Loc 		= new Spawner(hero.getPerformer().getGameObject());
		uh = new PerformHandler(Loc, Loc.GetActualObject());
		uh.PointAt(animTime, HitPosition, Vector3.zero, 0.5f, 0f);
		uh.Start();

		var starSpanner = new Spawner ("Efx/Skill/Thunder_Skill_Star");
		var starHandler = new PerformHandler (starSpanner, hero.getPerformer ().getGameObject ());
		starHandler.Show (0f, hero.GetSocket ("Hips"), Vector3.zero);
		starHandler.Follow (animTime, 10f);
		starHandler.Destroy (1f, false);
		starHandler.Start ();

		animTime += 0.55f;
		
		//从头顶出来的特效
		var boomSpanner = new Spawner ("Efx/Skill/Thunder_Skill_Boom");
		var boomHandler = new PerformHandler (boomSpanner, hero.getPerformer ().getGameObject ());
		boomHandler.Show (0f, hero.GetSocket ("Socket_002"), Vector3.zero);
		boomHandler.ConstraitForward (0f, 0f, hero.GetSocket ("Socket_002"), FAxis.Forward);
		boomHandler.Destroy (2f, false);
		pack.PushTask (new HandlerStart (animTime, boomHandler));
		
		//unit which overlap click point
		F_TIME = animTime;
		// The ground effect starts 0.1 s after the 1.95 s hit, at 2.05 s.
		animTime += 0.1f;
		Loc 	= new Spawner ("Efx/Skill/Thunder_Skill");
		uh = new PerformHandler(Loc, hero.getPerformer().getGameObject());
		uh.Show(0f, HitPosition, Vector3.zero);	//伤害有delay
		uh.Destroy(5f, false);
		pack.PushTask( new HandlerStart(animTime, uh) );
		
		pack.MarkAsUnstoppable(0.83f);
		// The shake starts together with the ground effect at 2.05 s.
		pack.PushTask( new DoShakeCamera("Myd", 1f, animTime, true) );
	}
};
