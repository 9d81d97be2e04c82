/*
 * Casts a thunder strike at a chosen point. Cast reads the caster's gift levels into fields, loads
 * the stun buff, schedules the hero's animation and effects, then queues a delayed area attack
 * whose per-unit callback AoeOP deals damage and may stun. TaroxAtkEffect must run before the area
 * task is queued, because it writes F_TIME, the delay at which the area resolves. AoeOP reads the
 * levels and values that Cast stored, so those fields are the state shared between casting and
 * hitting. TaroxIntvGiftValue holds the static formulas, and GetSkillEfxValues returns display
 * numbers for the skill or one of its three gifts.
 */
using System.Collections.Generic;
using UnityEngine;
using Harmonic;
using inch.dramevo;

public class TaroxIntv : SkillScript {
	private const int BuffCount = 1;
	private const int GListCount = 3;


	private byte Skill_Level = 0;
	/// <summary>
	/// Gift levels stay 0 unless Cast matches that gift, and AoeOP applies a gift's effect only
	/// when its level is above 0.
	/// </summary>
	private byte DMG_LEVEL = 0;
    private byte BROKEN_LEVEL = 0;
    private byte STUN_LEVEL = 0;
    private List<DWORD> DMG_VALUE;
    private List<DWORD> STUN_VALUE;
    private List<DWORD> BROKEN_VALUE;
    private BuffInfoC STUN_BUFF;
    /// <summary>
    /// Delay in seconds before the area attack resolves; TaroxAtkEffect sets it and Cast reads it
    /// right after.
    /// </summary>
    private float F_TIME = 0;
	
	public override void Cast(SkillContext context)
	{
		ActorHero hero = context.caster as ActorHero;
		Vector3 hitPos = context.position;
		SkillInfoC skillInfo = context.skillInfo;
		Skill_Level = context.IntvSkillLv;
		List<GiftAttribute> GiftList = context.giftList;
		List<GiftItem> GiftIDList = skillInfo.GiftList;

		// Gifts are matched by slot position only when the skill defines exactly three: slot 0 is
		// damage, slot 1 armour breaking, slot 2 stun. With any other count this call sets no gift
		// level.
		if (GiftIDList.Count == GListCount)
		{
			foreach (GiftAttribute item in GiftList)
			{
				ushort GiftID = item.GiftID;
				byte GiftLevel = item.GiftLevel;
				GiftInfo gInfo = JokerConfig.Skill_Set.getInstance().GetGiftInfoByID(GiftID);
				// Gift levels start at 1, so level 1 reads LvInfo[0] and level 3 reads LvInfo[2].
				List<DWORD> Values = gInfo.LvInfo[GiftLevel - 1].vals;
				// A gift whose ID matches none of the three slots is looked up but otherwise
				// ignored.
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
		
		// The stun buff is loaded only when the skill library lists exactly one buff; otherwise
		// STUN_BUFF is left as it was, and while it is null AoeOP never stuns.
		if (skillLibInfo.BuffIDList.Count == BuffCount)
		{
			STUN_BUFF = DataReaderClassEx<BuffInfoC, BuffInfoC_Reader>.getInstance().getInfo(skillLibInfo.BuffIDList[0].BuffID.GetValue());
		}	

		GameGridN gridN = GameAttack.gCtl.GetAIManager().GetGameGridN();
		// The grid cell under the chosen point becomes the centre of the area attack.
		Cell originalCell = gridN.GetCell(CellHelp.Vec3ToPos2D(hitPos));
		// Must come before the area task, because it sets F_TIME, which ends at 1.95 s after its
		// last assignment.
		TaroxAtkEffect(hero, hitPos, false, skillInfo);
		
		// After F_TIME the area gathers units on the ground and sky layers in the cells from
		// getAoeCells and hands them to AoeOP.
		pack.PushTask( new GenericAOE(F_TIME, hero, skillInfo, originalCell, TelvaTorLib.getAoeCells(skillInfo, 0),
				new AoeBase.AoeOpType(AoeOP), 
				new GLayerType_Enum[] { GLayerType_Enum.GLayerType_Ground, GLayerType_Enum.GLayerType_Sky }) );
		return;
	}
	/// <summary>
	/// Passes the given cells, together with the current grid, to GameGridNHelper.PrintCells.
	/// </summary>
	public void AoeCellOP1(CanPlacedUnit caster, SkillInfoC Info, List<Cell> Cells)
	{
		GameGridN gridN = GameAttack.gCtl.GetAIManager().GetGameGridN();
		GameGridNHelper.PrintCells(gridN, Cells);
		return;
	}
	
	public void AoeOP(CanPlacedUnit caster, SkillInfoC info, List<CanPlacedUnit> Units)
	{
		// FilterUnitToOne takes the list by ref and may replace it, so the loop runs over whatever
		// list it leaves.
		LittleWhiteLib.FilterUnitToOne(UnitsType_Enum.UnitsType_DefenceFlag, ref Units);
		foreach (CanPlacedUnit target in Units)
		{
			// Only units on a different side from the caster are hit; allies inside the area get
			// nothing.
			if (target.sideType != caster.sideType)
			{
				// Each target takes its own pooled context, which is then handed to DoDamage.
				DamageContext context = DamageFactory.DamageContextPool.GetObject();
				context.srcUnit = caster;
				context.target = target;
				context.srcSkillID = info.id.GetValue();
				
				// Sets the ignore-defence flag and the base magic damage from the skill level
				// alone; the gifts only add to this.
				TaroxIntvGiftValue.calcSkillDamage(context, Skill_Level);
				if (DMG_LEVEL > 0)
				{
					// The damage gift's bonus goes into the physical part and is scaled by the
					// caster's current HP over full HP.
					context.extraPhysicsDmg += TaroxIntvGiftValue.calcGiftDmgValue(caster, DMG_LEVEL, DMG_VALUE);
				}

				if (BROKEN_LEVEL > 0)
				{
					// Both weakenings come from the same CalcWeaken call, so the physical and
					// magic values are equal.
					float extra1 = TaroxIntvGiftValue.calcWeakenPhyValue(caster, info, BROKEN_LEVEL);
					float extra2 = TaroxIntvGiftValue.calcWeakenMagValue(caster, info, BROKEN_LEVEL);
					// These set the physical and magic defence weakening applied to the target.
					context.weakenPhyDef = extra1;
					context.weakenMagDef = extra2;
				}
					
				// Damage is queued before any stun, so for each target the hit task comes before
				// the buff task.
				pack.PushTask( new DoDamage (0f, context) );//造成伤害
				DefenceTypeEnum defType = (DefenceTypeEnum)target.unitAttribute.DefenceType;
				// Buildings and traps are never stunned, and no roll happens unless a buff was
				// loaded and the stun gift has a level.
				if (STUN_BUFF != null && STUN_LEVEL > 0 && defType != DefenceTypeEnum.DefenceType_Build &&
					defType != DefenceTypeEnum.DefenceType_Trap && LittleWhiteLib.CanAddBuff(target, info))
				{
					// CalcStun decides whether this target is stunned; a false result leaves it
					// with damage only.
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
	/// Lays out the cast on a timeline counted in animTime seconds and records in F_TIME when the
	/// hit lands: the hero turns to the point at 0 s and 1.4 s, the boom effect starts at 1.95 s,
	/// and the ground effect and camera shake start at 2.05 s.
	/// </summary>
	public void TaroxAtkEffect(CanPlacedUnit hero, Vector3 HitPosition, bool isDoubleAtk, SkillInfoC info)
	{
		pack.PushTask(new PlaySkillSound(hero, "Audio/Hero/Audio_Hero_Tarox_Skill", 0f, 1f));

		hero.getPerformer().getAnimController().PlaySkill(0, true);
		hero.SetRigid(2f);
		hero.getUnitStateCtrl().enterState(UNIT_STATE.US_FORCEDMOVE, 1400);
		
		float animTime = 0f;
		
		Spawner Loc;
		
		//lock the hitpoint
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
		// The star starts following at 1.4 s, the moment of the second turn toward the point.
		starHandler.Follow (animTime, 10f);
		starHandler.Destroy (1f, false);
		starHandler.Start ();
		// This 1.4 s value is overwritten below, so the area task uses 1.95 s.
		F_TIME = animTime;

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
		// The ground effect starts 0.1 s after the hit time, at 2.05 s, and is destroyed after 5
		// s.
		animTime += 0.1f;
		Loc 	= new Spawner ("Efx/Skill/Thunder_Skill");
		uh = new PerformHandler(Loc, hero.getPerformer().getGameObject());
		uh.Show(0f, HitPosition, Vector3.zero);	//伤害有delay
		uh.Destroy(5f, false);
		pack.PushTask( new HandlerStart(animTime, uh) );

		// The camera shake shares the ground effect's 2.05 s start.
		pack.PushTask( new DoShakeCamera("Myd", 1f, animTime, true) );
		
		pack.MarkAsUnstoppable(0.83f);
	}
	/// <summary>
	/// pars[0] chooses the source: 0 gives the skill's own damage, and anything else gives the
	/// values of gift slot pars[1]. pars[2] is the skill ID and pars[3] the level; for example, {1,
	/// 2, id, 3} returns the stun values of gift slot 2 at level 3.
	/// </summary>
	public override int[] GetSkillEfxValues (params int[] pars)
	{
		if (pars[0] == 0) {
			return GetIntvSkillValues((ushort)pars[2], (byte)pars[3]);
		} else {
			return GetGiftEfxValues((ushort)pars[2], pars[1],(byte)pars[3]);
		}
	}
	private int[] GetIntvSkillValues (ushort skillID, byte Level)
	{
		// One slot holding the damage value for this skill ID and level.
		int[] values = new int[1];
		values [0] = LittleWhiteLib.CalcSkillValue (EffectRule_Type_Enum.Damage, skillID, Level);
		return values;
	}
	private int[] GetGiftEfxValues (ushort skillID, int index,byte Level)
	{
		int[] values = null;
		SkillInfoC skillinfo = DataReaderClassEx<SkillInfoC, SkillInfoC_Reader>.getInstance().getInfo(skillID);
		SkillLibInfoC skillLibInfo = DataReaderClassEx<SkillLibInfoC, SkillLibInfoC_Reader>.getInstance().getInfo(skillinfo.LibId.GetValue());
		// This also overwrites the instance's STUN_BUFF, the field AoeOP reads.
		if (skillLibInfo.BuffIDList.Count == BuffCount)
		{
			STUN_BUFF = DataReaderClassEx<BuffInfoC, BuffInfoC_Reader>.getInstance().getInfo(skillLibInfo.BuffIDList[0].BuffID.GetValue());
		}
		// index picks the gift slot, in the same order Cast uses; any other index returns null.
		switch (index) {
		case 0:
			values = new int[1];
			GiftInfo gInfo = JokerConfig.Skill_Set.getInstance().GetGiftInfoByID(skillinfo.GiftList[0].GiftID.GetValue());
			List<DWORD> sacrificedAtk_Value = gInfo.LvInfo[Level-1].vals;
			values[0] = (int)LittleWhiteLib.CalcGiftAtkValue ( Level, sacrificedAtk_Value);
			break;
		case 1:
			//BrokenArms	ArmorResist	ModifyArmorPer
			values = new int[2];
			values[0] = LittleWhiteLib.CalcSkillValue (EffectRule_Type_Enum.WeakenResist, skillID, Level);
			break;
		case 2:
			//Stun	Resist	EffectPer	LifeSpan
			values = new int[2];
			values[0] = LittleWhiteLib.CalcSkillValue (EffectRule_Type_Enum.Stun, skillID, Level);
			// The second slot holds the stun buff's lifespan.
			values[1] = (int)STUN_BUFF.LifeSpan.GetValue();
			break;
		default:
			break;
		}
		return values;
	} 
};


/// <summary>
/// Static formulas shared by TaroxIntv and TaroxIntvMonster for the base hit and each gift.
/// </summary>
class TaroxIntvGiftValue
{
	public static void calcSkillDamage (DamageContext context, byte Skill_Level)
	{
		context.directDmg = LittleWhiteLib.IsIgnoreDefByPAB (context.srcUnit);
		context.baseMagicDmg = LittleWhiteLib.CalcDmg (context, false,false, Skill_Level);
	}

	public static float calcGiftDmgValue (CanPlacedUnit caster, byte level, List<DWORD> values)
	{
		float resValue = 0;
		float tempValue = LittleWhiteLib.CalcGiftAtkValue(caster,level, values,false);
		// The gift value is multiplied by HP divided by FullHp, so a caster at full HP gets all of
		// it.
		resValue = tempValue * (caster.unitAttribute.HP / caster.FullHp);
		
		return resValue;
	}

	public static float calcWeakenPhyValue (CanPlacedUnit caster, SkillInfoC info, byte level)
	{
		// Returns the same CalcWeaken result as calcWeakenMagValue for this skill and level.
		float resValue = LittleWhiteLib.CalcWeaken (info, level);
		return resValue;
	}
	public static float calcWeakenMagValue (CanPlacedUnit caster, SkillInfoC info,byte level)
	{
		float resValue = LittleWhiteLib.CalcWeaken (info, level);
		return resValue;
	}
	public static bool calcIsStun (CanPlacedUnit caster, CanPlacedUnit target, SkillInfoC info,byte level)
	{
		bool resValue = false;
		// Passes buff ID 0, as ThunderClapIntv also does.
		resValue = LittleWhiteLib.CalcStun (caster, target, info.id.GetValue(),0, level);
		return resValue;
	}
}
