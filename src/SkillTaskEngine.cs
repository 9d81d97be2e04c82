/*
 * Runs delayed skill actions. The engine keeps a list of packs, and each pack holds timed tasks.
 * PushTask runs a zero-delay task at once and queues the others. Each engine Run ticks every
 * unfinished pack, lowering each queued task's wait by deltaTime and executing the task once the
 * wait drops below zero; packs already done are removed. MarkInterrupt defers a stop to the next
 * Run, while ClearTasks stops at once; either way only stoppable packs end, and a pack can turn
 * unstoppable after an optional delay.
 */
using System.Collections.Generic;
using UnityEngine;
using inch.dramevo;

public class SkillTaskEngine
{
    /// <summary>
    /// Packs in creation order; a pack marked done stays here until a later Run unlinks it.
    /// </summary>
    private LinkedList<SkillTaskPack> sPackList;
    /// <summary>
    /// Starts at 0 and increases by one per pack; in the default unchecked context it wraps to 0
    /// after 4294967295, so ids are unique only within that range.
    /// </summary>
    private uint packTaskCounter;
	/// <summary>
	/// Set by MarkInterrupt, and read and cleared by the next Run.
	/// </summary>
	private bool mInt3;

    public SkillTaskEngine()
    {
        sPackList = new LinkedList<SkillTaskPack>();
    }

    /// <summary>
    /// Ids follow creation order: the first pack gets 0, the next 1. The pack is registered before
    /// it is returned. Because Tick returns early on an empty task list, a pack whose tasks all ran
    /// at push time never marks itself done; it leaves the list only after SetAsDone.
    /// </summary>
    public SkillTaskPack CreateTaskPack()
    {
        SkillTaskPack pack = new SkillTaskPack();
        pack.packID = packTaskCounter++;
        sPackList.AddLast(pack);
        return pack;
    }

    /// <summary>
    /// Only flags the interrupt; the packs are ended at the start of the next Run, which then ticks
    /// nothing.
    /// </summary>
    public void MarkInterrupt()
    {
        mInt3 = true;
    }

    /// <summary>
    /// Ends stoppable packs immediately rather than on the next Run; mInt3 is left as it is, and
    /// the ended packs are unlinked by the next Run that does not interrupt.
    /// </summary>
    public void ClearTasks()
    {
        Interrupt();
    }

    /// <summary>
    /// Unstoppable packs are left untouched and keep their tasks. Stoppable ones go through
    /// SetAsDone, which calls each queued task's Clear; HandlerStart uses this to destroy its
    /// PerformHandler.
    /// </summary>
    private void Interrupt()
    {
        for (var node = sPackList.First; node != null; node = node.Next)
        {
            var pack = node.Value;
            if (pack.IsStoppable)
            {
                pack.SetAsDone();
            }
        }
    }

    /// <summary>
    /// An interrupted frame ends stoppable packs but ticks and removes nothing, even for
    /// unstoppable packs. Otherwise each pack is visited once: a done pack is unlinked, and a live
    /// one is ticked. A pack that finishes during its Tick stays until the next Run.
    /// </summary>
    public void Run(float deltaTime)
    {
        if (mInt3)
        {
            Interrupt();
            mInt3 = false;
            return;
        }

        var node = sPackList.First;
        while (node != null)
        {
            var pack = node.Value;
            
            if (pack.IsDone)
            {
                // Next is read before Remove, because LinkedList.Remove detaches the node and
                // clears its links.
                var nextNode = node.Next;
                sPackList.Remove(node);
                node = nextNode;
            }
            else
            {
                pack.Tick(deltaTime);
                node = node.Next;
            }
        }
    }
}

/// <summary>
/// Holds one cast's queued tasks together with its done and stoppable state; zero-delay tasks never
/// enter the list.
/// </summary>
public class SkillTaskPack
{
    LinkedList<SkillTask> sTaskList;
    public uint packID;
    private bool isDone;
    private bool isStoppable = true;
    private bool TryMarkAsUnstoppable;
    /// <summary>
    /// Remaining seconds before the pack turns unstoppable. It is counted down only on ticks that
    /// find queued tasks.
    /// </summary>
    private float markDelay;

	public SkillTaskPack ()
	{
        sTaskList = new LinkedList<SkillTask>();
	}
	
	/// <summary>
	/// Null tasks are ignored. A waitSeconds of exactly 0 executes at once and is not kept, so it
	/// is never cleared or interrupted. Any other value is queued, and a negative one runs on the
	/// first Tick, because the remaining wait is already below 0.
	/// </summary>
	public void PushTask(SkillTask task)
	{
        if (task == null) return;

        if (task.waitSeconds == 0)
        {
            task.Execute();
        }
        else
        {
            sTaskList.AddLast(task);
        }
    }

    public bool IsDone
    {
        get
        {
            return isDone;
        }
    }

    /// <summary>
    /// Calls Clear on every queued task before emptying the list, including tasks that already
    /// executed but have not yet been unlinked by Tick.
    /// </summary>
    public void SetAsDone()
    {
        isDone = true;
        foreach (var task in sTaskList)
        {
            task.Clear();
        }
        sTaskList.Clear();
    }

    public bool IsStoppable
    {
        get
        {
            return isStoppable;
        }
    }

    /// <summary>
    /// A delay equal to 0, as tested by GameHelper.IsFloatEqual, makes the pack unstoppable at
    /// once. Any other delay, including a negative one, is counted down in Tick. For example, a
    /// delay of 0.5 with 0.25-second ticks flips on the second tick (0.25, then 0). Nothing in this
    /// class makes the pack stoppable again.
    /// </summary>
    public void MarkAsUnstoppable(float delay)
    {
        TryMarkAsUnstoppable = true;
        if (GameHelper.IsFloatEqual(delay, 0))
        {
            isStoppable = false;
        }
        markDelay = delay;
    }

	/// <summary>
	/// A task executes once its wait falls below 0. A task with waitSeconds 0.5 ticked in
	/// 0.25-second steps goes to 0.25, then 0, then -0.25, so it runs on the third tick. An
	/// executed task stays in the list, marked done, until the next Tick unlinks it, so the pack
	/// becomes done one Tick after its last task runs.
	/// </summary>
	public void Tick (float deltaTime)
	{
		if (isDone || null == sTaskList || sTaskList.Count == 0) return;

        if (TryMarkAsUnstoppable && isStoppable)
        {
            markDelay -= deltaTime;
            if (markDelay <= 0)
            {
                isStoppable = false;
            }
        }

        var node = sTaskList.First;
        while (node != null)
        {
            // Next is saved before a possible Remove, which detaches this node.
            var next = node.Next;
            var task = node.Value;
            if (task == null || task.isDone)
            {
                sTaskList.Remove(node);
                node = next;
                continue;
            }
            task.waitSeconds -= deltaTime;
            if (task.waitSeconds < 0)
            {
                task.Execute();
                task.isDone = true;
            }
            node = node.Next;
        }
        if (sTaskList.Count == 0)
        {
            isDone = true;
        }
	}
}

/// <summary>
/// Base of every queued action. waitSeconds is the remaining delay, lowered in place by
/// SkillTaskPack.Tick, and Tick sets isDone after Execute. The bool that Execute returns is not
/// read by the pack.
/// </summary>
public abstract class SkillTask
{
    public bool isDone = false;
    public float waitSeconds = 0;
    public SkillTask(float WaitSeconds)
    {
        isDone = false;
        waitSeconds = WaitSeconds;
    }

    public abstract bool Execute();

    public virtual void Clear()
    {
    }
}

/// <summary>
/// 设置单位的forceTarget
/// </summary>
public class SetForceTarget : SkillTask
{
    CanPlacedUnit unit;
    CanPlacedUnit target;
    public SetForceTarget(float Delay, CanPlacedUnit unit, CanPlacedUnit target) : base(Delay)
    {
        this.unit = unit;
        this.target = target;
    }


    public override bool Execute()
    {
        if (unit == null || target == null)
        {
            return false;
        }
        AI.AIFunctions.setForceTarget(unit, target);
        return true;
    }
}

/// <summary>
/// 出现伤害
/// </summary>
public class DoDamage : SkillTask
{

    DamageContext damageContext;

    public DoDamage(float Delay, DamageContext context) : base(Delay)
    {
        damageContext = context;
    }

    public override bool Execute()
    {
        damageContext.srcUnit.OnDamageAction(damageContext);
        return true;
    }
}

/// <summary>
/// 出现固定治疗
/// </summary>
public class DoHeal : SkillTask
{
    private CanPlacedUnit mCaster;
    private CanPlacedUnit mTarget;
    private float mAmount;
    private ushort mSid;
    public DoHeal(float Delay, CanPlacedUnit Caster, CanPlacedUnit Target, ushort SkillId, float amount) : base(Delay)
    {
        mCaster = Caster;
        mTarget = Target;
        mAmount = amount;
        mSid = SkillId;
    }

    /// <summary>
    /// Liveness is checked when the task executes, not when it is queued, so a heal scheduled
    /// before the caster or target starts dying is dropped. The caster is only checked, not passed
    /// on to the heal.
    /// </summary>
    public override bool Execute()
    {
        if (mTarget == null || mCaster == null
            || mCaster.healthState == HealthStateEnum.HealthState_Deading || mTarget.healthState == HealthStateEnum.HealthState_Deading)
        {
            return false;
        }

        HealContext healContext = new HealContext();
        healContext.healVal = mAmount;
        mTarget.OnBeingHealed(healContext);
        return true;
    }
}

/// <summary>
/// 向目标添加BUFF
/// </summary>
public class AddBuff : SkillTask
{
    private CanPlacedUnit mCaster;
    private CanPlacedUnit mVictim;
    private BuffInfoC mBuffInfo;
    private byte mCurrLv;
    public AddBuff(float Delay, CanPlacedUnit Caster, CanPlacedUnit Victim, BuffInfoC BuffInfo, byte CurrLv) : base(Delay)
    {
        mCaster = Caster;
        mVictim = Victim;
        mBuffInfo = BuffInfo;
        mCurrLv = CurrLv;
    }
    /// <summary>
    /// Missing units give false; a null buff info adds nothing but still gives true.
    /// </summary>
    public override bool Execute()
    {
        if (mVictim == null || mCaster == null)
        {
            return false;
        }

        if (mBuffInfo != null)
        {
            mVictim.TryAddBuff(mCaster, mBuffInfo, mCurrLv);
        }

        return true;
    }
}

/// <summary>
/// 出现召唤生命
/// </summary>
public class SpawnUnit : SkillTask
{
    private Vector3 m_uPos;
    private ushort m_unitIndex;
    private byte m_unitLevel;
    private SideTypeEnum m_Type;
    private bool m_isSummonUnit;
    private CanPlacedUnit m_SummonMaster;

    public SpawnUnit(float delay, Vector3 m_uPos, ushort m_unitIndex, byte m_unitLevel, SideTypeEnum m_Type, bool m_isSummonUnit, CanPlacedUnit m_SummonMaster)
        : base(delay)
    {
        this.m_uPos = m_uPos;
        this.m_unitIndex = m_unitIndex;
        this.m_unitLevel = m_unitLevel;
        this.m_Type = m_Type;
        this.m_isSummonUnit = m_isSummonUnit;
        this.m_SummonMaster = m_SummonMaster;
    }

    /// <summary>
    /// Without GameAttack.gCtl nothing is spawned, yet true is returned; a spawned unit enters the
    /// world right away.
    /// </summary>
    public override bool Execute()
    {
        if (GameAttack.gCtl != null)
        {
            UnitManager _UnitManager = GameAttack.gCtl.GetUnitMgr();
            CanPlacedUnit _newUnit = _UnitManager.SpawnUnit(m_uPos, m_unitIndex, m_unitLevel, m_Type, m_isSummonUnit, m_SummonMaster);
            _newUnit.EnterWorld();
        }
        return true;

    }
}

public class PlayAnim : SkillTask
{
    private GameObject mUnit;
    private string mAnimName;
    private WrapMode mMode;
    public PlayAnim(float Delay, GameObject unit, string animName, WrapMode mode) : base(Delay)
    {
        mUnit = unit;
        mAnimName = animName;
        mMode = mode;
    }

    /// <summary>
    /// The wrap mode is set on the clip's state before Play, so it applies to this playback. A
    /// missing object, Animation component or clip returns false without playing.
    /// </summary>
    public override bool Execute()
    {
        if (mUnit != null && mUnit.animation != null && mUnit.animation[mAnimName] != null)
        {
            mUnit.animation[mAnimName].wrapMode = mMode;
            mUnit.animation.Play(mAnimName);
            return true;
        }
        else
        {
            return false;
        }
    }
}

/// <summary>
/// Wraps either a PerformHandler or a MaterialHandler, depending on the constructor used. Clear,
/// which runs when the pack is ended early, destroys only the PerformHandler.
/// </summary>
public class HandlerStart : SkillTask
{
    private Harmonic.PerformHandler mhandler;
    private Harmonic.MaterialHandler matHandler;
    public HandlerStart(float Delay, Harmonic.PerformHandler handler) : base(Delay)
    {
        mhandler = handler;
    }

    public HandlerStart(float Delay, Harmonic.MaterialHandler handler) : base(Delay)
    {
        matHandler = handler;
    }

    public void ClearPerformRes()
    {
        if (mhandler != null)
        {
            mhandler.DestroySelf();
        }
    }

    public override bool Execute()
    {
        if (mhandler != null)
        {
            mhandler.Start();
        }

        if (matHandler != null)
        {
            matHandler.Start();
        }

        return true;
    }

    public override void Clear()
    {
        if (mhandler != null)
        {
            mhandler.DestroySelf();
        }
    }
}

/// <summary>
///  镜头抖动
/// </summary>
public class DoShakeCamera : SkillTask
{
    float m_delay;
    float m_duration;
    float m_frequence;

    string m_shakePrefabName;

    bool m_flagLocal;

    /// <summary>
    /// The same Delay value serves as the task's wait in the base and is also handed to ShakeMe
    /// when the task fires.
    /// </summary>
    public DoShakeCamera(string shakePrefabName, float duration, float Delay, bool local)
        : base(Delay)
    {
        m_delay = Delay;
        m_duration = duration;

        m_shakePrefabName = shakePrefabName;

        m_flagLocal = local;
    }

    /// <summary>
    /// Returns true even when there is no game controller or camera component, so nothing shakes
    /// and nothing reports it.
    /// </summary>
    public override bool Execute()
    {
        if (GameAttack.gCtl == null)
        {
            return true;
        }

        CameraMove _camObj = null;
        if ((_camObj = GameAttack.gCtl.CameraMoveComponent) == null)
        {
            return true;
        }

        _camObj.ShakeMe(m_delay, m_shakePrefabName, m_duration, m_flagLocal);

        return true;
    }
}

/// <summary>
/// 播放声音
/// </summary>
public class PlaySound : SkillTask
{
    float v;
    bool l;
    string aname;
    CanPlacedUnit maker;
    public PlaySound(CanPlacedUnit noiseMaker, string audioname, float delay, float volume, bool loop = false)
        : base(delay)
    {
        v = volume;
        l = loop;

        maker = noiseMaker;
        aname = audioname;
    }

    public override bool Execute()
    {
        maker.MakeNoise(aname, v, l);
        return true;
    }
}

/// <summary>
/// Make Skill Noise
/// </summary>
public class PlaySkillSound : SkillTask
{
    float v;

    string aname;
    CanPlacedUnit maker;

    public PlaySkillSound(CanPlacedUnit noiseMaker, string audioname, float delay = 0f, float volume = 1f)
        : base(delay)
    {
        v = volume;

        maker = noiseMaker;
        aname = audioname;
    }

    public override bool Execute()
    {
        maker.PlaySkillSound(aname, v);
        return true;
    }
}

public class PlaySoundWithFade : SkillTask
{
    float v;
    bool l;

    float fi;
    float fo;

    string aname;

    CanPlacedUnit maker;

    public PlaySoundWithFade(CanPlacedUnit noiseMaker, string audioname, float delay, float volume, float fadeIn, float fadeOut, bool loop = false)
        : base(delay)
    {
        v = volume;
        l = loop;

        fi = fadeIn;
        fo = fadeOut;

        maker = noiseMaker;
        aname = audioname;
    }

    public override bool Execute()
    {
        // The fade-in and fade-out values are passed before volume and loop, matching this
        // MakeNoise overload's parameter order.
        maker.MakeNoise(aname, fi, fo, v, l);
        return true;
    }
}

public class UnitSuicide : SkillTask
{
    CanPlacedUnit mUnit;
    public UnitSuicide(float delay, CanPlacedUnit unit) : base(delay)
    {
        mUnit = unit;
    }

    public override bool Execute()
    {
        mUnit.Suicide();
        return true;
    }
}

/// <summary>
///  停止震动
/// </summary>
public class StopShakeCamera : SkillTask
{

    public StopShakeCamera(float Delay)
        : base(Delay)
    {
    }

    public override bool Execute()
    {
        if (GameAttack.gCtl == null)
        {
            return true;
        }

        CameraMove _camObj = null;
        if ( (_camObj = GameAttack.gCtl.CameraMoveComponent) == null)
        {
            return true;
        }
        _camObj.StopShake();
        return true;
    }
}
