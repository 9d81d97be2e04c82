/*
 * Slams the ground around the caster. Cast stops when the target's healthState is non-zero;
 * otherwise PlayEffect plays the animation, sounds and two hit effects and sets fTime, and an area
 * task over the caster's cells then calls aoeOp at that delay. aoeOp knocks eligible enemies along
 * a forced-move curve, may stun them with the skill library's first buff, and deals physical
 * damage to every non-flying enemy it receives. GetSkillEfxValues reports damage, stun value and
 * buff lifespan.
 */
using System;
using System.Collections.Generic;
using UnityEngine;
using Harmonic;
using inch.dramevo;

public class ThunderClapIntv : SkillScript
{

	private float fTime = 0f;
	private byte Skill_Level = 0;
	public override void Cast (SkillContext context)
	{
		CanPlacedUnit hero = context.caster;
		CanPlacedUnit target = context.target;
		SkillInfoC skillInfo = context.skillInfo;
		
		//取得技能等级信息
		Skill_Level = (byte)context.psvSkillItem.lv;

		// Any non-zero healthState ends the cast before animation, effects or damage.
		if(target.healthState != 0)
		{
			return;
		}
		// Sets fTime to 1.24 s, which the area task below uses as its delay.
		PlayEffect (hero, target);
		
		// The area is centred on the caster's own cell, not the target's, and only the ground
		// layer is passed in.
		pack.PushTask ( new GenericAOE(fTime, hero , skillInfo, hero.getCell(), 
		                               TelvaTorLib.getAoeCellsByBigSize(skillInfo, 0),
		                               new AoeBase.AoeOpType(aoeOp),
		                               new GLayerType_Enum[]{GLayerType_Enum.GLayerType_Ground }) );
	}
	public void aoeOp (CanPlacedUnit caster, SkillInfoC info, List<CanPlacedUnit> Units)
	{
		LittleWhiteLib.FilterUnitToOne (UnitsType_Enum.UnitsType_DefenceFlag, ref Units);

		SkillLibInfoC skillLibInfo = DataReaderClassEx<SkillLibInfoC, SkillLibInfoC_Reader>.getInstance().getInfo(info.LibId.GetValue());
		// A missing library entry or an empty buff list returns before the loop, so no unit takes
		// damage either.
		if (skillLibInfo == null)
			return;
		if (skillLibInfo.BuffIDList.Count < 1)
			return;
		
		BuffInfoC buff = DataReaderClassEx<BuffInfoC, BuffInfoC_Reader>.getInstance().getInfo(skillLibInfo.BuffIDList[0].BuffID.GetValue());
		
		// The debuff and damage checks are separate: buildings and traps can still take damage but
		// never get knocked back or stunned.
		foreach (CanPlacedUnit item in Units) {
			//处理debuff
			DefenceTypeEnum defType = (DefenceTypeEnum)item.unitAttribute.DefenceType;
			if (defType != DefenceTypeEnum.DefenceType_Build && defType != DefenceTypeEnum.DefenceType_Trap &&
			    item.sideType != caster.sideType && item.unitAttribute.MoveType != Move_Type_Enum.MoveType_Fly && LittleWhiteLib.CanAddBuff (item, info))
			{
				//播放移动特效
				PlayTragetMove(item);
				// The buff is added at level 0; Skill_Level only feeds the stun roll.
				if (buff != null && IsStun (caster, item, info.id.GetValue(), 0, Skill_Level))
				{
					//播放后续debuff
					pack.PushTask( new AddBuff (0f, caster, item, buff, 0) );
				}
			}
			// Damage needs only an enemy side and a non-flying move type.
			if (item.sideType != caster.sideType && item.unitAttribute .MoveType != Move_Type_Enum.MoveType_Fly)
			{
				DamageContext context = DamageFactory.DamageContextPool.GetObject();
				context.srcUnit = caster;
				context.target = item;
				context.srcSkillID = info.id.GetValue();
				context.directDmg = LittleWhiteLib.IsIgnoreDefByPAB(caster);
				// Physical base damage comes from CalcDmg at Skill_Level.
				context.basePhysicsDmg = GetBaseDmg(context, Skill_Level);
				//处理伤害
				pack.PushTask ( new DoDamage (0f, context) );
			}
		}
	}
	
	public void AoeCellOP1 (CanPlacedUnit caster, SkillInfoC Info, List<Cell> Cells)
	{
		GameGridN gridN = GameAttack.gCtl.GetAIManager().GetGameGridN();
		GameGridNHelper.PrintCells( gridN, Cells );
	}
	
	private void PlayEffect (CanPlacedUnit caster, CanPlacedUnit target)
	{
		caster.getPerformer().getAnimController().PlaySkill(0, true);
		pack.PushTask(new PlaySkillSound(caster, "Audio/Soldier/Audio_CHR_Titan_Skill", 0.22f, 1f));
		pack.PushTask(new PlaySkillSound(caster, "Audio/Normal/Audio_CHR_Bomb", 1.216f, 1f));
		pack.PushTask(new PlaySkillSound(caster, "Audio/Normal/Audio_CHR_StoneBreak", 1.216f, 1f));
		
		caster.SetRigid (2.1f);
		// The two hit effects and the area share this 1.24 s start, so damage lands with the
		// impact effects.
		fTime = 1.24f;
		
		Harmonic.Spawner fs = new Harmonic.Spawner ("Efx/Skill/MazinHit");
		Harmonic.PerformHandler fh = new PerformHandler (fs, caster.getPerformer ().getGameObject ());
		fh.Show (0f, caster.getPerformer ().getGameObject (), new Vector3 (-0.7f, 0f, 1.0f));
		fh.Destroy (3f, false);
		pack.PushTask (new HandlerStart (fTime, fh));

		fs = new Harmonic.Spawner ("Efx/Skill/MazinHit");
		fh = new PerformHandler (fs, caster.getPerformer ().getGameObject ());
		fh.Show (0f, caster.getPerformer ().getGameObject (), new Vector3 (0.8f, 0f, 0.74f));
		fh.Destroy (3f, false);
		pack.PushTask (new HandlerStart (fTime, fh));
		
		pack.MarkAsUnstoppable(1.15f);
	}
	/// <summary>
	/// Knock-back: adds US_FORCEDMOVE for 600 and moves the target along a Hermite curve over 0.6
	/// s. The hasState guard is what stops the self-call inside, and it relies on enterState having
	/// added that state.
	/// </summary>
	private void PlayTragetMove (CanPlacedUnit target)
	{
		UnitStateController usCtrl_target = target.getUnitStateCtrl();
		if( !usCtrl_target.hasState(UNIT_STATE.US_FORCEDMOVE) )
		{			
			usCtrl_target.enterState(UNIT_STATE.US_FORCEDMOVE, 600);
			
			var fs = new Spawner (target.getPerformer ().getGameObject ());
			var fh = new PerformHandler (fs, fs.GetActualObject ());
			fh.HermiteCurve (0f, 0.6f, target.getPerformer().getGameObject (), Vector3.zero, 10f, 1f, 10f, -1f, false);
			fh.Start ();
			//判断生物是否可以移动，里面会判断各种状态，不可移动会return
			PlayTragetMove(target);
		}
	}
	private float GetBaseDmg (DamageContext context, byte Skill_Level)
	{
		return LittleWhiteLib.CalcDmg (context, false, true, Skill_Level);
	}
	private bool IsStun (CanPlacedUnit caster, CanPlacedUnit target, ushort skillId, ushort buffId, byte Lv)
	{
		return LittleWhiteLib.CalcStun (caster, target, skillId, buffId, Lv);
	}
	/// <summary>
	/// Ignores pars[0] and pars[1]; pars[2] is the skill ID and pars[3] the level. Returns three
	/// slots: damage, stun value, and the lifespan of the library's first buff.
	/// </summary>
	public override int[] GetSkillEfxValues (params int[] pars)
	{
		ushort skillID = (ushort)pars[2];
		byte Level = (byte)pars[3];
		int[] value = new int[3];
		
		var skill = DataReaderClassEx<SkillInfoC, SkillInfoC_Reader>.getInstance().getInfo(skillID);
		var skillLib = DataReaderClassEx<SkillLibInfoC, SkillLibInfoC_Reader>.getInstance().getInfo(skill.LibId.GetValue());
		var buff = DataReaderClassEx<BuffInfoC, BuffInfoC_Reader>.getInstance().getInfo(skillLib.BuffIDList[0].BuffID.GetValue());
		value[0] = LittleWhiteLib.CalcSkillValue(EffectRule_Type_Enum.Damage, skillID, Level);
		value[1] = LittleWhiteLib.CalcSkillValue(EffectRule_Type_Enum.Stun, skillID, Level);
		value[2] = (int)buff.LifeSpan.GetValue();
		return value;
	}

}
