/*
 * Holds the per-unit AI state and links one unit to two controllers: an ActionControl that runs
 * the single current action, and a BehaviourControl that schedules behaviours and passes messages
 * to them. Actions and behaviours are shared objects. Everything that differs per unit therefore
 * lives here and is reached through the owner's AI control: target, heal target, path, attack and
 * freeze timers, the chosen skill and extra registered data. Each frame, Update steps the action
 * first and then the behaviours. The behaviour controller's constructor reads the Default entry
 * from the static behaviour table, and only behaviour constructors fill that table, so that entry
 * must exist before any AIControl is built.
 */
using System.Collections.Generic;
using inch.dramevo;
using UnityEngine;


namespace AI
{
    /// <summary>
    /// Payload handed to behaviour event handlers. Any field may be unset, and several callers pass
    /// no context at all.
    /// </summary>
    public class AIContext
    {
        public SideTypeEnum winSide;
        public CanPlacedUnit currentUnit;
        public SkillInfoC currentSkill;
        public Pos2D currentPos;
    }
    public class AIControl
    {
        ActionControl m_actionControl;
        BehaviourControl m_behaviourControl;
        CanPlacedUnit m_owner;
        CanPlacedUnit m_target;
        Cell m_targetCell;
        CanPlacedUnit m_healTarget;
        LinkedList<Cell> m_paths;
        /// <summary>
        /// Time left over from the last move step, carried into the next frame so that partial
        /// steps add up.
        /// </summary>
        int m_moveMakeUp = 0;
        /// <summary>
        /// How long an attack or skill keeps the unit busy; attack actions end once the attack
        /// timer reaches this value.
        /// </summary>
        int m_skillRigid = 0;
        SkillInfoC m_skillInfo;
        /// <summary>
        /// Attack timer: 0 means the hit has not been fired yet; otherwise it counts up from -1 by
        /// elapsed time.
        /// </summary>
        int m_attackTime;
        int m_frozeTime;
        bool m_active = true;
        /// <summary>
        /// Extra per-unit values indexed by RegisterDataType. The enum values used must stay within
        /// 0..4, or the array index throws. Hero skill casting reads its cast position from here.
        /// </summary>
        object[] m_customDatas = new object[5];
        public AIControl(CanPlacedUnit owner)
        {
            m_owner = owner;
            m_actionControl = new ActionControl(owner);
            m_behaviourControl = new BehaviourControl(owner);
        }
        public void AiInit()
        {
            getBehaviourControl().onMessage(EventType.Init, null);
        }

        public void registerData(RegisterDataType key, object data)
        {
                m_customDatas[(int)key] = data;
        }

        public object getRegisterData(RegisterDataType key)
        {
                return m_customDatas[(int)key];
        }

        public ActionControl getActionControl()
        {
            return m_actionControl;
        }

        public BehaviourControl getBehaviourControl()
        {
            return m_behaviourControl;
        }

        public CanPlacedUnit getTarget()
        {
            return m_target;
        }
        public void setTarget(CanPlacedUnit unit)
        {
            m_target = unit;
        }

        public Cell getTargetCell()
        {
            return m_targetCell;
        }
        public void setTargetCell(Cell cell)
        {
            m_targetCell = cell;
        }

        public CanPlacedUnit getHealTarget()
        {
            return m_healTarget;
        }
        public void setHealTarget(CanPlacedUnit unit)
        {
            m_healTarget = unit;
        }

        public LinkedList<Cell> getPaths()
        {
            return m_paths;
        }
        public void setPaths(LinkedList<Cell> paths)
        {
            m_paths = paths;
        }

        public int getMoveMakeUp()
        {
            return m_moveMakeUp;
        }
        public void setMoveMakeUp(int moveMakeUp)
        {
            m_moveMakeUp = moveMakeUp;
        }
        public void setSkillRigid(int skillRigid)
        {
            m_skillRigid = skillRigid;
        }
        public int getSkillRigid()
        {
            return m_skillRigid;
        }
        public SkillInfoC getSkill()
        {
            return m_skillInfo;
        }
        public void setSkill(SkillInfoC skillInfo)
        {
            m_skillInfo = skillInfo;
        }

        public int getAttackTime()
        {
            return m_attackTime;
        }
        public void setAttackTime(int attackTime)
        {
            m_attackTime = attackTime;
        }
        public int getFrozeTime()
        {
            return m_frozeTime;
        }

        public void setFrozeTime(int frozeTime)
        {
            m_frozeTime = frozeTime;
        }

        public void setActive(bool active)
        {
            m_active = active;
        }

        public bool getActive()
        {
            return m_active;
        }
        /// <summary>
        /// The action runs before the behaviours, so a behaviour dispatched this frame already sees
        /// any switch the current action made, such as falling back to idle.
        /// </summary>
        public void Update(int DeltaTime)
        {
            m_actionControl.process(DeltaTime);
            m_behaviourControl.process(DeltaTime);
        }

        /// <summary>
        /// The created objects are only locals, so any lasting effect of init comes from their
        /// constructors; a Behaviour constructor, for one, stores itself in the static table under
        /// its type.
        /// </summary>
        public static void init()
        {
            Default def = new Default();
            Hunt hunt = new Hunt();
            Hunt_Cleric hunt_cleric = new Hunt_Cleric();
            SelectTarget select = new SelectTarget();
            SelectTarget_Still select_still = new SelectTarget_Still();
            SelectTarget_Cleric select_cleric = new SelectTarget_Cleric();
            Attack attack = new Attack();
            Attack_Still attack_still = new Attack_Still();
            Attack_Cleric attack_cleric = new Attack_Cleric();
            HeroCastSkill heroattack = new HeroCastSkill();
            HeroSelectSkillAI heroselect = new HeroSelectSkillAI();
            GoHome gohome = new GoHome();
            Wander wander = new Wander();
        }
    }
}
