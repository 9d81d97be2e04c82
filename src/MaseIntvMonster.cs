/*
 * Monster version of Mase's active skill. The flow matches the hero skill: match gifts to the
 * three slots, load the three library buffs, play the cast effect, then queue an area operation on
 * the caster's cell whose AoeOP handles every living enemy. The differences are in where data
 * comes from and how buffs land. The skill level and gift list come from TelvaTorLib using the
 * caster, not from the context. Bleed and weaken are added at once through TryAddBuff rather than
 * queued. Bleed has no CanAddBuff check, and weaken also reaches buildings. Cast must run before
 * AoeOP, because AoeOP reads the fields Cast fills.
 */
using inch.dramevo;
using JokerConfig;
using System.Collections.Generic;
using UnityEngine;
// 马斯怪物主动技
public class MaseIntvMonster : SkillScript
{
	private const int BuffCount = 3;
	private const int GListCount = 3;
    private byte Skill_Level;

	/// <summary>
	/// 0 means the gift is not unlocked. A level is only overwritten when a matching gift is found
	/// in a later cast.
	/// </summary>
	private byte STUN_LEVEL;
	private byte BLOOD_LEVEL;
	private byte WEAKEN_LEVEL;

	private List<DWORD> STUN_VALUE;
	private List<DWORD> BLOOD_VALUE;
	private List<DWORD> WEAKEN_VALUE;

	private BuffInfoC STUN_BUFF;
	private BuffInfoC BLOOD_BUFF;
	private BuffInfoC WEAKEN_BUFF;
	private float F_TIME;

	public override void Cast(SkillContext context)
	{
		// 获得参数
		CanPlacedUnit caster = context.caster;
		CanPlacedUnit target = context.target;
		SkillInfoC info = context.skillInfo;
        // Level and gifts are derived from the monster caster itself.
        Skill_Level = TelvaTorLib.setMonsterHeroSkillLevel(caster);
        List<GiftAttribute> giftList = TelvaTorLib.setMonsterHeroGift(caster, info);
        // HitPosition is taken from the target, but playIntvEffect below is given the caster's own
        // position.
        Vector3 HitPosition = target.getPerformer().getPosition();

		List<GiftItem> gList = info.GiftList;

		// 获得技能天赋 和 buff信息
		if (gList.Count == BuffCount)
		{
			// Needs the skill's gift slots to number exactly three. Otherwise no levels or buffs
			// are updated by this cast.
			foreach (GiftAttribute gift in giftList)
			{
				ushort giftID = gift.GiftID;
				byte giftLevel = gift.GiftLevel;
				GiftInfo mGiftInfo = Skill_Set.getInstance().GetGiftInfoByID(giftID);
				// Level table rows are 1-based, so a gift level of 1 reads row 0.
				List<DWORD> vals = mGiftInfo.LvInfo[giftLevel - 1].vals;
				if (giftID == gList[0].GiftID.GetValue())
				{
					STUN_LEVEL = giftLevel;
					STUN_VALUE = vals;
				}
				else if (giftID == gList[1].GiftID.GetValue())
				{
					BLOOD_LEVEL = giftLevel;
					BLOOD_VALUE = vals;
				}
				else if (giftID == gList[2].GiftID.GetValue())
				{
					WEAKEN_LEVEL = giftLevel;
					WEAKEN_VALUE = vals;
				}

				// Buffs load only while iterating gifts, so an empty gift list leaves them as they
				// were, null at first.
				SkillLibInfoC libInfo = DataReaderClassEx<SkillLibInfoC, SkillLibInfoC_Reader>.getInstance().getInfo(info.LibId.GetValue());
				if (libInfo.BuffIDList.Count == BuffCount)
				{
					STUN_BUFF = DataReaderClassEx<BuffInfoC, BuffInfoC_Reader>.getInstance().getInfo(libInfo.BuffIDList[0].BuffID.GetValue());
					BLOOD_BUFF = DataReaderClassEx<BuffInfoC, BuffInfoC_Reader>.getInstance().getInfo(libInfo.BuffIDList[1].BuffID.GetValue());
					WEAKEN_BUFF = DataReaderClassEx<BuffInfoC, BuffInfoC_Reader>.getInstance().getInfo(libInfo.BuffIDList[2].BuffID.GetValue());
				}
			}
		}
		
        // 执行技能
        playIntvEffect(caster, caster.getPerformer().getPosition(), info);

        // The area comes from getAoeCellsByBigSize around the caster's cell and covers ground and
        // sky. AoeOP acts on the units collected there.
        pack.PushTask(new GenericAOE(1.5f, caster, info, caster.getCell(), TelvaTorLib.getAoeCellsByBigSize(info, 0), AoeOP, new GLayerType_Enum[]
        {
            GLayerType_Enum.GLayerType_Ground,
            GLayerType_Enum.GLayerType_Sky
        }));
	}

	public void AoeOP(CanPlacedUnit caster, SkillInfoC info, List<CanPlacedUnit> Units)
	{
        // Passed by ref, so the loop may walk a list other than the one received.
        LittleWhiteLib.FilterUnitToOne(UnitsType_Enum.UnitsType_DefenceFlag, ref Units);
		foreach (CanPlacedUnit current in Units)
		{
			// 只判断非己方并且没死
			if (current.sideType != caster.sideType && current.healthState == HealthStateEnum.HealthState_Alive)
			{

				// Stun is the only buff here gated by CanAddBuff and a chance roll.
				if (STUN_BUFF != null && STUN_LEVEL > 0 && LittleWhiteLib.CanAddBuff(current, info))
				{
					bool isStun = MaseIntvValue.calcIsStun(caster, current, info, STUN_LEVEL);
					if (isStun)
					{
						pack.PushTask(new AddBuff(0f, caster, current, STUN_BUFF, STUN_LEVEL));
					}
				}

				// Bleed still skips buildings, air units, heroes and bosses, but is added directly
				// through TryAddBuff instead of a queued AddBuff task.
				if (BLOOD_BUFF != null && BLOOD_LEVEL > 0
					&& current.unitAttribute.DefenceType != (byte)DefenceTypeEnum.DefenceType_Build
					&& current.unitAttribute.DefenceType != (byte)DefenceTypeEnum.DefenceType_Air
					&& !current.IsHero && !current.IsBoss)
				{
					current.TryAddBuff(caster, BLOOD_BUFF, BLOOD_LEVEL);
				}

				// Weaken has no defence-type filter here, so buildings can receive it too.
				if (WEAKEN_BUFF != null && WEAKEN_LEVEL > 0)
				{
					current.TryAddBuff(caster, WEAKEN_BUFF, WEAKEN_LEVEL);
				}

				DamageContext context = DamageFactory.DamageContextPool.GetObject();
				context.srcUnit = caster;
				context.target = current;
				context.srcSkillID = info.id.GetValue();

				// Fills directDmg and baseMagicDmg before DoDamage is queued.
				MaseIntvValue.calcSkillDamage(context, Skill_Level);
                pack.PushTask(new DoDamage(0f, context));
			}
		}
	}

    public void playIntvEffect(CanPlacedUnit hero, Vector3 HitPosition, SkillInfoC info)
    {
        hero.getPerformer().getAnimController().PlaySkill(0, true);
        hero.SetRigid(2.7f);
        hero.getUnitStateCtrl().enterState(UNIT_STATE.US_FORCEDMOVE, 1400);
        // Cast passes the caster's own position, so dist and flySpeed evaluate to 0.
        float dist = Vector3.Distance(hero.getPerformer().getPosition(), HitPosition);
        Vector3 dest = HitPosition;
        float flySpeed = dist / 8f;

        float stime = 0f;
        float freeze = 1f + 0.45f;
        pack.PushTask(new PlaySkillSound(hero, "Audio/Hero/Audio_Hero_Mase_Skill", 0.4f, 1f));

        //特效
        Harmonic.Spawner spn = new Harmonic.Spawner("Efx/Skill/Mase_skill_1");
        Harmonic.PerformHandler hdr = new Harmonic.PerformHandler(spn, hero.getPerformer().getGameObject());
        hdr = new Harmonic.PerformHandler(spn, hero.getPerformer().getGameObject());
        hdr.Show(0f, hero.getPerformer().getGameObject(), Vector3.zero);
        // Removal is scheduled at 3, and the handler is started through the HandlerStart task
        // below.
        hdr.Destroy(3f, false);

        pack.PushTask(new HandlerStart(stime, hdr));

        pack.MarkAsUnstoppable(1f);

        F_TIME = stime;
    }


	public void AoeCellOP1(CanPlacedUnit caster, SkillInfoC Info, List<Cell> Cells)
	{
		GameGridN current = GameAttack.gCtl.GetAIManager().GetGameGridN();
		GameGridNHelper.PrintCells(current, Cells);
	}
}
