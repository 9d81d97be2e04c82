/*
 * Drives a unit's legacy Animation component as a small state machine over idle, run, attack,
 * death, won, lose, birth and skill clips. Awake replaces any Animation component on the object
 * with a new one that holds every clip from AnimData, keyed by clip name, and then starts idle
 * clip 0. Most Play methods pick a clip and record the state in CurrAnim and the clip name in
 * CurrAnimName. When the state changes they start the clip with a 0.3 s crossfade, and when the
 * state stays the same they restart it with a hard Play. The owner must call UpdateAnim regularly;
 * once the tracked clip passes 99% it starts the follow-up clip. Init must run after Awake and
 * before the run-speed methods, because they read the unit's attributes.
 */
using UnityEngine;
using System;

public class AnimController : MonoBehaviour {
	private ushort _randomSeed = 0;
	/// <summary>
	/// Setting the seed replaces the static generator r, so it reseeds the random choices of every
	/// AnimController, not just this one.
	/// </summary>
	public ushort RandomSeed{
		set{
			_randomSeed = value;
			r = new System.Random((int)_randomSeed);
		}
	}
	/// <summary>
	/// 根基之心Prefab中的模型上面挂载了动画控制器
	/// 保存这些动画片段 
	/// </summary>
	public AnimDataType AnimData;

	//枚举当前状态
	AnimationType_Enum CurrAnim = AnimationType_Enum.AniType_None;
	//使用Unity自带Animation管理当前动画
	Animation UnitAnimCtlr = null;
	
	//当前播放的动画片段名
	string CurrAnimName = null;

	//当前播放的是第几个attack动画.
	int AttackAnimIndex = 0;

	/// <summary>
	/// Shared by all instances and seeded with 0 by default, so the sequence of random clip choices
	/// repeats from run to run until RandomSeed is set.
	/// </summary>
	static System.Random r = new System.Random(0);
	//待机状态动画和循环动画为两种动画片段 用随机数确定播放哪个
	static float[] IdleKeyPoint = new float[]{0.0f,0.25f,0.5f,0.75f};

	/// <summary>
	/// 动画控制器被绑定到Monobehavior,没有实例化时调用Awake()方法
	/// </summary>
	void Awake(){
		if(base.gameObject == null){
			return;
		}
		// The object's existing Animation component is destroyed and a fresh one is added, so the
		// controller holds only the clips listed in AnimData, each registered under its own clip
		// name.
		UnitAnimCtlr = base.gameObject.animation;
		if(UnitAnimCtlr != null){
			Destroy(UnitAnimCtlr);
		}
		//实例化后,添加动画管理器组件
		UnitAnimCtlr = base.gameObject.AddComponent<Animation>();
		//自动播放为false
		UnitAnimCtlr.playAutomatically = false;
		//待机动画
		foreach(AnimationClip ClipItem in AnimData.Idle){
			//map动画片段类型和动画名称
			UnitAnimCtlr.AddClip(ClipItem,ClipItem.name);
		}

		//run动画
		foreach(AnimationClip ClipItem in AnimData.Run){
			// Only run clips are set to loop; the other clips keep their own wrap mode.
			UnitAnimCtlr.AddClip(ClipItem,ClipItem.name);
			//run动画循环
			UnitAnimCtlr[ClipItem.name].wrapMode = WrapMode.Loop;
		}	

		//atk动画
		foreach(AnimationClip ClipItem in AnimData.Atk){
			UnitAnimCtlr.AddClip(ClipItem,ClipItem.name);
		}	

		//death动画
		foreach(AnimationClip ClipItem in AnimData.Death){
			UnitAnimCtlr.AddClip(ClipItem,ClipItem.name);
		}	

		//won动画
		foreach(AnimationClip ClipItem in AnimData.Won){
			UnitAnimCtlr.AddClip(ClipItem,ClipItem.name);
		}	

		//lose动画
		foreach(AnimationClip ClipItem in AnimData.Lose){
			UnitAnimCtlr.AddClip(ClipItem,ClipItem.name);
		}

		//birth动画
		foreach(AnimationClip ClipItem in AnimData.Birth){
			UnitAnimCtlr.AddClip(ClipItem,ClipItem.name);
		}	

		//skill动画
		foreach(AnimationClip ClipItem in AnimData.Skill){
			UnitAnimCtlr.AddClip(ClipItem,ClipItem.name);
		}		

		// Every AnimData array must be non-null by this point. With no idle clips the unit starts
		// with no animation and CurrAnim stays None.
		if(AnimData.Idle.Length > 0){
			//播放idle动画
			PlayFixedIdle(0);
		}
	}


	/// <summary>
	/// Stores the unit and scales the run clip's speed from it; this needs the Animation component
	/// that Awake creates.
	/// </summary>
	public void Init(CanPlacedUnit unit)
	{
		_Unit = unit;
		InitRunningSpd();
	}

	/// <summary>
	/// 是否播放a动画
	/// </summary>
	/// <returns><c>true</c> if this instance is hit the specified p; otherwise, <c>false</c>.</returns>
	/// <param name="p">P.</param>
	bool IsHit(int p){
		// p is a percentage. r.Next(0,101) draws 0..100 and the call hits when the draw is at most
		// p, so p = 50 hits on 51 of the 101 values. Any p of 99 or more always hits through the
		// second test.
		if(r != null){
			int _p = LEMath.Clamp(p,0,100);
			int _r = r.Next(0,101);
			if(_r <= _p || _p + 1 >= 100){
				return true;
			}else{
				return false;
			}
		}else{
			return true;
		}
	}
	
 	/// <summary>
	/// 从一个动画片段过度到另一个动画片段.
	/// </summary>
	/// <param name="NewAnimation">New animation.</param>
	void CrossFade(string NewAnimation)
	{
		//上次播放的动作为null而且当前动画未播放 才会直接播放
		if(CurrAnim == AnimationType_Enum.AniType_None && CurrAnimName == null)
		{
			// On the very first play there is nothing to fade from, so the clip starts with a hard
			// Play.
			Play(NewAnimation);
			return;
		}
		
		//前后动画类型不同切换
		if(NewAnimation != CurrAnimName)
		{
			CurrAnimName = NewAnimation;	
		}
		
		// Blends from whatever is playing into the new clip over 0.3 seconds.
		UnitAnimCtlr.CrossFade(NewAnimation,0.3f);
	}
	
	/// <summary>
	/// 播放新动画
	/// </summary>
	/// <param name="NewAnimation">New animation.</param>
	void Play(string NewAnimation)
	{
		//新动画和旧动画动画片段不同 播放新动画
		if(NewAnimation != CurrAnimName)
		{
			CurrAnimName = NewAnimation;	
		}
		// Stops every playing state so the new clip starts alone, with no blending.
		UnitAnimCtlr.Stop();
		UnitAnimCtlr.Play(NewAnimation);
	}

	/// <summary>
	///播放随机的idle状态动画
	/// </summary>
	void PlayRandomIdle()
	{
		//idle动画不为空
		if(AnimData.Idle.Length > 0){
			//idle动画数量大于1
			if(AnimData.Idle.Length > 1){
				//获取index为0动画状态
				bool IsFirst = IsHit(AnimData.IdleAWeight);
				// Only the first two idle clips are ever chosen: clip 0 with the IdleAWeight
				// chance from IsHit, otherwise clip 1.
				int index = IsFirst?0:1;
				//时间播放进度
				AnimationState Idle = UnitAnimCtlr[AnimData.Idle[index].name];
					//动画状态不为空
					if(Idle != null)
					{
						//当前no动画转idle，播放随机播放idle动画
						if(CurrAnim != AnimationType_Enum.AniType_Idle)
						{
							if(index == 0){
								// When idle is entered from another state, clip 0 starts at a
								// random quarter of its length: 0, 0.25, 0.5 or 0.75.
								Idle.normalizedTime = IdleKeyPoint[r.Next(0,IdleKeyPoint.Length)];
							}
							//播放新动画
							Play(AnimData.Idle[index].name);
						}
						else
						{
							//idle转play or idle转win			
							
							if(index == 0 && CurrAnim == AnimationType_Enum.AniType_None){
								Idle.normalizedTime = IdleKeyPoint[r.Next(0,IdleKeyPoint.Length)];
							}else {
								// When the unit is already idle, the chosen clip restarts from the
								// beginning.
								Idle.normalizedTime = 0;
							}
							//播放新动画
							Play(AnimData.Idle[index].name);
						}
					}
			}
			//idle动画数量等于1
			else{
				//时间播放进度
				AnimationState Idle = UnitAnimCtlr[AnimData.Idle[0].name];
				//动画状态不为空
				if(Idle != null){
					//当前状态no动作状态转idle
					if(CurrAnim != AnimationType_Enum.AniType_Idle)
					{
						//播放随机动画
						Idle.normalizedTime = IdleKeyPoint[r.Next(0,IdleKeyPoint.Length)];
						//选择动画渐入渐出方式播放动画
						CrossFade(AnimData.Idle[0].name);		
					}
					else
					{
						//no动作状态转idle
						if(CurrAnim == AnimationType_Enum.AniType_None){
							Idle.normalizedTime = IdleKeyPoint[r.Next(0,IdleKeyPoint.Length)];
						}							
						Idle.normalizedTime = 0;
						//播放新动画
						CrossFade(AnimData.Idle[0].name);		
					}
				}		
			}
			// Set only when idle clips exist; with none, CurrAnim keeps its previous value.
			CurrAnim = AnimationType_Enum.AniType_Idle;
		}
	}
	
	/// <summary>
	/// 播放指定的待机状态动画
	/// </summary>
	public void PlayFixedIdle(int index)
	{
		// Returns early when the unit is already idle and idle clip 0 is playing; this check looks
		// at clip 0 whatever index is passed. index must lie within AnimData.Idle, because only a
		// non-empty array is checked.
		if(CurrAnim == AnimationType_Enum.AniType_Idle && IsAniPlaying(AnimationType_Enum.AniType_Idle,0)){
			return;
		}
		//idle动画不为空
		if(AnimData.Idle.Length > 0)
		{
			//时间播放进度
			AnimationState Idle = UnitAnimCtlr[AnimData.Idle[index].name];
			//动画状态不为空
			if(Idle != null)
			{
				//当前no待机状态转idle
				if(CurrAnim != AnimationType_Enum.AniType_Idle)
				{
					//待机状态第一个动画
					if(index == 0){
						//随机动画
						Idle.normalizedTime = IdleKeyPoint[r.Next(0,IdleKeyPoint.Length)];
					}
					//选择动画渐入渐出方式播放动画
					CrossFade(AnimData.Idle[index].name);	
				}
				else
				{
					//no动作状态转idle
					if(index == 0 && CurrAnim == AnimationType_Enum.AniType_None){
						Idle.normalizedTime = IdleKeyPoint[r.Next(0,IdleKeyPoint.Length)];
					}							
					// Already idle: the clip restarts from its start with a hard Play.
					Idle.normalizedTime = 0;
					//播放新动画
					Play(AnimData.Idle[index].name);		
				}
			}			
			CurrAnim = AnimationType_Enum.AniType_Idle;
		}
	}
	
	/// <summary>
	/// 播放出生动画,播放完后播放待机动画
	/// </summary>
	public void PlayIdleAfterBirth()
	{
		//怪物没有待机动画和出生动画退出
		if(AnimData.Idle.Length == 0 || AnimData.Birth.Length == 0){
			// Both a birth clip and an idle clip are needed, because the idle clip is queued to
			// follow the birth clip.
			return;
		}
		//立即渐入出生动画
		UnitAnimCtlr.CrossFadeQueued(AnimData.Birth[0].name,0.3f,QueueMode.PlayNow);
		//播放完出生动画播放待机动画
		UnitAnimCtlr.CrossFadeQueued(AnimData.Idle[0].name,0.3f,QueueMode.CompleteOthers);
		
		// The state is recorded as idle at once and CurrAnimName names the queued idle clip.
		// UpdateAnim therefore tracks the idle clip's progress, not the birth clip's.
		CurrAnim = AnimationType_Enum.AniType_Idle;
		CurrAnimName = AnimData.Idle[0].name;		
	}

	/// <summary>
	/// 播放run动画
	/// </summary>
	public void PlayRun()
	{
		// Returns early when the unit is already running and run clip 0 is playing.
		if(CurrAnim == AnimationType_Enum.AniType_Run && IsAniPlaying(AnimationType_Enum.AniType_Run,0)){
			return;
		}		
		//run动画不为空
		if(AnimData.Run.Length > 0){
			//最新动画状态和当前播放状态不是run
			if(CurrAnim != AnimationType_Enum.AniType_Run)
			{
				CrossFade(AnimData.Run[0].name);
			}
			else{
				// CurrAnim says Run but the clip has stopped, so it restarts with a hard Play.
				Play(AnimData.Run[0].name);
			}
			CurrAnim = AnimationType_Enum.AniType_Run;
		}
	}
	
	/// <summary>
	/// 当前播放的攻击动画序号.
	/// </summary>
	/// <returns>The attack index.</returns>
	public int PlayingAttackIndex(){
		//播放的是第几个attack动画.
		return AttackAnimIndex;
	}
	
	/// <summary>
	/// 播放攻击动画
	/// </summary>
	public int PlayAttack()
	{
		//攻击动画不为空
		if(AnimData.Atk.Length>0){
			//动画长度
			int l = AnimData.Atk.Length;
			//一个atk动画 随机播放攻击动画
			int _atk = (l == 1)?0:r.Next(0,l);
			//播放的是第几个attack动画.
			AttackAnimIndex = _atk;
			//当前动画不是Attack
			if (CurrAnim != AnimationType_Enum.AniType_Attack)
			{
				// _atk comes from r.Next(0,l), so it lies in 0..l-1; with three clips it is 0, 1
				// or 2. A single clip skips the random draw.
				CrossFade(AnimData.Atk[_atk].name);
			}
			else
			{
				Play(AnimData.Atk[_atk].name);			
			}
			CurrAnim = AnimationType_Enum.AniType_Attack;
			// Returns the chosen index. With no attack clips it also returns 0, so the return
			// value alone does not show whether anything played.
			return _atk;
		}
		//默认第一个攻击动画
		return 0;
	}

	/// <summary>
	/// 播放指定的攻击动画
	/// </summary>
	public int PlayAttack(int index)
	{
		//播放的是第几个attack动画.
		if(AnimData.Atk.Length>index){
			// index must not be negative, because only the upper bound is tested. An index past
			// the end returns 0 and plays nothing.
			AttackAnimIndex = index;
			if (CurrAnim != AnimationType_Enum.AniType_Attack)
			{
				CrossFade(AnimData.Atk[index].name);
			}
			else
			{
				Play(AnimData.Atk[index].name);
			}
			CurrAnim = AnimationType_Enum.AniType_Attack;
			return index;
		}
		return 0;
	}
	
	/// <summary>
	/// 播放死亡动画
	/// </summary>
	public void PlayDeath()
	{
		//动画不为空
		if(AnimData.Death.Length>0){
			//当前不是死亡动画
			if (CurrAnim != AnimationType_Enum.AniType_Dead)
			{
				// Death fades in from whatever was playing; calling again while dead restarts it
				// with a hard Play.
				CrossFade(AnimData.Death[0].name);
			}else{
				Play(AnimData.Death[0].name);
			}			
			CurrAnim = AnimationType_Enum.AniType_Dead;
		}
	}
	
	/// <summary>
	/// 播放win动画
	/// </summary>
	public void PlayWon()
	{
		// Returns early when the unit is already in the Won state and won clip 0 is still playing.
		if(CurrAnim == AnimationType_Enum.AniType_Won && IsAniPlaying(AnimationType_Enum.AniType_Won,0)){
			return;
		}		
		//动画不为空
		if(AnimData.Won.Length>0){
			//当前动画不是win
			if (CurrAnim != AnimationType_Enum.AniType_Won)
			{
				CrossFade(AnimData.Won[0].name);
			}
			else
			{
				Play(AnimData.Won[0].name);
			}
			CurrAnim = AnimationType_Enum.AniType_Won;
		}	
	}
	
	/// <summary>
	/// 播放lose动画
	/// </summary>
	public void PlayLose()
	{
		if(CurrAnim == AnimationType_Enum.AniType_Lose && IsAniPlaying(AnimationType_Enum.AniType_Lose,0)){
			return;
		}		
		//动画不为空
		if(AnimData.Lose.Length>0){
			//当前动画不是lose
			if (CurrAnim != AnimationType_Enum.AniType_Lose)
			{
				CrossFade(AnimData.Lose[0].name);
			}
			else if(UnitAnimCtlr.isPlaying==false)
			{
				// An ongoing Lose restarts only when the controller has nothing playing at all;
				// otherwise only the state is recorded.
				Play(AnimData.Lose[0].name);
			}
			CurrAnim = AnimationType_Enum.AniType_Lose;
		}	
	}
	
	/// <summary>
	/// 播放出生动画
	/// </summary>
	public void PlayBirth()
	{
		//动画不为空
		if(AnimData.Birth.Length>0){
			//即将播放动画不是Birth
			if (CurrAnim != AnimationType_Enum.AniType_Birth)
			{
				CrossFade(AnimData.Birth[0].name);
			}
			else
			{
				Play(AnimData.Birth[0].name);
			}
			CurrAnim = AnimationType_Enum.AniType_Birth;
		}	
	}

	/// <summary>
	/// 播放指定的技能动画
	/// </summary>
	/// <param name="index">Index.</param>
	/// <param name="Fade">是否渐入渐出.</param>
	public void PlaySkill(int index, bool Fade)
	{
		//动画不为空
		if(AnimData.Skill.Length > index){
			// With Fade set the skill blends in over 0.3 s; otherwise every state is stopped and
			// the skill starts hard. index must be non-negative.
			if(Fade){
				CrossFade(AnimData.Skill[index].name);
			}
			else{
				Play(AnimData.Skill[index].name);
			}
			CurrAnim = AnimationType_Enum.AniType_Skill;
		}	
	}

	/// <summary>
	/// Set by Init and null until then.
	/// </summary>
	CanPlacedUnit _Unit = null;
	// Run speed after InitRunningSpd, the base that UpdateRunningSpd scales.
	float _InitRunSpd = 1.0f;
	// 初始化跑步动画时的动画速度
	public void InitRunningSpd()
	{
		if(AnimData.Run.Length == 0)
		{
			return;
		}
		// 动画速度为 怪物当前 移动速度 / 导出动画时影响动画速度的基准速度
		ModelBaseInfo_Reader ModelReader = DataReaderClassEx<inch.dramevo.ModelBaseInfo, ModelBaseInfo_Reader>.getInstance();
		// Reads the model's ExpectedSpd from the shared ModelBaseInfo reader. _Unit must already
		// be set by Init.
		float BaseRunSpd = ModelReader.getInfo(_Unit.unitAttribute.ModelID).ExpectedSpd.GetValue();//动画速度
		float UnitRunSpd = _Unit.unitAttribute.MoveSpeed;//移动速度
		float RunSpd = 1.0f;
		// A base speed of about zero keeps the ratio at 1, which avoids a division by zero.
		if(BaseRunSpd > 0.0001f)
		{
			// For example, MoveSpeed 6 over ExpectedSpd 4 gives a speed factor of 1.5.
			RunSpd = UnitRunSpd / BaseRunSpd;
		}

		// 应用速度
		AnimationState Run = UnitAnimCtlr[AnimData.Run[0].name];
		if(Run != null && _Unit != null)
		{
		    // Multiplies the state's existing speed rather than setting it, so each call scales
		    // the speed again. The result is kept in _InitRunSpd for UpdateRunningSpd.
		    Run.speed *= RunSpd;
		    _InitRunSpd = Run.speed;
		}
	}

	// 更新跑步动画时的动画速度
	public void UpdateRunningSpd(float nowSpeed)
	{
		if(AnimData.Run.Length == 0)
		{
			return;
		}

		// 应用速度
		AnimationState Run = UnitAnimCtlr[AnimData.Run[0].name];
		if(Run != null && _Unit != null)
		{
			// Scales the speed set by InitRunningSpd. For example, speed 1.5 with nowSpeed 2 and
			// MoveSpeed 4 becomes 0.75. MoveSpeed must be nonzero.
			Run.speed = _InitRunSpd * nowSpeed / _Unit.unitAttribute.MoveSpeed;
		}
	}
	
	/// <summary>
	/// 外部调用刷新动画状态方法
	/// </summary>
	public void UpdateAnim(float deltaTime)
	{
		//当前动画片段不为null
		if(CurrAnimName != null){
			//动画归一化进度> 0.99时切换动画
			if(UnitAnimCtlr[CurrAnimName].normalizedTime > 0.99f){
				// Reached once the clip named by CurrAnimName is past 99% of its length. For
				// example, normalizedTime 0.995 on an attack clip sends the unit back to idle clip
				// 0. Run, Dead, Birth and None have no case here, so those states are left as they
				// are.
				switch(CurrAnim){
					case AnimationType_Enum.AniType_Idle:
						// At the end of each idle cycle, IsHit decides afresh which idle clip
						// plays next.
						PlayRandomIdle();
						break;
					case AnimationType_Enum.AniType_Won:
						// Won and Lose go back through their Play methods, which restart the clip
						// only when it is no longer playing.
						PlayWon();
						break;
					case AnimationType_Enum.AniType_Attack:
					case AnimationType_Enum.AniType_Skill:
						// Attack and skill clips return to idle clip 0.
						PlayFixedIdle(0);
						break;
					case AnimationType_Enum.AniType_Lose:
						PlayLose();
						break;
				}
			}
		}
	}

	/// <summary>
	/// Returns the clip's length in seconds. An index out of range, or a type with no case such as
	/// Won or None, returns 0.
	/// </summary>
	public float GetAnimationLength(AnimationType_Enum type, int index)
	{
		switch(type)
		{
		case AnimationType_Enum.AniType_Attack:
			if(AnimData.Atk.Length > index){
				return AnimData.Atk[index].length;
			}
			break;
		case AnimationType_Enum.AniType_Birth:
			if(AnimData.Birth.Length > index){
				return AnimData.Birth[index].length;
			}
			break;
		case AnimationType_Enum.AniType_Dead:
			if(AnimData.Death.Length > index){
				return AnimData.Death[index].length;
			}
			break;
		case AnimationType_Enum.AniType_Idle:
			if(AnimData.Idle.Length > index){
				return AnimData.Idle[index].length;
			}
			break;
		case AnimationType_Enum.AniType_Lose:
			if(AnimData.Lose.Length > index){
				return AnimData.Lose[index].length;
			}
			break;
		case AnimationType_Enum.AniType_Run:
			if(AnimData.Run.Length > index){
				return AnimData.Run[index].length;
			}
			break;
		case AnimationType_Enum.AniType_Skill:
			if(AnimData.Skill.Length > index){
				return AnimData.Skill[index].length;
			}
			break;
		}
		return 0.0f;
	}
	
	/// <summary>
	/// Returns the last state set by a Play method. PlayLose can record a state without starting a
	/// clip, so this may differ from what Unity is playing.
	/// </summary>
	public AnimationType_Enum GetPlayingAnimType()
	{
	    return CurrAnim;
	}
	
	/// <summary>
	/// Asks Unity whether the named clip is playing. An index out of range, or a type with no case
	/// such as None, returns false.
	/// </summary>
	public bool IsAniPlaying(AnimationType_Enum type, int index)
	{
		switch(type)
		{
		case AnimationType_Enum.AniType_Attack:
			if(AnimData.Atk.Length > index){
				return UnitAnimCtlr.IsPlaying(AnimData.Atk[index].name);
			}
			break;
		case AnimationType_Enum.AniType_Birth:
			if(AnimData.Birth.Length > index){
				return UnitAnimCtlr.IsPlaying(AnimData.Birth[index].name);
			}
			break;
		case AnimationType_Enum.AniType_Dead:
			if(AnimData.Death.Length > index){
				return UnitAnimCtlr.IsPlaying(AnimData.Death[index].name);
			}
			break;
		case AnimationType_Enum.AniType_Idle:
			if(AnimData.Idle.Length > index){
				return UnitAnimCtlr.IsPlaying(AnimData.Idle[index].name);
			}
			break;
		case AnimationType_Enum.AniType_Lose:
			if(AnimData.Lose.Length > index){
				return UnitAnimCtlr.IsPlaying(AnimData.Lose[index].name);
			}
			break;
		case AnimationType_Enum.AniType_Won:
			if(AnimData.Won.Length > index){
				return UnitAnimCtlr.IsPlaying(AnimData.Won[index].name);
			}
			break;
		case AnimationType_Enum.AniType_Run:
			if(AnimData.Run.Length > index){
				return UnitAnimCtlr.IsPlaying(AnimData.Run[index].name);
			}
			break;
		case AnimationType_Enum.AniType_Skill:
			if(AnimData.Skill.Length > index){
				return UnitAnimCtlr.IsPlaying(AnimData.Skill[index].name);
			}
			break;
		}
		return false;
	}
	
	
	/// <summary>
	/// Serializable, so the clip arrays can be filled in the inspector; Awake and the Play methods
	/// expect every array to be non-null.
	/// </summary>
	[System.Serializable]
	public class AnimDataType
	{
		public AnimationClip[] Idle;
		/// <summary>
		/// Percentage chance, through IsHit, that PlayRandomIdle picks idle clip 0 over clip 1.
		/// </summary>
		public int IdleAWeight;
		public AnimationClip[] Run;
		public AnimationClip[] Atk;
		public AnimationClip[] Death;
		public AnimationClip[] Won;
		public AnimationClip[] Lose;
		public AnimationClip[] Birth;
		public AnimationClip[] Skill;
	}
}
