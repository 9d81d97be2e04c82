/*
 * Tracks the buffs and debuffs on one unit and runs a script for each buff. TryAddBuff applies the
 * refresh, immunity, cover and stun rules, then queues a BuffPoolItem in buffWaitAdd. Tick moves
 * queued items into BuffPool, counts down LifeSpan, fires periodic SelfAct activations through
 * ApplyBuff and removes expired items through RemoveBuffNtf. ActOnTiming runs the buffs whose
 * timing matches an outside event. Each activation or removal looks up a BuffScript by library ID,
 * sets its SkillTaskPack and passes a BuffContext holding a BuffStatus snapshot; AcidTrapBuff and
 * AllResistEfxBuff are two such scripts.
 */
using System;
using System.Collections.Generic;
using UnityEngine;

using inch.dramevo;
using Harmonic;

//一个BUFF施加后，并非立即生效，而是在它所属的对象整个结束Act之后生效
public struct BuffStatus
{
    /// <summary>
    /// Buff table ID; the value 0 is what InValidStatus carries, so callers of HasBuff test ID
    /// against 0 to detect "not found".
    /// </summary>
    public ushort ID;
    public EffectRule_Type_Enum Type; //效果类型
    /// <summary>
    /// Remaining time at the moment the snapshot was taken, in the same unit as the deltaTime that
    /// Tick subtracts.
    /// </summary>
    public float LifeSpan; //剩余存在时间
    /// <summary>
    /// Counts ApplyBuff activations only; ActOnTiming runs the script without raising it.
    /// </summary>
    public byte ActCount; //已经生效次数
    public ushort LibID;//对应的BUFF类型
    public byte MaxLv;
    public byte CurrLv;
    public CanPlacedUnit Caster;

    /// <summary>
    /// Every snapshot in BuffController is built through this constructor by copying the pooled
    /// item field by field; as a struct, later edits to the copy do not reach the pool.
    /// </summary>
    public BuffStatus(ushort InID,
        EffectRule_Type_Enum InType,
        float InLifeSpan,
        byte InActCount,
        CanPlacedUnit InUnit,
        ushort InLibID,
        byte InMaxLv,
        byte InCurrLv)
    {
        this.ID = InID;
        this.Type = InType;
        this.LifeSpan = InLifeSpan;
        this.ActCount = InActCount;
        this.LibID = InLibID;
        this.MaxLv = InMaxLv;
        this.CurrLv = InCurrLv;
        this.Caster = InUnit;
    }

    /// <summary>
    /// All fields zero, None or null; HasBuff returns this when no pooled buff matches.
    /// </summary>
    public static readonly BuffStatus InValidStatus = new BuffStatus(0, EffectRule_Type_Enum.None, 0, 0, null, 0, 0,0);
}

/// <summary>
/// One named value in a buff's parameter list; content is stored as object and read back by
/// GetParamter&lt;T&gt; with a cast.
/// </summary>
public class BuffParamter
{
    public string name;
    public object content;
}

//管理一个Unit的BUFF/Debuff情况
public class BuffController
{
    /// <summary>
    /// Mutable runtime record for one applied buff; being a class, Tick, ResetHadBuff and ApplyBuff
    /// edit it in place.
    /// </summary>
    private class BuffPoolItem
    {
        public ushort BuffID;
        public EffectRule_Type_Enum Type;
        /// <summary>
        /// Holds the same list reference as the BuffInfoC row's CoverRule; IsCovered compares each
        /// entry as an int with a new buff's type.
        /// </summary>
        public List<BYTE> CoverType;
        public List<BYTE> ImmuneType;

        //生效间隔
        public float TimeToActive;
        public float LifeSpan;
        /// <summary>
        /// Interval between periodic activations; Tick only counts toward activation when this is
        /// above 0.
        /// </summary>
        public float ActionPadding;
        /// <summary>
        /// Nonzero together with SelfAct timing makes TryAddBuff apply the buff once right away.
        /// </summary>
        public byte ActOnAwake;
        public byte ActCount;
        public ushort LibID;
        public byte MaxLv;
        public byte CurrLv;
        public byte IsAura; // 光环BUFF移除时需要知道是否是光环
        public Act_Timing_Enum ActTiming;
        public CanPlacedUnit Caster;
    }

    /// <summary>
    /// Owner of these buffs; scripts receive it as context.self and take their SkillTaskPack from
    /// it.
    /// </summary>
    private CanPlacedUnit TriggerUnit;

    /// <summary>
    /// Active buffs; only Tick adds to it, by draining buffWaitAdd, so a buff added mid-frame
    /// becomes active on the next Tick.
    /// </summary>
    private List<BuffPoolItem> BuffPool = new List<BuffPoolItem>();
    /// <summary>
    /// Spawned visual effects keyed by the ushort passed to AddBuffEfx; entries stay in the map
    /// after Destroy.
    /// </summary>
    private Dictionary<ushort, Harmonic.Spawner> BuffEfxMap = new Dictionary<ushort, Harmonic.Spawner>();
    // 计算类BUFF释放次数
    private Dictionary<ushort, ushort> buffCounter = new Dictionary<ushort, ushort>();
    //BUFF持有者的参数容器
    private Dictionary<ushort, LinkedList<BuffParamter>> mParamContainer = new Dictionary<ushort, LinkedList<BuffParamter>>();

    /// <summary>
    /// Staging queue; items here are not seen by HasBuff, IsImmuned, IsCovered or ResetHadBuff, but
    /// FindBuffItem does search it.
    /// </summary>
    private LinkedList<BuffPoolItem> buffWaitAdd = new LinkedList<BuffPoolItem>();

    public BuffController(CanPlacedUnit unit)
    {
        TriggerUnit = unit;
    }

    /// <summary>
    /// Linear search by name; returns default(T) when the buff ID or name is absent. The cast must
    /// match the stored type exactly for value types: after SetParamter(5, "hits", 3),
    /// GetParamter&lt;int&gt; returns 3 while GetParamter&lt;float&gt; throws InvalidCastException.
    /// </summary>
    public T GetParamter<T>(ushort buffid, string name)
    {
        if (!mParamContainer.ContainsKey(buffid))
        {
            return default(T);
        }

        LinkedList<BuffParamter> params_list = mParamContainer[buffid];

        LinkedListNode<BuffParamter> first = params_list.First;

        while (first != null)
        {
            BuffParamter param = first.Value;
            // Names match by exact, case-sensitive string equality.
            if (!param.name.Equals(name))
            {
                first = first.Next;
            }
            else
            {
                return (T)param.content;
            }
        }

        return default(T);
    }

    /// <summary>
    /// Creates the list on first use, then overwrites an existing name in place or appends; because
    /// lookup precedes append, each name appears at most once per buff.
    /// </summary>
    public void SetParamter(ushort buffid, string name, object param)
    {
        if (!mParamContainer.ContainsKey(buffid))
        {
            mParamContainer.Add(buffid, new LinkedList<BuffParamter>());
        }

        LinkedListNode<BuffParamter> first = mParamContainer[buffid].First;
        bool has = false;

        while (first != null)
        {
            if (!first.Value.name.Equals(name))
            {
                first = first.Next;
            }
            else
            {
                first.Value.content = param;
                has = true;
                break;
            }
        }

        if ( ! has )
        {
            BuffParamter p = new BuffParamter();
            p.name = name;
            p.content = param;
            mParamContainer[buffid].AddLast(p);
        }
    }

    /// <summary>
    /// Empties the list but keeps the key, so later GetParamter calls return default(T).
    /// </summary>
    public void ClearParamter(ushort buffid)
    {
        if (mParamContainer.ContainsKey(buffid))
        {
            mParamContainer[buffid].Clear();
        }
    }

    #region 内部管理使用

    //算法：遍历旧BUFF，如果是旧BUFF的覆盖类型则覆盖
    private bool IsCovered(EffectRule_Type_Enum bType)
    {
        if (BuffPool.Count == 0)
            return false;
        // Returns true as soon as any active buff lists the new type in its CoverType; TryAddBuff
        // then removes every active buff of that type, not only the one that listed it.
        foreach (BuffPoolItem item in BuffPool)
        {
            if (item.CoverType.Count == 0)
                continue;
            foreach (BYTE b in item.CoverType)
            {
                if ((int)bType == b.GetValue())
                    return true;
            }
        }
        return false;
    }

    /// <summary>
    /// Indexer assignment replaces a spawner already stored under the key without destroying it.
    /// </summary>
    public void AddBuffEfx(ushort hashkey, Harmonic.Spawner sp)
    {
        BuffEfxMap[hashkey] = sp;
    }

    /// <summary>
    /// Destroys the spawner but leaves its entry in the map.
    /// </summary>
    public void RemoveBuffEfx(ushort hashkey)
    {
        if (BuffEfxMap.ContainsKey(hashkey) && BuffEfxMap[hashkey] != null)
        {
            BuffEfxMap[hashkey].Destroy();
        }
    }

    /// <summary>
    /// Empties BuffPool only: queued items in buffWaitAdd still enter on the next Tick, no script's
    /// Remove runs, and cast counters are kept.
    /// </summary>
    public void ClearBuff()
    {
        BuffPool.Clear();
    }

    /// <summary>
    /// Destroys every stored spawner; the map itself is not cleared.
    /// </summary>
    public void ClearBuffEfx()
    {
        if (BuffEfxMap.Count == 0)
        {
            return;
        }

        foreach (KeyValuePair<ushort, Spawner> pair in BuffEfxMap)
        {
            pair.Value.Destroy();
        }
    }

    //算法：遍历旧BUFF，如果是旧BUFF的免疫类型则免疫
    private bool IsImmuned(EffectRule_Type_Enum bType)
    {
        if (BuffPool.Count == 0)
            return false;
        // Same scan as IsCovered but over ImmuneType; a match blocks the new buff instead of
        // replacing old ones.
        foreach (BuffPoolItem item in BuffPool)
        {
            if (item.ImmuneType.Count == 0)
                continue;
            foreach (BYTE b in item.ImmuneType)
            {
                if ((int)bType == b.GetValue())
                    return true;
            }
        }
        return false;
    }
    #endregion

    #region Public Interface

    //添加一个新的BUFF
    public void TryAddBuff(CanPlacedUnit caster, BuffInfoC info, byte CurrLv)
    {
        // The library row is looked up by the buff's own id; if no row exists the buff is ignored
        // without any notification.
        BuffLibInfoC libInfo = DataReaderClassEx<BuffLibInfoC, BuffLibInfoC_Reader>.getInstance().getInfo(info.id.GetValue());

        if (libInfo == null)
        {
            return;
        }

        // Type comes from the first library effect only; a library entry with no effects gets
        // None.
        BuffPoolItem b = new BuffPoolItem()
        {
            BuffID = info.id.GetValue(),
            TimeToActive = 0,  
            Type = libInfo.EffectList.Count == 0 ? EffectRule_Type_Enum.None : (EffectRule_Type_Enum)libInfo.EffectList[0].Type.GetValue(),
            CoverType = info.CoverRule,
            ImmuneType = info.Immune,
            LifeSpan = (float)info.LifeSpan.GetValue(),
            ActionPadding = (float)info.Padding.GetValue(),
            ActOnAwake = info.ActOnAwake.GetValue(),
            ActCount = 0,
            LibID = info.LibId.GetValue(),
            MaxLv = info.MaxLv.GetValue(),
            CurrLv = CurrLv,
            IsAura = info.IsAura.GetValue(),
            ActTiming = (Act_Timing_Enum)info.ActTiming.GetValue(),
            Caster = caster
        };

        // Order: refresh first, then immunity, then cover. If the same BuffID with the same type
        // is active, its LifeSpan is refreshed and nothing is added; otherwise an immune match
        // drops the buff; otherwise covered same-type buffs are removed and the new one is queued.
        bool isadd = true;

        //重复BUFF不覆盖而是加长时间
        if ( ! ResetHadBuff( b.Type , b) )
        {
            //先检查免疫
            if (IsImmuned(b.Type))
            {
                isadd = false;
            }
            else
            {
                //再检查覆盖
                if (IsCovered(b.Type))
                {
                    RemoveBuffByType(b.Type);
                }
                isadd = true;
            }
        }
        else
        {
            isadd = false;
        }

        //光环BUFF特殊处理
        if (b.IsAura == 1 )
        {
            // An aura buff is queued even when it was refreshed or matched an immunity, so the
            // pool can then hold two entries with the same BuffID.
            isadd = true;
        }

        if ( b.Type == EffectRule_Type_Enum.Stun)
        {
            // Runs after the cover step, so same-type buffs may already be removed when this
            // returns. A nonzero state stops the new stun when it is -1 or below the new LifeSpan:
            // state 2 with LifeSpan 3 returns, while LifeSpan 1 continues. The aura override does
            // not bypass this.
            int unitstate = this.TriggerUnit.getUnitStateCtrl().getState(UNIT_STATE.US_STUN);

            if ( unitstate != 0 )
            {
                if ( unitstate == -1 || b.LifeSpan > unitstate )
                {
                    return;
                }
            }
        }

        if (!isadd)
        {
            return;
        }

        // Queued only; the immediate ApplyBuff below works on the item directly while it is still
        // in buffWaitAdd.
        this.AddBuffToPool(b);

        // The immediate activation sets ActCount to 1 and resets TimeToActive, so Tick's next
        // periodic activation comes one ActionPadding later.
        if (b.ActOnAwake > 0 && b.ActTiming == Act_Timing_Enum.SelfAct)
        {
            ApplyBuff(b);
        }

    }

    private void AddBuffToPool(BuffPoolItem item)
    {
        buffWaitAdd.AddLast(item);
    }

    //刷新当前已有的同类BUFF
    private bool ResetHadBuff(EffectRule_Type_Enum Type, BuffPoolItem newItem)
    {
        // A match needs both type and BuffID, and only the first match is changed. LifeSpan is
        // replaced, not extended: 1.5 remaining with a new 4 gives 4. Buffs still in buffWaitAdd
        // are not searched.
        for (int i = 0; i < BuffPool.Count; i++)
        {
            BuffPoolItem item = BuffPool[i];
            EffectRule_Type_Enum t = item.Type;
            if (t == Type && item.BuffID == newItem.BuffID)
            {
                item.LifeSpan = newItem.LifeSpan;
                return true;
            }
            else
            {
                continue;
            }
        }
        return false;
    }

    /// <summary>
    /// Tests the stored Type, which is the first library effect only; HasBuffEffectType checks all
    /// effects.
    /// </summary>
    public bool HasBuffType(EffectRule_Type_Enum Type)
    {
        foreach (BuffPoolItem item in BuffPool)
        {
            EffectRule_Type_Enum t = item.Type;
            if ( t == Type)
            {
                return true;
            }
        }
        return false;
    }

    /// <summary>
    /// Returns snapshots of every active buff of the type, in pool order, and an empty list when
    /// there are none.
    /// </summary>
    public List<BuffStatus> GetBuffListByType(EffectRule_Type_Enum Type)
    {
        List<BuffStatus> results = new List<BuffStatus>();
        for (int i = 0, leng = BuffPool.Count; i < leng; i++)
        {
            BuffPoolItem item = BuffPool[i];
            if (item.Type != Type)
                continue;
            BuffStatus status = new BuffStatus(item.BuffID, item.Type, item.LifeSpan,
                item.ActCount, item.Caster, item.LibID, item.MaxLv, item.CurrLv);
            results.Add(status);
        }
        return results;
    }

    /// <summary>
    /// Walks backwards so removals do not skip items; each removed buff's script Remove runs at
    /// once. The IDs come back in reverse pool order.
    /// </summary>
    public List<ushort> RemoveBuffByType(EffectRule_Type_Enum Type)
    {
        List<ushort> results = new List<ushort>();
        for (int i = BuffPool.Count - 1; i >= 0; --i)
        {
            BuffPoolItem item = BuffPool[i];
            if (item.Type == Type)
            {
                results.Add(item.BuffID);
                BuffStatus status = new BuffStatus(item.BuffID, item.Type, item.LifeSpan,
                item.ActCount, item.Caster, item.LibID, item.MaxLv, item.CurrLv);

                BuffPool.Remove(item);
                RemoveBuffNtf(status);
            }
        }

        return results;
    }

    /// <summary>
    /// Sets LifeSpan to 0 rather than removing, so the next Tick removes it and runs the script's
    /// Remove. Only the first match in BuffPool is hit; a buff still queued returns false.
    /// </summary>
    public bool RemoveBuffById(ushort BuffID)
    {
        bool ret = false;

        if (BuffPool.Count == 0)
        {
            return false;
        }

        var p = BuffPool.Find(s =>
        {
            return s.BuffID == BuffID;
        }
        );

        if (p != null)
        {
            p.LifeSpan = 0;
            return true;
        }

        return ret;
    }

    /// <summary>
    /// Returns a snapshot of the first pooled buff with this ID, or InValidStatus.
    /// </summary>
    public BuffStatus HasBuff(ushort BuffID)
    {
        if (BuffPool.Count == 0)
        {
            return BuffStatus.InValidStatus;
        }
        foreach (BuffPoolItem item in BuffPool)
        {
            if (item.BuffID == BuffID)
            {
                BuffStatus status = new BuffStatus(
                    item.BuffID,
                    item.Type,
                    item.LifeSpan,
                    item.ActCount,
                    item.Caster,
                    item.LibID,
                    item.MaxLv,
                    item.CurrLv
                );
                return status;
            }
        }
        return BuffStatus.InValidStatus;
    }

    /// <summary>
    /// Unlike ApplyBuff, this takes the script from the BuffInfoC row's LibId, skips buffs with no
    /// script, forwards damageContext and leaves ActCount and TimeToActive untouched; the cast
    /// counter still rises.
    /// </summary>
    public void ActOnTiming(Act_Timing_Enum timing, DamageContext damageContext)
    {
        if (BuffPool.Count == 0)
        {
            return;
        }
        BuffInfoC_Reader reader = DataReaderClassEx<BuffInfoC, BuffInfoC_Reader>.getInstance();
        // Scripts run inside this List foreach, so changing BuffPool during Act ends the loop with
        // InvalidOperationException; TryAddBuff queues into buffWaitAdd, but its cover step
        // removes from BuffPool.
        foreach (BuffPoolItem item in BuffPool)
        {
            if (item.ActTiming != timing) continue;
            BuffInfoC info = reader.getInfo(item.BuffID);
            BuffScript script = BuffLib.GetScriptInstanceByID(info.LibId.GetValue());
            if (script == null)
                continue;
            script.pack = TriggerUnit.GetSkillTaskPack();
            BuffStatus stat = new BuffStatus(item.BuffID, item.Type, item.LifeSpan,
                item.ActCount, item.Caster, item.LibID, item.MaxLv, item.CurrLv);

            BuffContext context = new BuffContext();
            context.buffStatus = stat;
            context.damageContext = damageContext;
            context.self = TriggerUnit;

            script.Act(context);

            AddBuffCastCount(item.BuffID);
        }
    }

    //是否有包含指定效果类型的BUFF
    public bool HasBuffEffectType(EffectRule_Type_Enum type)
    {
        // Checks every effect of each buff's library row, found by LibID, so it also finds types
        // that are not a buff's first effect.
        BuffLibInfoC_Reader reader = DataReaderClassEx<BuffLibInfoC, BuffLibInfoC_Reader>.getInstance();
        foreach (BuffPoolItem item in BuffPool)
        {
            BuffLibInfoC libInfo = reader.getInfo(item.LibID);
            if (libInfo == null)
                continue;
            foreach (EffectItem effect in libInfo.EffectList)
            {
                if (effect.Type.GetValue() == (byte)type)
                {
                    return true;
                }
            }
        }
        return false;
    }

    private void ApplyBuff(BuffPoolItem item)
    {
        // ActCount is raised before the snapshot is built, so the first activation reports 1; the
        // context's damageContext stays null on this path.
        BuffScript script = BuffLib.GetScriptInstanceByID(item.LibID);
        //策划需求：每次施加后激活次数增加
        item.ActCount++;
        item.TimeToActive = 0;

        script.pack = TriggerUnit.GetSkillTaskPack();

        BuffStatus stat = new BuffStatus(item.BuffID, item.Type, item.LifeSpan,
            item.ActCount, item.Caster, item.LibID, item.MaxLv, item.CurrLv);

        BuffContext context = new BuffContext();
        context.buffStatus = stat;
        context.self = TriggerUnit;
        script.Act(context);

        AddBuffCastCount(item.BuffID);
    }

    //更新所有BUFF生存时间，若到期则移除BUFF
    public void Tick(float deltaTime)
    {
        // Queued buffs join the pool before expiry is checked, so a buff gets its first countdown
        // on the Tick after it was added.
        while (buffWaitAdd.Count != 0)
        {
            BuffPool.Add(buffWaitAdd.First.Value);
            buffWaitAdd.RemoveFirst();
        }

        if (BuffPool.Count == 0)
            return;

        // Backwards, so Remove on the current index leaves earlier, unvisited items in place.
        for (int i = BuffPool.Count - 1; i >= 0; --i)
        {
            BuffPoolItem item = BuffPool[i];

            // Expires when deltaTime reaches the remaining time: LifeSpan 0.3 with deltaTime 0.5
            // is removed. The snapshot carries the pre-tick 0.3. A LifeSpan of 0 set by
            // RemoveBuffById expires on any nonnegative deltaTime.
            if (item.LifeSpan - deltaTime <= 0)
            {
                BuffPool.Remove(item);
                BuffStatus stat = new BuffStatus(item.BuffID, item.Type, item.LifeSpan,
                    item.ActCount, item.Caster, item.LibID, item.MaxLv, item.CurrLv);

                RemoveBuffNtf(stat);
            }
            else
            {
                item.LifeSpan -= deltaTime;
                item.TimeToActive += deltaTime;

                // Example: padding 1.0 and ticks of 0.4 give TimeToActive 0.4, 0.8, 1.2, and
                // ApplyBuff then resets it to 0. The 0.2 overshoot is dropped, and there is at
                // most one activation per Tick.
                if (item.ActionPadding > 0)
                {
                    if (item.TimeToActive >= item.ActionPadding && item.ActTiming == Act_Timing_Enum.SelfAct)
                    {
                        ApplyBuff(item);
                    }
                }
            }
        }
    }

    /// <summary>
    /// Also reaches buffs still queued, through FindBuffItem; setting 0 or less stops periodic
    /// activation.
    /// </summary>
    public void SetBuffActionPadding(ushort buffID, float actionPadding)
    {
        BuffPoolItem item = FindBuffItem(buffID);

        if (item == null)
        {
            return;
        }

        item.ActionPadding = actionPadding;
    }

    /// <summary>
    /// If the ID is both pooled and queued, the queued item wins because the second search
    /// overwrites the first result.
    /// </summary>
    private BuffPoolItem FindBuffItem(ushort buffID)
    {
        BuffPoolItem item = BuffPool.Find(s =>
        {
            return s.BuffID == buffID;
        }
        );

        LinkedListNode<BuffPoolItem> first = buffWaitAdd.First;

        while (first != null)
        {
            if (first.Value.BuffID == buffID)
            {
                item = first.Value;
                break;
            }
            first = first.Next;
        }
        return item;
    }

    /// <summary>
    /// Returns 0 both for an unknown ID and for a buff whose padding is 0.
    /// </summary>
    public float GetBuffActionPadding(ushort buffID)
    {
        BuffPoolItem item = FindBuffItem(buffID);

        if (item == null)
        {
            return 0;
        }

        return item.ActionPadding;
    }

    #endregion

    #region 通知消息

    /// <summary>
    /// Runs the buff script's Remove with a context whose damageContext is null, and returns true
    /// in every case that reaches the end.
    /// </summary>
    public bool RemoveBuffNtf(BuffStatus buffStatus)
    {
        BuffContext context = new BuffContext();
        context.buffStatus = buffStatus;
        context.self = TriggerUnit;
        BuffScript script = BuffLib.GetScriptInstanceByID(buffStatus.LibID);
        script.pack = TriggerUnit.GetSkillTaskPack();
        script.Remove(context);

        return true;
    }
    #endregion

    // 增加buff释放计数

    public bool AddBuffCastCount(ushort buffid)
    {
        if ( ! buffCounter.ContainsKey( buffid ) )
        {
            buffCounter.Add(buffid, 1);
        }
        else
        {
            buffCounter[buffid]++;
        }

        return true;
    }

    /// <summary>
    /// Returns 0 for a buff that has never been counted.
    /// </summary>
    public ushort GetBuffCastCount(ushort buffid)
    {
        if ( buffCounter.ContainsKey( buffid ) )
        {
            return buffCounter[buffid];
        }
        return 0;
    }
}

// 伤害示例
public class AcidTrapBuff : BuffScript
{
    /// <summary>
    /// Both the damage source and the target are context.self, the unit holding the buff.
    /// </summary>
    public override void Act(BuffContext context)
    {
        // 施加方
        CanPlacedUnit caster = context.self;
        BuffStatus bufStatus = context.buffStatus;

        inch.dramevo.BuffInfoC info = DataReaderClassEx<BuffInfoC, BuffInfoC_Reader>.getInstance().getInfo(bufStatus.ID);

        // The context comes from the shared DamageContextPool and is handed to the DoDamage task.
        DamageContext dmgct = DamageFactory.DamageContextPool.GetObject();

        dmgct.srcUnit = caster;
        dmgct.target = caster;
        dmgct.srcBuffID = bufStatus.ID;
        dmgct.directDmg = true;

        // Base magic damage is computed from the buff row and the buff's current level in the
        // snapshot.
        float dmg = LittleWhiteLib.CalcDmg(info, bufStatus.CurrLv);
        dmgct.baseMagicDmg = dmg;

        // Queued on pack, which the controller sets right before calling Act.
        pack.PushTask(new DoDamage(0 , dmgct));
    }

    /// <summary>
    /// Nothing to undo, since each activation only queues one damage task.
    /// </summary>
    public override void Remove(BuffContext context)
    {

    }
}


// 全抗性buff 效果
public class AllResistEfxBuff : BuffScript
{

    /// <summary>
    /// Every activation spawns a fresh effect; startHandler's duration list destroys an older
    /// effect with the same object name on this unit.
    /// </summary>
    public override void Act(BuffContext context)
    {
        CanPlacedUnit caster = context.self;
        BuffStatus buffStatus = context.buffStatus;


        playEffect(caster, buffStatus);
    }

    private void playEffect( CanPlacedUnit unit , BuffStatus buffStatus)
    {
        // Registers the spawner under the buff ID so that Remove can find and destroy it.
        Harmonic.Spawner spawner = new Harmonic.Spawner( "Efx/Skill/Roy_07" );

        unit.AddBuffEfx( buffStatus.ID , spawner );

        Harmonic.PerformHandler handler = new Harmonic.PerformHandler( spawner , unit.getPerformer().getGameObject() );
        // Shown above the model, at its ModelIdelHeight plus 1.8 on the y axis.
        handler.Show( 0.0f , unit.getPerformer().getGameObject() , new UnityEngine.Vector3( 0, unit.ModelIdelHeight + 1.8f  , 0 ) );

        handler.Follow( 0.0f , 3600 , unit.getPerformer().getGameObject() );

        TelvaTorLib.startHandler( unit , spawner , handler , true );
    }

    /// <summary>
    /// Destroys the spawner registered under this buff's ID.
    /// </summary>
    public override void Remove(BuffContext context)
    {
        context.self.RemoveBuffEfx(context.buffStatus.ID);
    }
}


/// <summary>
/// damageContext is set only by ActOnTiming; it is null for activations from ApplyBuff and for
/// removals.
/// </summary>
public class BuffContext
{
    public BuffStatus buffStatus;
    public CanPlacedUnit self;
    public DamageContext damageContext;
}
