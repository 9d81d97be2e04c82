using CustomRandom;

namespace AI
{
	/// <summary>
	/// The numeric values are fixed, so reordering or inserting members shifts every later value;
	/// BehaviourCount must stay last and equal to the number of real behaviours.
	/// </summary>
	public enum BehaviourType
	{
		Default = 0,

		//选择目标的行为
		SelectTarget = 1,
		SelectTarget_Still = 2,				//选择目标丨原地定点选择目标
		SelectTarget_Cleric = 3,			//选择目标丨牧师

		//追踪的行为
		Hunt = 4,							//追踪丨通用
		Hunt_Cleric = 5,					//追踪丨牧师

		//攻击的行为
		Attack = 6,							//攻击丨通用
		Attack_Still = 7,					//攻击丨原地定点
		Attack_Cleric = 8,					//攻击丨牧师

		HeroCastSkill = 9,					//英雄释放技能
		HeroSelectSkillAI = 10,				//英雄选择技能

		GoHome = 11,
		Wander = 12,						//游荡

		BehaviourCount = 13,
	}

	//行为的优先级
	public struct BehaviourPriority
	{
		public const int Default 			= 0;

		//选择目标的行为
		public const int SelectTarget 		= -100;			//选择目标丨通用
		public const int SelectTarget_Still = -100;			//选择目标丨原地目标
		public const int SelectTarget_Cleric= -100;			//选择目标丨牧师

		//追踪的行为
		public const int Hunt 				= -200;			//追踪丨通用
		public const int Hunt_Cleric 		= -200;			//追踪丨牧师

		//攻击的行为
		public const int Attack 			= -300;			//攻击丨通用
		public const int Attack_Still 		= -300;			//攻击丨原地选择
		public const int Attack_Cleric 		= -300;			//攻击丨牧师

		/// <summary>
		/// Sits one below Attack so skill selection sorts just past plain attacks; HeroCastSkill is
		/// one lower again, giving -301 and -302.
		/// </summary>
		public const int HeroSelectSkillAI = BehaviourPriority.Attack - 1;
		public const int HeroCastSkill = BehaviourPriority.Attack - 2;

		/// <summary>
		/// GoHome and Wander share -1, just under Default, and well above every targeting, hunting
		/// and attacking priority.
		/// </summary>
		public const int GoHome 			= -1;
		public const int Wander 			= -1;			//游荡
	}

	public enum EventType
	{
		//单位生成与初始化
		Init = 0,

		//空闲 - 逻辑运行时没有任何行为之后被唤醒
		Idle = 1,

		//行为进入与离开
		Behaviour_Enter = 2,
		Behaviour_Exit = 3,
		Behaviour_Process = 4,

		//位移相关
		MoveSuccess = 5,
		MoveFailed = 6,
		
		//攻击相关
		AttackSuccess = 7,
		AttackFailed = 8,

		//战斗结束
		BattleEnd = 9,

		//自己死亡
		SelfDead = 10,

		//其他单位死亡
		UnitDead = 11,

		//狩猎目标失败
		HuntFailed = 12,
		HuntSuccessed = 13,

		//进入某个地砖通知 - 威力系统
		UnitMove = 14,

		//放技能通知
		HeroCastSkill = 15,
		//进某个格子
		EnterGrid  = 16,

		//选择目标失败
		SelectTargetFailed = 17,

		/// <summary>
		/// EventCount must stay last and match the number of events before it, here 18.
		/// </summary>
		EventCount = 18,
	}

	//
	//注册数据类型
	//
	public enum RegisterDataType
	{
		SkillCastPos = 0,
		tempTarget = 1,
		initCell = 2,
		initDir = 3,
		forceTarget = 4,
		/// <summary>
		/// RegisterDataCount must stay last; entries run from 0 upward with no gaps.
		/// </summary>
		RegisterDataCount = 5,
	}
}
