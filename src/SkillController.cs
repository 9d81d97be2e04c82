/*
 * Keeps one unit's skill state: the active skill list, passive skills grouped into ten lists
 * indexed by cast timing, the normal attack, a cooldown entry per skill and a cast counter per
 * skill. The constructor builds the passive lists and then the cooldown pool. Tick counts
 * cooldowns down, and IsSkillReady gates both ActOnTiming and GetInitPreferredSkill. ActOnTiming
 * casts every ready passive of a timing and restarts its cooldown. GetInitPreferredSkill picks the
 * ready active skill with the highest priority. Cooldown lookups stop at the first entry with a
 * matching ID.
 */
using System.Collections.Generic;
using inch.dramevo;
/// <summary>
/// 技能池
/// 每个unit在producer阶段初始化一个唯一的技能池，该技能池管理使用技能的各种逻辑（技能的触发逻辑、CD管理等）
/// </summary>
public class SkillController
{
	private CanPlacedUnit TriggerUnit;

	private List<ushort> InitiativeSkillIDPool;

	private ushort NormalAtk;
	/// <summary>
	/// Ten lists indexed by CastTiming, so a skill whose CastTiming is 10 or more does not fit. The
	/// order within a list is the cast order used by ActOnTiming.
	/// </summary>
	private LinkedList<PsvtSkillItem>[] PassiveSkillIDPool;


	/// <summary>
	/// Cast counts per skill ID, stored as ushort.
	/// </summary>
	private Dictionary<ushort, ushort> skillCounter = new Dictionary<ushort, ushort>();

	protected class CDPoolItem
	{
		/// <summary>
		/// Time left before the skill is ready; Tick counts it down only while IsReady is false.
		/// </summary>
		public float Cooling;
		public ushort SkillID;
		public float CDTime;
		public bool IsReady;
		public CDPoolItem() { }
		public void ExtraChangeCD(float val)
		{
			Cooling += val;
			// Floored at 0. IsReady is not changed here, so a not-ready entry pushed to 0 turns
			// ready on the next Tick.
			Cooling = Cooling < 0 ? 0 : Cooling;
		}
	}

	protected List<CDPoolItem> CDPool = new List<CDPoolItem>();

	public SkillController(CanPlacedUnit unit)
	{
		TriggerUnit = unit;
		InitiativeSkillIDPool = TriggerUnit.unitAttribute.InitiativeSkillIDList;
		int ItemSize = 10;

		PassiveSkillIDPool = new LinkedList<PsvtSkillItem>[ItemSize];
		for (int i = 0; i < ItemSize; i++)
		{
			PassiveSkillIDPool[i] = new LinkedList<PsvtSkillItem>();
		}

		// Heroes first add their server skill list, which carries addition values, then extra
		// equipment passives with zeroed values. Every unit then adds its attribute passives at
		// the unit's single SkillLevel.
		if (unit.IsHero)
		{
			ActorHero hero = unit as ActorHero;
			List<HeroSkillAttr> psvList = hero.heroAllInfo.serverHeroInfo.skillVec;
			foreach (HeroSkillAttr pa in psvList)
			{
				PsvtSkillItem item = new PsvtSkillItem();
				byte timing = 0;
				ComposePsvtSkillItem(pa.skillID.GetValue(), pa.skillLevel.GetValue(), ref item, out timing, pa);
				PassiveSkillIDPool[timing].AddLast(item);
			}
			List<PassiveSkillData> expsvs = hero.heroAllInfo.serverHeroInfo.exEquipPassiveSkills;
			foreach (PassiveSkillData expsv in expsvs)
			{
				PsvtSkillItem item = new PsvtSkillItem();
				byte timing = 0;
				ComposePsvtSkillItem(expsv.skillID.GetValue(), expsv.skillLevel.GetValue(), ref item, out timing, null);
				PassiveSkillIDPool[timing].AddLast(item);
			}
		}

		byte skillLevel = TriggerUnit.unitAttribute.SkillLevel;
		foreach (ushort pa in TriggerUnit.unitAttribute.PassiveSkillIDList)
		{
			PsvtSkillItem item = new PsvtSkillItem();
			byte timing = 0;
			ComposePsvtSkillItem(pa, skillLevel, ref item, out timing);
			PassiveSkillIDPool[timing].AddLast(item);
		}

		this.NormalAtk = TriggerUnit.unitAttribute.normalSkillId;

		InitCDPool();
	}
	/// <summary>
	/// 组装被动技能项
	/// </summary>
	private void ComposePsvtSkillItem(ushort skillID, byte level, ref PsvtSkillItem item, out byte timing, HeroSkillAttr attr = null)
	{
        // Fills item from the skill and library records and reports the skill's CastTiming, which
        // chooses the passive list; without attr the three addition values are zero.
        SkillInfoC info = DataReaderClassEx<SkillInfoC, SkillInfoC_Reader>.getInstance().getInfo(skillID);
		ushort libId = info.LibId.GetValue();
        SkillLibInfoC libinfo = DataReaderClassEx<SkillLibInfoC, SkillLibInfoC_Reader>.getInstance().getInfo(libId);
		item.id = skillID;
		item.lv = level;
		item.libId = info.LibId.GetValue();
		if (attr != null)
		{
			item.efx = attr.singleAdditionValue.GetValue();
			item.efxSum = attr.sumAdditionValue.GetValue();
			item.efxRatio = attr.AdditionRate.GetValue();
		}
		else
		{
			item.efx = 0;
			item.efxSum = 0;
			item.efxRatio = 0;
		}
		item.info = info;
		item.libInfo = libinfo;
		timing = info.CastTiming.GetValue();

		return;
	}

	private void InitCDPool()
	{
        SkillInfoC_Reader SkillInfoReader = DataReaderClassEx<SkillInfoC, SkillInfoC_Reader>.getInstance();
		foreach (ushort ID in InitiativeSkillIDPool)
		{
            SkillInfoC info = SkillInfoReader.getInfo(ID);
			if (info == null)
			{
				continue;
			}
			AddItemToCDPool(info.CoolDown.GetValue(), info.PreCD.GetValue(), ID);
		}

		// Passives are added in timing order from 0 to 9. The normal attack is added last and,
		// unlike the others, is not skipped when its record is missing.
		int forLength = 10;
		for (int j = 0; j != forLength; j++)
		{
			foreach (PsvtSkillItem item in PassiveSkillIDPool[j])
			{
                SkillInfoC info = SkillInfoReader.getInfo(item.id);
				if (info == null)
				{
					continue;
				}
				AddItemToCDPool(info.CoolDown.GetValue(), info.PreCD.GetValue(), item.id);
			}
		}

		if (this.NormalAtk != 0)
		{
            SkillInfoC info = SkillInfoReader.getInfo(this.NormalAtk);
			AddItemToCDPool(info.CoolDown.GetValue(), info.PreCD.GetValue(), this.NormalAtk);
		}
	}

	private void AddItemToCDPool(float cd, float preCD, ushort skillID)
	{
		CDPoolItem item = new CDPoolItem();
		item.CDTime = cd;
		item.Cooling = preCD;
		// A skill starts on its PreCD, not its full cooldown. With PreCD 2 and CoolDown 10 it is
		// ready after 2 of ticking, and after each cast it waits 10.
		item.IsReady = item.Cooling == 0 ? true : false;
		item.SkillID = skillID;
		CDPool.Add(item);
	}

	/// <summary>
	/// 检查SKill是否准备好
	/// </summary>
	public bool IsSkillReady(ushort SkillID)
	{
		if (CDPool.Count > 0)
		{
			foreach (CDPoolItem item in CDPool)
			{
				if (item.SkillID == SkillID)
				{
					return item.IsReady;
				}
			}
		}
		// A skill with no cooldown entry is never ready, so ActOnTiming and GetInitPreferredSkill
		// skip it.
		return false;
	}

	/// <summary>
	/// 技能冷却时间置为一个正值且处于未准备好状态
	/// </summary>
	public bool PutSkillCD(ushort SkillID)
	{
		foreach (CDPoolItem item in CDPool)
		{
			if (item.SkillID == SkillID)
			{
				item.Cooling = item.CDTime;
				item.IsReady = false;
				return true;
			}
		}
		return false;
	}

	/// <summary>
	/// 技能冷却的比例
	/// </summary>
	public float GetCDRatio(ushort SkillID)
	{
		for (int i = 0; i < CDPool.Count; i++)
		{
			CDPoolItem item = CDPool[i];
			if (item.SkillID == SkillID)
			{
				// With CDTime 10 and 2.5 left this gives 0.75; unknown IDs give 0.
				float ratio = 1f - item.Cooling / item.CDTime;
				ratio = UnityEngine.Mathf.Clamp(ratio, 0, 1);
				return ratio;
			}
		}
		return 0f;
	}

	public float GetCDLeftTime(ushort SkillID)
	{
		foreach (CDPoolItem item in CDPool)
		{
			if (item.SkillID == SkillID)
			{
				return item.Cooling;
			}
		}
		return 0f;
	}

	/// <summary>
	/// Returns false when the ID has no entry. A positive delta on a ready entry raises Cooling but
	/// leaves the entry ready.
	/// </summary>
	public bool ChangeSkillCD(ushort skillId, float delta)
	{
		foreach (CDPoolItem item in CDPool)
		{
			if (item.SkillID == skillId)
			{
				item.ExtraChangeCD(delta);
				return true;
			}
		}
		return false;
	}

	public void ResetSkillCD()
	{
		int length = CDPool.Count;
		for (int i = 0; i < length; i++)
		{
			CDPoolItem CDItem = CDPool[i];
			// IsReady is left as it was, and Tick skips ready entries, so only entries that are
			// not yet ready count down from the full time again.
			CDItem.Cooling = CDItem.CDTime;
		}
	}

    public void SetSkillCD(ushort skillId, float Val)
    { }

    /// <summary>
    /// 响应技能特定Timing的行为
    /// </summary>

    public void ActOnTiming(Act_Timing_Enum timing, DamageContext damageContext)
	{
        byte index = (byte)timing;
		// Only passives in this timing's list are cast, in list order, each at most once per call.
		foreach (PsvtSkillItem psv in PassiveSkillIDPool[index])
		{
            SkillInfoC info = psv.info;
			if (!IsSkillReady(psv.id))
			{
				continue;
			}
			// Each pass fetches a script by library ID and points it at the unit's task pack, so
			// the script's Cast queues its tasks there.
			SkillScript ss = SkillLib.GetScriptInstanceByID(psv.libId);
			// SkillLib makes a new script instance for each cast, so its pack is set here.
			SkillTaskPack pack = TriggerUnit.GetSkillTaskPack();
			ss.pack = pack;
			SkillContext context = new SkillContext();
			context.caster = TriggerUnit;
			context.psvSkillItem = psv;
			context.skillInfo = info;
			context.damageItem = damageContext;

			// The target is the damaged unit for OnAtk and the damage source for OnDmg; other
			// timings, or a null damageContext, leave it unset.
			if (damageContext != null)
			{
				if (timing == Act_Timing_Enum.OnAtk)
				{
					context.target = damageContext.target;
				}
				else if (timing == Act_Timing_Enum.OnDmg)
				{
					context.target = damageContext.srcUnit;
				}
			}

			ss.Cast(context);

			// The cooldown restarts after every cast. Even with CoolDown 0 the entry turns not
			// ready and only comes back on the next Tick, so such a passive fires at most once
			// between ticks.
			PutSkillCD(psv.id);
			AddSkillCastCount(psv.id);
		}
	}
	/// <summary>
	/// 增加技能发射计数
	/// </summary>
	public bool AddSkillCastCount(ushort SkillId)
	{
		if (!skillCounter.ContainsKey(SkillId))
		{
			skillCounter.Add(SkillId, 1);
		}
		else
		{
			// Incremented as a ushort, so in the default unchecked context a count past 65535
			// wraps to 0.
			skillCounter[SkillId]++;
		}

		return true;
	}

	/// <summary>
	/// 技能计数
	/// </summary>
	public ushort GetSkillCastCount(ushort SkillId)
	{
		if (skillCounter.ContainsKey(SkillId))
		{
			return skillCounter[SkillId];
		}
		else
		{
			return 0;
		}
	}

	private bool testSkill(SkillInfoC sInfo, CanPlacedUnit target)
	{
		// Only berserkers are filtered: ShouldQuickCloseTo must be true for the target and the
		// distance must be at least MinRange. Every other unit type passes.
		switch (TriggerUnit.unitAttribute.unitsType)
		{
			case UnitsType_Enum.UnitsType_Berserker:
				if (DamageFactory.ShouldQuickCloseTo(target))
				{
					if (AI.AIFunctions.getDistance(TriggerUnit, target) < sInfo.MinRange.GetValue())
					{
						return false;
					}
					return true;
				}
				else
				{
					return false;
				}
			default:
				return true;
		}
	}

	/// <summary>
	/// AkTimming.OnIdle状态下选择要释放的技能
	/// </summary>
	public SkillInfoC GetInitPreferredSkill(CanPlacedUnit target)
	{
		if (InitiativeSkillIDPool == null || InitiativeSkillIDPool.Count == 0)
		{
			return null;
		}

		SkillInfoC DefaultSkillInfo = null;

        SkillInfoC_Reader SkillInfoReader = DataReaderClassEx<SkillInfoC, SkillInfoC_Reader>.getInstance();

		// Because the comparison is >= and the start value is 0, a ready skill of priority 0 still
		// wins, and ties go to the later ID in the list; priorities [2, 5, 5] choose the third.
		byte HighestPrivilege = 0;
		ushort PriID = 0;
		foreach (ushort ID in InitiativeSkillIDPool)
		{
			if (!IsSkillReady(ID))
			{
				continue;
			}

			DefaultSkillInfo = SkillInfoReader.getInfo(ID);

			if (!testSkill(DefaultSkillInfo, target))
			{
				continue;
			}

			if (DefaultSkillInfo.PriVal.GetValue() >= HighestPrivilege)
			{
				PriID = ID;
				HighestPrivilege = DefaultSkillInfo.PriVal.GetValue();
			}
		}
		// If no skill passed, PriID is still 0 and the record for ID 0 is looked up.
		DefaultSkillInfo = SkillInfoReader.getInfo(PriID);
		return DefaultSkillInfo;
	}

	public void Tick(float deltaTime)
	{
		if (CDPool == null || CDPool.Count == 0)
		{
			return;
		}
		foreach (CDPoolItem item in CDPool)
		{
			if (item.IsReady)
			{
				continue;
			}
			// Cooling counts down only while not ready; on reaching 0 it is held at 0 when marked
			// ready, so GetCDLeftTime reads 0 and GetCDRatio reads a full ratio.
			item.Cooling -= deltaTime;
			if (item.Cooling <= 0)
			{
				item.Cooling = 0;
				item.IsReady = true;
                // Sent once each time an entry turns ready, since ready entries are skipped above.
                JokerEventSender.SendHeroSkillReady(this.TriggerUnit.unitAttribute.UnitID, item.SkillID);
			}
		}
	}
    /// <summary>
    /// 单位是否拥有特定类别的技能
    /// </summary>
    public bool HasPsvEffectType(EffectRule_Type_Enum type)
    {
        int forLength = 10;
        for (int i = 0; i != forLength; i++)
        {
            LinkedList<PsvtSkillItem> items = PassiveSkillIDPool[i];
            foreach (PsvtSkillItem item in items)
            {
                // Scans every timing list and returns true on the first library effect whose Type
                // matches.
                foreach (EffectItem ef in item.libInfo.EffectList)
                {
                    if (ef.Type.GetValue() == (byte)type)
                    {
                        return true;
                    }
                }
            }
        }
        return false;
    }
    /// <summary>
    /// 获取特定timing的技能类型的ID集合
    /// </summary>
    public List<ushort> GetPsvSkillByTiming(Act_Timing_Enum type)
    {
		byte index = (byte)type;
        LinkedList<PsvtSkillItem> items = PassiveSkillIDPool[index];
        if (items.Count == 0)
        {
            // Returns null, not an empty list, when no passive has this timing.
            return null;
        }
        List<ushort> list = new List<ushort>();
        foreach (PsvtSkillItem item in items)
        {
            list.Add(item.id);
        }
        return list;
    }
	
    public float GetSkillCDTime(ushort SkillId)
	{
		foreach (CDPoolItem item in CDPool)
		{
			if (item.SkillID == SkillId)
			{
				return item.CDTime;
			}
		}
		// Unknown IDs report 3600 rather than 0.
		return 3600f;
	}
}
