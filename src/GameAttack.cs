/*
 * Runs one attack battle scene as a Unity component. Awake builds the managers, picks the map from
 * the static battleType, creates the BattleLogic and loads the map. Start then loads the defenders
 * and brings up the lineup, replay or tutorial UI, and BattleStart hands the attackers to the
 * logic and starts the countdown. Update turns frame time into fixed 16 ms ticks that drive the
 * logic, delayed tasks and units, and each placement or skill record sent to the server carries
 * that tick count. Taps, long presses and drags from unit buttons deploy units, the ally army or a
 * hero skill while mIsBattleStart is set and mIsBattleEnd is not; at the end, the End methods play
 * win or lose animations and music and schedule by name the result page for the battle type.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using Message;
using Harmonic;
using FenreBex;
using inch.dramevo;

public class GameAttack : MonoBehaviour
{
	/// <summary>
	/// OnLoadStart does nothing, and OnLoadEnd always reports success.
	/// </summary>
	public static void OnLoadStart(object o)
	{
	}
	public static bool OnLoadEnd(object o)
	{
		return true;
	}
	/// <summary>
	/// Forwards a message by method name to the live instance. RequireReceiver makes Unity log an
	/// error when no component on that GameObject has the method, and nothing is sent while gCtl is
	/// null.
	/// </summary>
	public static void OnMessage(string MsgCall, object paramter = null)
	{
		if (gCtl != null)
		{
			gCtl.SendMessage(MsgCall, paramter, SendMessageOptions.RequireReceiver);
		}
	}

	/// <summary>
	/// Compares the unit manager's attacker count with mAttackerNum, the sum of the template's unit
	/// counts set in BattleStart. The equality is true only on the exact count.
	/// </summary>
	private bool CheckAllAttackUnitsHaveBeenPut()
	{
		return mUnitMgr.AttackerCount == mAttackerNum;
	}

	/// <summary>
	/// Sums num over every entry of the last used combat template, heroes included; entries of 3, 5
	/// and 1 give 9.
	/// </summary>
	private int GetAtttakersNum()
	{
		int ret = 0;
		List<ArmyInfo> _kasListArmyStruct = GameManager.UserInfoMgr.LastUseCombatArmyTemplate;
		_kasListArmyStruct.ForEach(armyInfo => ret += armyInfo.num.GetValue());

		return ret;
	}

	#region send battle record ntf
	/// <summary>
	/// Spawn callback. An attack-side unit that is not a summon is sent to the server as a put-army
	/// record when records are on, and the all-units event fires once every attacker is down. In
	/// instance battles a spawned unit of either side gets the instance buff at its level.
	/// </summary>
	private void OnSpawnUnit(SpawnHelper.SpawnUnitParam param)
	{
		CanPlacedUnit unit = param.unit;
		if (unit.sideType == SideTypeEnum.SideType_Attack)
		{
			ushort unitIndex = unit.unitAttribute.UnitID;
			if (!unit.isSummonUnit && CheckNeedSendBattleRecord())
			{
				// Before BattleStart this return also skips the all-placed check and the instance
				// buff below for this unit.
				if (!mIsBattleStart) return;
				// The position is stored as integers in thousandths of a world unit, x from x and
				// y from z: a drop at (3.2567, 0, 7.5) becomes (3256, 7500). ReplayPutArmy divides
				// by 1000 to get the point back.
				Pos2D p = new Pos2D();
				p.m_x = (int)(param.pos.x * 1000);
				p.m_y = (int)(param.pos.z * 1000);
				// serialNo is post-incremented, so each record takes the next number;
				// OnBattleSerialNoAck can replace the counter. dataUpdateTimes stamps the fixed
				// tick the unit was placed on.
				Message_Battle.SendBattleRecordPutArmy(serialNo++, dataUpdateTimes, unitIndex, unit.unitAttribute.UnitLevel, p);
			}
			if (CheckAllAttackUnitsHaveBeenPut())
				JokerEventSender.SendPutAllUnits();
		}
		if (battleType == BattleType.Instance && mInstanceBuff != null)
		{
			unit.TryAddBuff(null, mInstanceBuff, mInstanceBuffLv);
		}
	}

	/// <summary>
	/// Payload for a hero skill record: the hero's unit index and the cast point, built with Pack.
	/// </summary>
	public struct UseSkillRecord
	{
		public ushort unitIndex;
		public Pos2D castPos;
		public static UseSkillRecord Pack(ushort unitIndex, Pos2D pos)
		{
			return new UseSkillRecord() { unitIndex = unitIndex, castPos = pos };
		}
	};
	/// <summary>
	/// Sends a use-skill record with the next serial number and the current tick, under the same
	/// gating as placements.
	/// </summary>
	private void OnCastHeroSkill(UseSkillRecord record)
	{
		if (CheckNeedSendBattleRecord())
		{
			Message_Battle.SendBattleRecordUseSkill(serialNo++, dataUpdateTimes, record.unitIndex, record.castPos);
		}
	}

	/// <summary>
	/// Records go out only for non-replay battles that are neither duel nor tutorial, and stop once
	/// mIsBattleEnd is set.
	/// </summary>
	private bool CheckNeedSendBattleRecord()
	{
		return battleType != BattleType.Duel && !isReplayMode && battleType != BattleType.Tutorial && !mIsBattleEnd;
	}

	private void OnBattleResultNtf(P_ZC_BattleResult_Ntf msg)
	{
		// The raw isWin value is cast straight to BattleResult, so the server's numbers must match
		// the enum values.
		Combat_Result = (BattleResult)msg.isWin.GetValue();
		// A duel has no result message of its own: its battle's result ends it.
		if (battleType == BattleType.Duel)
		{
			EndDuelBattle();
		}
	}
	#endregion

	/// <summary>
	/// Battle mode set before the scene loads. Awake, Start, the end paths and the UI setup all
	/// branch on it, and it stays set after this instance is destroyed.
	/// </summary>
	public static BattleType battleType = BattleType.None;
	/// <summary>
	/// When set, Start adds the DungeonBattleTutorial component; OnDestroy clears it.
	/// </summary>
	public static bool isDungeonTutorial = false;
	/// <summary>
	/// When set, Start plays the stored replay instead of showing the lineup UI, and no battle
	/// records are sent.
	/// </summary>
	public static bool isReplayMode = false;
	/// <summary>
	/// Makes CloseAccountScore go to the homeland instead of the world map after an instance;
	/// cleared there after use.
	/// </summary>
	public static bool IsAllianceSecretRuin = false;

	// 作战相关
	#region battle & combat
	public void BattleStart()
	{
		// Begins the fight: restarts the battle music, hands the attacker list to the logic,
		// resets the population limits and starts the countdown. The start flags are raised last,
		// so BeInBattle turns true only after this setup.
		GameManager.BGMPlayer.Stop();
		GameManager.BGMPlayer.SetAudioClip("Audio/BGM/background_battle_01", ResourceLoader.ResType.mp3Audio);
		GameManager.BGMPlayer.Play(0f, 1f, true);

		SetupBtnCustomEnd();

		isCountDownStart = false;
		Campaign_RewardInfo = new List<RewardContentInfo>();

		// Arena attackers come from ArenaAttakers, which LoadArenaArmy fills in Start; other modes
		// use the last used combat template.
		if (battleType == BattleType.Arena)
		{
			mLogicControl.SetAttackers(ArenaAttakers);
		}
		else
		{
			mLogicControl.SetAttackers(GameManager.UserInfoMgr.LastUseCombatArmyTemplate);
		}
		// CheckAllAttackUnitsHaveBeenPut compares against this on each attack spawn.
		mAttackerNum = GetAtttakersNum();
		mLogicControl.BattleStart();
		// UpdatePopulationLimits resets the per-unit margins as well as the caps, so it has to run
		// before any deployment.
		UpdatePopulationLimits();
		// Defaults to a loss. OnBattleResultNtf or the replay data overwrite it, so a battle that
		// ends with no result message is treated as lost.
		Combat_Result = BattleResult.BR_LOST;
		// Replays and tutorials get no countdown coroutine; the tutorial only hides the time
		// display.
		if (!isReplayMode)
		{
			if (battleType != BattleType.Tutorial)
			{
				UI_Attack_Manager.getInstance().SetButton_Next_Hide(UI_AttackerInfo);
				UI_Attack_Manager.getInstance().SetTime_BattleTimeDisplay(UI_AttackerInfo, true);

				// Converted from milliseconds to whole seconds for the countdown; started by name so
				// BattleEndOp's StopCoroutine("TickCountDown") stops it.
				StartCoroutine("TickCountDown", mLogicControl.BattleDuration / 1000L);
			}
			else
			{
				UI_Attack_Manager.getInstance().SetTime_BattleTimeDisplay(UI_AttackerInfo, false);
			}
		}

		// From here BeInBattle is true until an end path sets mIsBattleEnd.
		isPutArmy = true;
		mIsBattleStart = true;
		mIsBattleEnd = false;
		GameManager.UserInfoMgr.isRevengeBattle = false;
		JokerEventSender.SendBattleBegin();
	}

	/// <summary>
	/// Teardown at the end of a live battle. The end flags are set first, so record sending and
	/// deployment stop. Then every unit's AI is frozen, runtime effects are hidden, perform tasks
	/// and the countdown are stopped and hero events are reset.
	/// </summary>
	void BattleEndOp()
	{
		// 清除Hint条
		GameManager._GMgr.ClsHintMsgImmediate();
		// 背景音乐也淡出关闭
		GameManager.BGMPlayer.ForceFadeOut(2f);
		
		mIsBattleEnd = true;
		mIsBattleStart =false;
		
		StopAllUnit();
		EfxResPool.getInstance().HideRuntimeObjects();
		PerformHandler.StopAllTasks();
		StopCoroutine("TickCountDown");
		ActorHero.ResetEvent();
		UITouchTipsManager.getInstance().Clear_All_Tips();
	}

	#endregion

	public KillZoneManager GetKillzoneMgr() { return mKillZoneMgr; }
	public AIManager GetAIManager() { return mAiMgr; }
	public UnitManager GetUnitMgr() { return mUnitMgr; }
	public CameraMove CameraMoveComponent { get { return mCameraComponent; } }
	public bool FlagRapidSpawn { get { return mFlagRapidSpawn; } }
	#region field
	/// <summary>
	/// Seconds a single finger must be held before rapid spawning starts; it is also the held time
	/// at which the first rapid unit is placed.
	/// </summary>
	private const float RAPID_SPAWN_START = 0.3f;
	/// <summary>
	/// Seconds of held time between rapid-spawn placements. The end methods also reuse it as a
	/// music fade time and a sound delay.
	/// </summary>
	private const float RAPID_SPAWN_INTERVAL = 0.2f;
	/// <summary>
	/// Fixed tick length in milliseconds. Update passes one tick as 0.016 s to GameAtkTick and as
	/// 16 to the logic.
	/// </summary>
	private const int dataUpdateDelta = 16;
	private AttackSpawnHelper mSpawner;
	private BattleField mBattleField;
	private KillZoneManager mKillZoneMgr;
	private AIManager mAiMgr;
	private UnitManager mUnitMgr;
	private CameraMove mCameraComponent;
	// 快速出兵
	private bool mFlagRapidSpawn = false;
	/// <summary>
	/// Held-time mark for the next rapid-spawn placement; it starts at RAPID_SPAWN_START and grows
	/// by RAPID_SPAWN_INTERVAL.
	/// </summary>
	private float mNextRapidSpawnTime;
	/// <summary>
	/// Unit type selected for deployment, or null for none. TryCastHeroSkill clears it when it arms
	/// a targeted skill.
	/// </summary>
	private UnitBaseInfo mUnitBaseInfoCached;
	/// <summary>
	/// Set by the ally flag button. While it is true, touches place the ally army instead of the
	/// selected unit; SelectUnitFromGUI and SpawnAllyArmyRoutine clear it.
	/// </summary>
	private bool mReadyToSpawnAllyArmy = false;
	// 副本buff
	private BuffInfoC mInstanceBuff = null;
	private byte mInstanceBuffLv = 0;

	/// <summary>
	/// Replay component, added in Start only in replay mode.
	/// </summary>
	private BattleReplayer mTapeReader;
	#endregion

	/// <summary>
	/// Registers this instance as gCtl and creates the input, UI message, loading, kill zone, AI
	/// and unit managers on this GameObject. The spawner is built from the AI and unit managers and
	/// the battle field from the spawner, so that order must hold.
	/// </summary>
	private void Awake()
	{
		HomelandUIMnger.Reset(false);
		gCtl = this;
		GameManager.GameState = GameStateEnum.GameState_GameAttack;
		InputMgr = InputManager.Init(gameObject);
		guiMsgMgr = GUIMsgManager.Init(gameObject);
		LoadGameMgr = LoadGameManager.Init(gameObject);
		mKillZoneMgr = KillZoneManager.Init(gameObject);
		mAiMgr = AIManager.Init(gameObject);
		mUnitMgr = UnitManager.Init(gameObject);
		mSpawner = new AttackSpawnHelper(mAiMgr, mUnitMgr, gameObject);
		mBattleField = new BattleField(mSpawner);
		AI.AIFunctions.resetUnitMap();
		
		// Default map for modes not listed below.
		int mapID = 101;
		int instanceID = (int)GameWorldmap.NowInstanceID;
		// The logic is created before the mode branch because the instance branch passes it the
		// instance data.
		mLogicControl = new BattleLogic(battleType);
		mLogicControl.SetListener(gameObject);

		if (battleType == BattleType.Instance)
		{
			mapID = 104;
			InstanceBaseInfoC info = DataReaderClassEx<InstanceBaseInfoC, InstanceBaseInfoC_Reader>.getInstance().getInfo(instanceID);
			mapID = info.mapID.GetValue();

			ushort buffId = info.BuffID.GetValue();
			// A buff id of 0 means no instance buff; OnSpawnUnit applies mInstanceBuff only when
			// it is non-null.
			if (buffId != 0)
			{
				mInstanceBuff = DataReaderClassEx<BuffInfoC, BuffInfoC_Reader>.getInstance().getInfo(buffId);
				mInstanceBuffLv = info.BuffLv.GetValue();
			}
			else
			{
				mInstanceBuff = null;
				mInstanceBuffLv = 0;
			}
			mLogicControl.SetInstanceInfo(info);
		}
		else if (battleType == BattleType.Tutorial)
		{
			mapID = 103;
		}
		else if (battleType == BattleType.Duel)
		{
			mapID = 206;
		}
		else if (battleType == BattleType.PvP)
		{
			mapID = 208;
		}
		else if (battleType == BattleType.Arena)
		{
			mapID = 209;
		}
		// Runs after SetInstanceInfo, so for instances the duration is set up once that data is in
		// place.
		mLogicControl.SetupDuration();
		mBattleField.LoadScene(mapID);
		// Start and SetViewPos call into this component, so the main camera must carry a
		// CameraMove.
		mCameraComponent = Camera.main.GetComponent<CameraMove>();
		isPutArmy = false;
	}
	/// <summary>
	/// Clears the dungeon tutorial flag and releases this scene's UI; battleType and isReplayMode
	/// keep their values.
	/// </summary>
	private void OnDestroy()
	{
		isDungeonTutorial = false;
		UI_Manager.getInstance().ReleaseUI(UI_Type_Scene.GameAttack);
		HomelandUIMnger.PopAll();
	}
	/// <summary>
	/// FingerEvent is subscribed only while the component is enabled. In arena mode Start also
	/// removes it, so arena battles get no long-press deployment.
	/// </summary>
	private void OnEnable()
	{
		InputManager.OnTouchEvent += FingerEvent;
	}
	private void OnDisable()
	{
		InputManager.OnTouchEvent -= FingerEvent;
	}

	#region replay

	/// <summary>
	/// Replays a recorded placement. The stored coordinates are divided by 1000 to get back the x
	/// and z that OnSpawnUnit scaled, the unit is spawned on the attack side at the recorded level,
	/// and heroes are registered so later skill records can find them.
	/// </summary>
	private void ReplayPutArmy(BattleRecord.BODY.PutArmy putArmy)
	{
		inch.dramevo.Position p = putArmy.pos;
		Vector3 point = Vector3.zero;
		point.x = p.m_x / 1000.0f;
		point.z = p.m_y / 1000.0f;
		ushort index = putArmy.unitIndex.GetValue();
		byte lv = putArmy.unitLevel.GetValue();
		CanPlacedUnit unit = mUnitMgr.SpawnUnit(mAiMgr.GetGameGridN(), point, index, lv, SideTypeEnum.SideType_Attack);
		if (unit.IsHero)
		{
			AddHero2BattleField(unit as ActorHero);
		}
	}

	/// <summary>
	/// Replays a hero skill on the hero that ReplayPutArmy registered. The recorded position goes
	/// through CellHelp.Pos2DToVec3 rather than a division by 1000.
	/// </summary>
	private void ReplayUseSkill(BattleRecord.BODY.UseSkill useSkill)
	{
		ActorHero hero = GetHeroOnField(useSkill.unitIndex.GetValue());
		inch.dramevo.Position ps = useSkill.pos;
		Pos2D p = new Pos2D(ps.m_x, ps.m_y);
		hero.ApplyHeroSkill(CellHelp.Pos2DToVec3(p));
	}
	#endregion

	#region mono
	/// <summary>
	/// Offset passed as the first argument of BattleField.LoadArmy for defenders: 10 in arena, 0
	/// otherwise.
	/// </summary>
	[HideInInspector]
	private int loadArmyOffset = 0;
	private void SetUploadArmyOffset()
	{
		if(battleType == BattleType.Arena)
		{
			loadArmyOffset = 10;
		}
	}

	/// <summary>
	/// Second setup stage after Awake: resets the grid and camera, loads the defenders, then
	/// branches by mode. Tutorial and replay call BattleStart here; arena and normal attacks show
	/// their setup UI and do not.
	/// </summary>
	private void Start()
	{
		JokerEventSender.SendEnterGameAttack();
		isInPeace = false;
		mCameraComponent.SetBasePosition(Vector3.zero);
		
		CameraFade.StartAlphaFade(Color.black, true, 1, 0, null);
		ResetGrid();
		SetUploadArmyOffset();
		// SetUploadArmyOffset must run before this so arena defenders load with their offset.
		LoadDenderArmy();

		if (battleType == BattleType.Tutorial)
		{
			FstSceneGuide.SpawnFakeHeros(mUnitMgr);
			SetupAttackUI();
			UpdateArmyUnitUI();
			BattleStart();
		}
		else if(battleType == BattleType.Arena)
		{
			// Arena removes the touch handler that OnEnable added, and loads the player's arena
			// attackers into ArenaAttakers.
			InputManager.OnTouchEvent -= FingerEvent;
			LoadArenaArmy();
			var param = new UI_ArenaBattleUI_Data.UI_Param();
			param.gameAttacker = this;
			param.opponentName = Message_Arena.attackingOpponentName;
			HomelandUIMnger.Push(UI_Manager.UI_ObjectType.ResObject_ArenaBattleUI, param);
		}
		else
		{
			if (!isReplayMode)
			{
				HomelandUIMnger.Push(UI_Manager.UI_ObjectType.ResObject_Choose_Lineup);
				SetupAttackUI();
			}
			else
			{
				mTapeReader = this.gameObject.AddComponent<BattleReplayer>();
				mTapeReader.LoadReplayData(GameManager.UserInfoMgr.GetCurrReplay());
				mTapeReader.Play();
				SetupReplayUI();
				// The replay duration is used directly as the Invoke delay in seconds, so
				// EndReplayBattle fires when that time has passed.
				long exeTime = GameManager.UserInfoMgr.GetReplayDuration();
				Invoke("EndReplayBattle", (float)exeTime);
				BattleStart();
			}
		}

		// FstChapter is added in tutorial mode, and DungeonBattleTutorial when isDungeonTutorial
		// is set, after the mode setup above.
		if (battleType == BattleType.Tutorial)
		{
			gameObject.AddComponent<FstChapter>().enabled = true;
		}
		else if (isDungeonTutorial)
		{
			DungeonBattleTutorial obj = gameObject.AddComponent<DungeonBattleTutorial>();
			obj.enabled = true;
		}
	}

	#endregion

	/// <summary>
	/// Touch callback from InputManager. During battle any touch clears hint messages. A camera
	/// drag ends the handling here. A single finger held past RAPID_SPAWN_START drives rapid
	/// spawning on each call, and lifting the finger turns rapid mode off.
	/// </summary>
	private void FingerEvent()
	{
		if (mIsBattleStart)
		{
			GameManager._GMgr.ClsHintMsg();
		}

		if (mCameraComponent != null && mCameraComponent.FlagTouchAndMoved) return;

		if (InputManager.FlagTouched && !InputManager.FlagTwoHaveTouched && InputManager.OneDownPassedTime > RAPID_SPAWN_START)
		{
			FingerLongDownEventHandler(0, InputManager.OneNowDownPos);
		}

		if (InputManager.FlagTouchAndUped)
		{
			mFlagRapidSpawn = false;
		}
	}

	/// <summary>
	/// Long press in two phases. Unarmed: pick the next unit with stock and, if the finger's ray
	/// hits inside the spawn rect, arm rapid mode with the first placement due at
	/// RAPID_SPAWN_START. Armed: each time the held time passes the mark, place one unit and move
	/// the mark on by RAPID_SPAWN_INTERVAL. Held 0.31 s, it arms at 0.3; the next call places one
	/// and moves the mark to 0.5, then 0.7.
	/// </summary>
	private void FingerLongDownEventHandler(int fingerIndex, Vector2 fingerPos)
	{
		if(!mFlagRapidSpawn)
		{
			if(mUnitBaseInfoCached != null || mReadyToSpawnAllyArmy)
			{
				ushort available = GetNextAvailableUnit();
				// 0 means no template unit has margin left, so nothing is armed.
				if (available == 0) return;
				if (mUnitBaseInfoCached != null && mUnitBaseInfoCached.id.GetValue() != available)
				{
					SelectUnitFromGUI(available);
				}
				Ray ray = Camera.main.ScreenPointToRay(fingerPos);
				RaycastHit hit;
				if (Physics.Raycast(ray, out hit))
				{
					Rect r = mKillZoneMgr.Rect_Spawn;
					if (r.Contains(new Vector2(hit.point.x, hit.point.z)))
					{
						mFlagRapidSpawn = true;
						mNextRapidSpawnTime = RAPID_SPAWN_START;
					}
				}
			}
		}
		else
		{
			if(mUnitBaseInfoCached != null || mReadyToSpawnAllyArmy)
			{
				if (InputManager.OneDownPassedTime > mNextRapidSpawnTime)
				{
					mNextRapidSpawnTime += RAPID_SPAWN_INTERVAL;
					TryDeployAtFingerPosition(fingerPos, 1);
					// TrySwitchUnitAfterDeploy returns true only when the current unit ran out and
					// another was selected. In every other case rapid mode drops, and the next
					// call re-arms it through the unarmed branch.
					if(!TrySwitchUnitAfterDeploy())
					{
						mFlagRapidSpawn = false;
					}
				}
			}
		}
	}

	/// <summary>
	/// Tap handler called from Update on release. With a unit or the ally army selected, it deploys
	/// at the tap and switches units once stock runs out. Otherwise, in battle, the armed hero
	/// casts its skill at the ground point under the tap.
	/// </summary>
	private void FingerDownEventHandler(int fingerIndex, Vector2 fingerPos ) {
		if (GameManager.UserInfoMgr.flagCampainEnd) {
			return;
		}
		
		// 没有摄像机 退出
		if (Camera.main == null) {
			return;
		}

		if( mUnitBaseInfoCached != null || mReadyToSpawnAllyArmy)
		{
			TryDeployAtFingerPosition(fingerPos, 1);
			TrySwitchUnitAfterDeploy();
		}
		else if (BeInBattle && mHeroIndexSelected != 0)
		{
			ActorHero hero = GetHeroOnField(mHeroIndexSelected);
			Ray ray = Camera.main.ScreenPointToRay(fingerPos);
			RaycastHit hit;
			if ( hero != null && Physics.Raycast(ray, out hit)) 
			{
				// y is set to 0 so the skill targets the ground plane.
				Vector3 point = new Vector3(hit.point.x, 0, hit.point.z);
				hero.ApplyHeroSkill(point);
			}
		}
	}

	/// <summary>
	/// Runs only in battle and with the attack UI present. The ally flag button is hidden before
	/// the army is placed.
	/// </summary>
	private void SpawnAllianceArmy(Vector3 pos)
	{
		if (!BeInBattle) {
			return;
		}
		UI_Attack_Manager attackUi = UI_Attack_Manager.getInstance();
		if (attackUi == null) {
			return;
		}
		attackUi.SetCombatFlagActive(GameObject_Combat, false);
		attackUi.SetCombatButtonFlag(GameObject_Combat, this.gameObject, string.Empty, 0);
		SpawnAllyArmyRoutine(pos);
	}

	private ConfraternityContributeArmyItem GetContributeArmyItem(byte index, ushort unitIndex, byte lv)
	{
		ConfraternityContributeArmyItem item = new ConfraternityContributeArmyItem();
		item.index.SetValue(index);
		item.unitIndex.SetValue(unitIndex);
		item.level.SetValue(lv);
		return item;
	}
	/// <summary>
	/// Places the ally army's units around pos through the spawner. mReadyToSpawnAllyArmy is
	/// cleared at the end whether or not an ally army exists.
	/// </summary>
	private void SpawnAllyArmyRoutine(Vector3 pos)
	{
		ConfraternityContributeArmyInfo army = GameManager.UserInfoMgr.GetAllyArmyInfo();
		if (army != null)
		{
			CanPlacedUnit defender = null;
			UnitBaseInfo_Reader uReader = DataReaderClassEx<UnitBaseInfo, UnitBaseInfo_Reader>.getInstance();
			// Works on a copy so the ally army info is not changed. A unit the spawner cannot
			// place goes back to the end of the queue; the loop ends when every item is placed or
			// a whole round of the queue places none.
			LinkedList<ConfraternityContributeArmyItem> items = new LinkedList<ConfraternityContributeArmyItem>(army.items);
			// Failures in a row since the last successful placement; a success resets it to 0.
			int unplaced = 0;

			// With items X and Y where X fails: X moves to the end (unplaced 1), Y is placed
			// (unplaced 0), X fails again and unplaced 1 equals the count 1, so the loop stops
			// with X left unplaced.
			while (items.Count != 0 && unplaced < items.Count)
			{
				LinkedListNode<ConfraternityContributeArmyItem> item = items.First;
				{
					ConfraternityContributeArmyItem armyInfo = item.Value;

					UnitBaseInfo def_subunitInfoInstance = uReader.getInfo(armyInfo.unitIndex.GetValue());
					byte def_lvMap = armyInfo.level.GetValue();

					defender = mSpawner.CreateArmy(mKillZoneMgr.Rect_Spawn, pos, def_subunitInfoInstance, def_lvMap);
					items.RemoveFirst();
					if (defender == null)
					{
						// The same node that RemoveFirst detached is linked back in at the end.
						items.AddLast(item);
						unplaced++;
					}
					else
					{
						unplaced = 0;
						defender.SetContributeInfo(armyInfo);
					}
				}
			}
			UpdatePopulationUI();
		}
		mReadyToSpawnAllyArmy = false;
	}


	/// <summary>
	/// Casts a physics ray from the screen point and deploys at the ground hit if it lies in the
	/// spawn rect, otherwise shows a screen message; a ray that hits nothing does nothing. Ally
	/// mode places the ally army, and unit mode places up to count units of the selected type.
	/// </summary>
	private void TryDeployAtFingerPosition(Vector2 touchPos, int count)
	{
		if( mReadyToSpawnAllyArmy )
		{
			Ray ray = Camera.main.ScreenPointToRay(touchPos);
			RaycastHit hit;
			Vector3 point;
			if (Physics.Raycast(ray, out hit))
			{
				Rect r = mKillZoneMgr.Rect_Spawn;
				if (r.Contains(new Vector2(hit.point.x, hit.point.z)))
				{
					point = new Vector3(hit.point.x, 0, hit.point.z);
					SpawnAllianceArmy(point);
				}
				else
				{
					GameManager._GMgr.TryShowMessageWin(MsgDlgType_Enum.MsgDlgType_ScreenMessage_2, GameStateEnum.GameState_GameAttack);
				}
			}
		}
		else if (mUnitBaseInfoCached != null)
		{
			ushort unitId = mUnitBaseInfoCached.id.GetValue();
			ArmyInfo army = GameManager.UserInfoMgr.LastUseCombatArmyTemplate.Find(ai => ai.unitIndex.GetValue() == unitId);
			ushort piolicy = mSpawner.GetAttackUnitMargin(unitId);
			// count 0 means all remaining stock: with a margin of 5, count 1 gives 1 and count 0
			// gives 5. A positive count never exceeds the margin.
			count = count > 0 ? Mathf.Min(count, (int)piolicy) : piolicy;
			// No stock left: show a screen message and place nothing.
			if (count == 0)
			{
				GameManager._GMgr.TryShowMessageWin(MsgDlgType_Enum.MsgDlgType_ScreenMessage_4, GameStateEnum.GameState_None);
				return;
			}
			Ray ray = Camera.main.ScreenPointToRay(touchPos);
			RaycastHit hit;
			if (Physics.Raycast(ray, out hit))
			{
				Rect r = mKillZoneMgr.Rect_Spawn;
				if (r.Contains(new Vector2(hit.point.x, hit.point.z)))
				{
					Vector3 point = new Vector3(hit.point.x, 0, hit.point.z);
					// Each TryCreateArmyAt call re-checks the battle state and the margin, so
					// later iterations place nothing once either runs out.
					for (int i = 0; i < count; i++)
					{
						TryCreateArmyAt(point);
					}
				}
				else
				{
					GameManager._GMgr.TryShowMessageWin(MsgDlgType_Enum.MsgDlgType_ScreenMessage_2, GameStateEnum.GameState_GameAttack);
				}
			}
		}
	}

	/// <summary>
	/// Places one unit of the selected type at pos with level 0 passed to the spawner. On success
	/// it lowers that unit's margin by one and stores it back, so later placements and
	/// GetNextAvailableUnit see the new stock. A hero also gets its UI check cleared and joins the
	/// hero list.
	/// </summary>
	private void TryCreateArmyAt(Vector3 pos)
	{
		if(!BeInBattle)
		{
			return;
		}
		ushort unitId = mUnitBaseInfoCached.id.GetValue();
		ushort margin = mSpawner.GetAttackUnitMargin(unitId);
		if (margin == 0)
		{
			GameManager._GMgr.TryShowMessageWin(MsgDlgType_Enum.MsgDlgType_ScreenMessage_4, GameStateEnum.GameState_None);
			return;
		}
		CanPlacedUnit placed = null;
		UnitsType_Enum utype = (UnitsType_Enum)mUnitBaseInfoCached.unitType.GetValue();
		if (utype == UnitsType_Enum.UnitsType_Hero)
		{
			placed = mSpawner.CreateArmy(mKillZoneMgr.Rect_Spawn, pos, mUnitBaseInfoCached, 0);
			if (placed != null)
			{
				UI_Attack_Manager.getInstance().SetHeroCheckEnable(GameObject_Combat, placed.unitAttribute.UnitID, false);
				AddHero2BattleField(placed as ActorHero);
			}
		}
		else
		{
			placed = mSpawner.CreateArmy(mKillZoneMgr.Rect_Spawn, pos, mUnitBaseInfoCached, 0);
		}
		// A null result means the spawner placed nothing, so the margin and the UI stay unchanged.
		if(placed != null)
		{
			margin--;
			mSpawner.SetAttackUnitMargin(unitId, margin);
			UI_Attack_Manager.getInstance().SetSoldierListPopulation(GameObject_Combat, unitId, margin);
			UpdatePopulationUI();
		}
	}

	/// <summary>
	/// Resets the per-unit margins, then sets the population and hero caps. Tutorial and duel use
	/// fixed values; other modes read the caps from the airship data row for the level
	/// GetBuildingLevel returns for id 13.
	/// </summary>
	private void UpdatePopulationLimits()
	{
		mSpawner.ResetAttackUnitMargin();
		if(battleType == BattleType.Tutorial )
		{
			mSpawner.PopulationLimit = 32;
			mSpawner.HeroNumLimit = 2;
		}
		else if(battleType == BattleType.Duel)
		{
			// A duel allows no population and exactly one hero.
			mSpawner.PopulationLimit = 0;
			mSpawner.HeroNumLimit = 1;
		}
		else
		{
			int lv = GameManager.UserInfoMgr.GetBuildingLevel(13);
			AirshipBuildInfoC _info = DataReaderClassEx<AirshipBuildInfoC, AirshipBuildInfoC_Reader>.getInstance().getInfo(lv);
			mSpawner.PopulationLimit = _info.allArmyMaxNum.GetValue();
			mSpawner.HeroNumLimit = _info.allHeroMaxNum.GetValue();
		}
	}

	private void CheckDuelEnd()
	{
	}

	/// <summary>
	/// Called by name through Invoke. It plays the win or lose track looped; any other result
	/// leaves the music as it is.
	/// </summary>
	private void PlayWinLoseSound()
	{
		if (Combat_Result == BattleResult.BR_WIN)
		{
			GameManager.BGMPlayer.SetAudioClip("Audio/BGM/background_battle_win", ResourceLoader.ResType.mp3Audio);
			GameManager.BGMPlayer.Play(0f, 1f, true);
		}
		else if (Combat_Result == BattleResult.BR_LOST)
		{
			GameManager.BGMPlayer.SetAudioClip("Audio/BGM/background_battle_lost", ResourceLoader.ResType.mp3Audio);
			GameManager.BGMPlayer.Play(0f, 1f, true);
		}
	}

	/// <summary>
	/// Turns off each unit's AI and forces its action to idle. TickUnitOnField still updates
	/// animations afterwards.
	/// </summary>
	public void StopAllUnit()
	{
		HashSet<CanPlacedUnit> allUnits = AI.AIFunctions.getAllUnits();
		foreach (CanPlacedUnit unit in allUnits)
		{
			AI.AIControl aic = unit.GetAICtrl();
			aic.setActive(false);
			aic.getActionControl().forceSetAction(AI.IdleAction.getInstance());
		}
	}

	/// <summary>
	/// Starts a finish animation for every unit with a delay taken from the five-entry table by
	/// index: units 0 to 5 wait 0, 0.3, 0.5, 0.6, 0.7 and 0 seconds. Attackers play win on a win
	/// and defenders the opposite; units of any other side follow the attacker result.
	/// </summary>
	private void PlayWinLoseAnimation()
	{
		bool isWin = (Combat_Result == BattleResult.BR_WIN);
		HashSet<CanPlacedUnit> allUnits = AI.AIFunctions.getAllUnits();
		int i = 0;
		float[] delays = new float[5]{0, 0.3f, 0.5f, 0.6f, 0.7f};

		foreach (CanPlacedUnit unit in allUnits)
		{
			float delay = delays[i % delays.Length];
			bool winOrNot = isWin;
			switch (unit.sideType)
			{
				case SideTypeEnum.SideType_Attack:
					winOrNot = isWin;
					break;
				case SideTypeEnum.SideType_Defence:
					winOrNot = !isWin;
					break;
			}
			StartCoroutine(PlayFinishAnim(delay, unit, winOrNot));
			++i;
		}
	}

	IEnumerator PlayFinishAnim(float delay, CanPlacedUnit unit, bool isWin)
	{
		yield return new WaitForSeconds(delay);
		// The checks run after the delay, so a unit or animator that is missing by then is
		// skipped.
		if (unit != null && unit.getPerformer().getAnimController() != null)
		{
			AnimController animCtrl = unit.getPerformer().getAnimController();
			if (isWin)
			{
				animCtrl.PlayWon();
			}
			else
			{
				animCtrl.PlayLose();
			}
		}
	}

	// 同服务器对齐部队数据的点
	private long dataUpdateTimes = 0;
	/// <summary>
	/// Exposes the fixed tick count that Update advances and that battle records carry.
	/// </summary>
	public long GetDataUpdateTimes()
	{
		return dataUpdateTimes;
	}

	/// <summary>
	/// Milliseconds of frame time not yet used up by fixed ticks.
	/// </summary>
	private long timeCounter = 0;

	/// <summary>
	/// Handles taps, then runs as many fixed ticks as the frame time allows. A tap counts only when
	/// the finger lifts within ToleranceValue of where it went down and not over UI.
	/// </summary>
	void Update()
	{
		if (InputManagerV2.NowSectionStep(0) == TouchStep.LastUp)
		{
			if (InputManagerV2.GetDownOffsetPos(0).magnitude < InputManagerV2.ToleranceValue && !InputManagerV2.FlagTouchedInUI)
				FingerDownEventHandler(0, InputManager.OneNowDownPos);
		}

		// Frame time is truncated to whole milliseconds, so 16.7 ms adds 16. With nothing carried,
		// 50 ms runs ticks at 50, 34 and 18 and leaves 2 for the next frame. Because the test is
		// strict, a counter of exactly 16 waits for the next frame.
		long tdiff = (long)(Time.deltaTime*1000);
		timeCounter += tdiff;
		while (timeCounter > dataUpdateDelta)
		{
			GameAtkTick(dataUpdateDelta / 1000f);
			mLogicControl.Update(dataUpdateDelta);
			timeCounter -= dataUpdateDelta;
			++dataUpdateTimes;
		}
	}

	/// <summary>
	/// TidyUpUnits runs before the unit set is read. Unit logic ticks only in battle, but
	/// animations update on every tick, so win and lose animations still play after the end.
	/// </summary>
	private void TickUnitOnField(float deltaTime)
	{
		AI.AIFunctions.TidyUpUnits();
		HashSet<CanPlacedUnit> allUnits = AI.AIFunctions.getAllUnits();
		foreach (CanPlacedUnit unit in allUnits)
		{
			if (BeInBattle)
				unit.TickUnit(deltaTime);

			AnimController animCtl = unit.getPerformer().getAnimController();
			if (animCtl != null)
			{
				animCtl.UpdateAnim(deltaTime);
			}
		}
	}

	/// <summary>
	/// Places the grid and camera, clears any selected unit or hero and the hero list, and rescales
	/// the attack deploy area to the spawn rect.
	/// </summary>
	private void ResetGrid()
	{
		SetViewPos();
		mCameraComponent.flagMoveToZero = false;
		mIsBattleEnd = false;
		GameManager._GMgr.ClsHintMsgImmediate();

		mUnitBaseInfoCached = null;
		mHeroIndexSelected = 0;
		mHeroParticipate.Clear();
		mKillZoneMgr.DeployAreaController.RescaleAtkAreaSize(mKillZoneMgr.Rect_Spawn);
	}

	/// <summary>
	/// Arena attackers are the player's arena defense army, loaded on the attack side with the
	/// attack area light turned off.
	/// </summary>
	private void LoadArenaArmy()
	{
		GetKillzoneMgr().DeployAreaController.SetAtkLightEnable(false);
		var userInfo = GameManager.UserInfoMgr;
		ArenaAttakers.AddRange(mBattleField.LoadArmy(0, userInfo.ArenaDefense, 
			userInfo.MyHeroAllInfos, userInfo.MyTechnologyList, SideTypeEnum.SideType_Attack));
	}

	/// <summary>
	/// Loads the defender army into the scene and builds the defender list passed to SetDefenders.
	/// LoadGame runs first when a LoadGameManager exists.
	/// </summary>
	private void LoadDenderArmy()
	{
		UserInfoManager userInfo = GameManager.UserInfoMgr;
		List<ArmyInfo> defList = new List<ArmyInfo>();
		userInfo.UpdateDefenceHeroInfo();
		if (LoadGameMgr != null)
		{
			LoadGameMgr.LoadGame();
		}
		List<UnitDefendInfo> defInfo = userInfo.ServerDefenceArmyInfoMainLand;
		defList.AddRange(mBattleField.LoadArmy(loadArmyOffset, defInfo, userInfo.DefenceHeroListWithAdditionInfo, userInfo.DefTechnologyInfo, SideTypeEnum.SideType_Defence, battleType == BattleType.Arena));
		// PvP adds a flag entry counted by the length of DefenceFlagList, one more entry when
		// DefLandID is 0, and clears any shield time.
		if (battleType == BattleType.PvP)
		{
			// 防守数字旗
			ArmyInfo defFlag = new ArmyInfo();
			defFlag.unitIndex.SetValue(3001);
			defFlag.num.SetValue((ushort)LoadGameMgr.DefenceFlagList.Length);
			defList.Add(defFlag);

			if (GameManager.UserInfoMgr.DefLandID == 0)
			{
				ArmyInfo defPKFlag = new ArmyInfo();
				defPKFlag.unitIndex.SetValue(3007);
				defPKFlag.num.SetValue(1);
				defList.Add(defPKFlag);
			}
			ResetShieldTime();
		}
		// Unit types in the enum range from WorkShop to Tower are dropped from the list given to
		// the logic; indexes with no data row are kept.
		defList.RemoveAll(s => isTrivialSurviveUnitType(s.unitIndex.GetValue()));
		mLogicControl.SetDefenders(defList);
	}

	private void ResetShieldTime()
	{
		if (GameManager.UserInfoMgr.MyResources.shieldTime != 0)
		{
			GameManager.UserInfoMgr.MyResources.shieldTime = 0;
		}
	}

	private bool isTrivialSurviveUnitType(ushort unitIndex)
	{
		UnitBaseInfo_Reader uReader = DataReaderClassEx<UnitBaseInfo, UnitBaseInfo_Reader>.getInstance();
		UnitBaseInfo uInfo = uReader.getInfo(unitIndex);
		if (uInfo == null) return false;
		byte uType = uInfo.unitType.GetValue();
		if ((uType >= (byte)UnitsType_Enum.UnitsType_WorkShop) && (uType <= (byte)UnitsType_Enum.UnitsType_Tower))
		{
			return true;// 非核心防守单位
		}
		return false;
	}

	/// <summary>
	/// One fixed step. SendMessage calls OnGameAtkTick with the tick count on each component of
	/// this GameObject that has the method, and finding none is allowed. Delayed tasks and units
	/// then advance by the tick length in seconds.
	/// </summary>
	private void GameAtkTick(float deltaTime)
	{
		// 状态推进
		SendMessage("OnGameAtkTick", dataUpdateTimes, SendMessageOptions.DontRequireReceiver);
		DelayTaskMgr.getInstance().Tick(deltaTime);
		TickUnitOnField(deltaTime);
	}

	/// <summary>
	/// Ends a replay when its Invoke fires: sets the end flags, stops units, effects and tasks,
	/// takes the result from the replay data and shows the replay result page. The music gets a 2 s
	/// fade, then a 0.2 s fade, and the win or lose track starts 0.2 s later.
	/// </summary>
	public void EndReplayBattle()
	{
		GameManager.BGMPlayer.ForceFadeOut(2f);
		
		mIsBattleEnd = true;
		mIsBattleStart = false;
		StopAllUnit();
		EfxResPool.getInstance().HideRuntimeObjects();
		PerformHandler.StopAllTasks();
		ActorHero.ResetEvent();

		GameManager._GMgr.ClsHintMsgImmediate();
		ReplayData data = GameManager.UserInfoMgr.GetReplayData();
		Combat_Result = (BattleResult)data.result.GetValue();
		PlayWinLoseAnimation();

		GameManager.BGMPlayer.ForceFadeOut(RAPID_SPAWN_INTERVAL);
		Invoke("PlayWinLoseSound", RAPID_SPAWN_INTERVAL);

		HomelandUIMnger.Push(UI_Manager.UI_ObjectType.ResObject_Mail_ReplayResult, UIOpenOption.PopParent);
	}

	/// <summary>
	/// Records the instance win or failure on the user, plays the animations and schedules the
	/// sound and the result by name. With the default delay of 0.3, the sound starts at 0.5 s and
	/// ShowInstanceResult runs at 1.3 s.
	/// </summary>
	public void EndDungeonBattle(float delay = 0.3f)
	{
		bool isWin = (Combat_Result == BattleResult.BR_WIN);
		UserInfoManager userInfoCtrl = GameManager.UserInfoMgr;
		if (!isWin)
		{
			userInfoCtrl.SetIsFaildPassInstance(true);
		}
		else
		{
			userInfoCtrl.SetIsWinInstance(true);
			userInfoCtrl.LastUseCombatArmyTemplate.ForEach(unitInfo =>
			{
				ushort unitIndex = unitInfo.unitIndex.GetValue();
				UnitBaseInfo uInfo = DataReaderClassEx<UnitBaseInfo, UnitBaseInfo_Reader>.getInstance().getInfo(unitIndex);
				if (uInfo.unitType.GetValue() != (byte)UnitsType_Enum.UnitsType_Hero) return;
				HeroAllInfo currHero = null;
				bool success = userInfoCtrl.getHeroAllInfoByUnitIndex(unitIndex, out currHero, false);
			});
		}
		PlayWinLoseAnimation();
		GameManager.BGMPlayer.ForceFadeOut(RAPID_SPAWN_INTERVAL);
		Invoke("PlayWinLoseSound", delay + RAPID_SPAWN_INTERVAL);
		Invoke("ShowInstanceResult", delay + 1f);
	}

	/// <summary>
	/// Same timing as EndDungeonBattle, but it schedules ShowPvPResult.
	/// </summary>
	public void EndCampaign(float delay = 0.3f)
	{
		GameManager._GMgr.ClsHintMsgImmediate();
		bool isWin = (Combat_Result == BattleResult.BR_WIN);
		GameManager.BGMPlayer.ForceFadeOut(RAPID_SPAWN_INTERVAL);
		Invoke("PlayWinLoseSound", delay + RAPID_SPAWN_INTERVAL);

		PlayWinLoseAnimation();
		Invoke("ShowPvPResult", delay + 1f);
	}

	/// <summary>
	/// Called from OnBattleResultNtf for duels; it schedules ShowDuelResult with the same timing.
	/// </summary>
	void EndDuelBattle(float delay = 0.3f)
	{
		GameManager._GMgr.ClsHintMsgImmediate();
		bool isWin = (Combat_Result == BattleResult.BR_WIN);
		PlayWinLoseAnimation();
		GameManager.BGMPlayer.ForceFadeOut(RAPID_SPAWN_INTERVAL);
		Invoke("PlayWinLoseSound", delay + RAPID_SPAWN_INTERVAL);
		Invoke("ShowDuelResult", delay + 1f);
	}

	private void AssembleArmyToTemplate()
	{
	}
	/// <summary>
	/// Adds each ally army item's food cost to the current attack population and allows the spawn
	/// only if the total stays within PopulationLimit: 20 in use plus items costing 5 and 10
	/// against a limit of 40 gives 35, so true. An ally army must exist.
	/// </summary>
	private bool CheckPopulationWhenSpawnAllyArmy()
	{
		ConfraternityContributeArmyInfo army = GameManager.UserInfoMgr.GetAllyArmyInfo();
		int usedFood = 0;
		foreach(ConfraternityContributeArmyItem item in army.items)
		{
			usedFood += BuildingInfoSpot.GetUnitFoodCost(item.unitIndex.GetValue());
		}
		int food = mUnitMgr.AttackUnitPopulation + usedFood;
		return (food <= mSpawner.PopulationLimit);
	}

	/// <summary>
	/// Returns the unit id to deploy next, or 0. The selected unit wins while it has margin.
	/// Otherwise the template is scanned from the selected unit's slot to the end, then from the
	/// start, skipping ids with no data and, in hero-only instances, non-heroes. With template A,
	/// B, C and B selected but empty, the order is B, C, A.
	/// </summary>
	private ushort GetNextAvailableUnit()
	{
		ushort unitId;
		if( mUnitBaseInfoCached != null )
		{
			unitId = mUnitBaseInfoCached.id.GetValue();
			if (0 < mSpawner.GetAttackUnitMargin(unitId))
			{
				return unitId;
			}
		}
		UserInfoManager userInfo = GameManager.UserInfoMgr;
		int count = userInfo.LastUseCombatArmyTemplate.Count;
		int curCursor = 0;
		// In ally mode, or with nothing selected, the scan starts at the first slot. A selected
		// unit missing from the template leaves the cursor at the count, so only the wrap-around
		// pass runs and it covers the whole template.
		if(!mReadyToSpawnAllyArmy && mUnitBaseInfoCached != null)
		{
			unitId = mUnitBaseInfoCached.id.GetValue();
			foreach (ArmyInfo info in userInfo.LastUseCombatArmyTemplate)
			{
				if (info.unitIndex.GetValue() == unitId)
				{
					break;
				}
				++curCursor;
			}
		}

		bool isHeroLimit = false;
		if(battleType == BattleType.Instance)
		{
			uint instance = userInfo.GetInstanceIDSoFar();
			isHeroLimit = (InstanceChallengeType.ICT_HERO == userInfo.GetInstanceChallengeTypeByID(instance));
		}

		UnitBaseInfo_Reader uReader = DataReaderClassEx<UnitBaseInfo, UnitBaseInfo_Reader>.getInstance();

		for (int i = curCursor; i < count; ++i)
		{
			unitId = userInfo.LastUseCombatArmyTemplate[i].unitIndex.GetValue();
			UnitBaseInfo aInfo = uReader.getInfo(unitId);
			if (null == aInfo) continue;
			if (battleType == BattleType.Instance && isHeroLimit)
			{
				// 关卡限制作战英雄
				if (aInfo.unitType.GetValue() != (byte)UnitsType_Enum.UnitsType_Hero) continue;
			}
			if( mSpawner.GetAttackUnitMargin(unitId) > 0)
			{
				return unitId;
			}
		}

		for (int i = 0; i < curCursor; ++i)
		{
			unitId = userInfo.LastUseCombatArmyTemplate[i].unitIndex.GetValue();
			UnitBaseInfo aInfo = uReader.getInfo(unitId);
			if (null == aInfo) continue;
			if (battleType == BattleType.Instance && isHeroLimit)
			{
				// 关卡限制作战英雄
				if (aInfo.unitType.GetValue() != (byte)UnitsType_Enum.UnitsType_Hero) continue;
			}
			if( mSpawner.GetAttackUnitMargin(unitId) > 0)
			{
				return unitId;
			}
		}

		return 0;
	}

	/// <summary>
	/// 在执行了部署动作后查看库存用警告计数器是否已经空了，若空则自动切换到下一个返回true
	/// </summary>
	/// <returns>进行了切换动作的话返回true</returns>
	private bool TrySwitchUnitAfterDeploy()
	{
		// This also switches when nothing is selected, such as after the ally army is placed. A 0
		// from GetNextAvailableUnit leaves the selection as it is and returns false.
		if( mUnitBaseInfoCached == null || mSpawner.GetAttackUnitMargin(mUnitBaseInfoCached.id.GetValue()) == 0)
		{
			ushort unitId = GetNextAvailableUnit();
			if (unitId > 0)
			{
				SelectUnitFromGUI((int)unitId);
				return true;
			}
		}
		return false;
	}
	#region required components
	public InputManager GetInputMgr() { return InputMgr; }
	public LoadGameManager GetLoadGameMgr() { return LoadGameMgr; }
	public GUIMsgManager GetGuiMsgMgr() { return guiMsgMgr; }

	/// <summary>
	/// Live instance, set in Awake; OnMessage and the result pages read it.
	/// </summary>
	public static GameAttack gCtl;
	public Timer GameAtkTimer;

	[HideInInspector]
	public LayerManager layerManager;
	/// <summary>
	/// Static, so the reference outlives the instance; Awake replaces it.
	/// </summary>
	private static InputManager InputMgr;
	private LoadGameManager LoadGameMgr;
	private GUIMsgManager guiMsgMgr;
	#endregion

	/// <summary>
	/// True only between BattleStart and an end path; before BattleStart both flags are false, so
	/// it is false then too.
	/// </summary>
	private bool BeInBattle
	{
		get { return mIsBattleStart && !mIsBattleEnd; }
	}

	public bool GetBeInBattle()
	{
		return mIsBattleStart && !mIsBattleEnd;
	}

	public BattleLogic LogicControl
	{
		get { return mLogicControl; }
	}

	/// <summary>
	/// A server ack replaces the serial counter, so the next record continues from the acknowledged
	/// number.
	/// </summary>
	private void OnBattleSerialNoAck(uint serialNumber)
	{
		serialNo = serialNumber;
	}

	#region Data
	[HideInInspector]
	public BattleResult Combat_Result;                          // 战斗结果
	[HideInInspector]
	public ScoreTypeEnum Campaign_Score;                        // 评分
	[HideInInspector]
	public byte Campaign_progressRate;                          // 进度百分比
	[HideInInspector]
	public List<RewardContentInfo> Campaign_RewardInfo = new List<RewardContentInfo>();       // 奖励
	[HideInInspector]
	public bool isCountDownStart = false;                      // 开始后倒计时标记
	/// <summary>
	/// Serial for the next battle record; incremented per record and replaced by server acks.
	/// </summary>
	[HideInInspector]
	public uint serialNo = 0;
	/// <summary>
	/// Filled in Start for arena battles; BattleStart passes it to the logic.
	/// </summary>
	[HideInInspector]
	public List<ArmyInfo> ArenaAttakers = new List<ArmyInfo>();
	
	[HideInInspector]
	public bool TryShowCampaignResult;
	#endregion

	[HideInInspector]
	private float battleStartTime;            // 战斗开始时刻
[HideInInspector]
	private TimerInvoker HesitateTInvoker;      // 人造倒计时心跳
	[HideInInspector]
	private int mAttackerNum;                // 可操作部队最大数量
[HideInInspector]
	public static string PlayerName;
	[HideInInspector]
	public static ushort UnitBaseRandomSeed = 0;
	#region Data Needed Mono
	[HideInInspector]
	public bool isInPeace = false;        // 进入战斗
	[HideInInspector]
	private bool mIsBattleStart = false;        // 开始标记
	[HideInInspector]
	private bool mIsBattleEnd = false;		// 结算标记

	#endregion

	#region hero survive reward
	/// <summary>
	/// Per-hero survive rewards and their merged UI tally. They are static, so they persist across
	/// battles until ResetHeroSurviveReward clears them.
	/// </summary>
	private static LinkedList<SurviveReward> heroSurviveRewardList = new LinkedList<SurviveReward>();
	private static LinkedList<UI_Struct_ComplexItem> heroRewardUIItem = new LinkedList<UI_Struct_ComplexItem>();

	public static void ResetHeroSurviveReward()
	{
		heroSurviveRewardList.Clear();
		heroRewardUIItem.Clear();
	}

	public static void AddHeroSurviveReward(SurviveReward reward)
	{
		heroSurviveRewardList.AddLast(reward);
	}

	/// <summary>
	/// Removes only the first entry for the hero; an id with no entry changes nothing.
	/// </summary>
	public static void RemoveHeroSurviveReward(ushort heroindex)
	{
		for (LinkedListNode<SurviveReward> node = heroSurviveRewardList.First; node != null; node = node.Next)
		{
			if (node.Value.heroID.GetValue() == heroindex)
			{
				heroSurviveRewardList.Remove(node);
				return;
			}
		}
	}

	/// <summary>
	/// Returns the first matching reward, or null when the hero has none.
	/// </summary>
	public static RewardContentInfo GetHeroSurviveReward(ushort heroIndex)
	{
		for (LinkedListNode<SurviveReward> node = heroSurviveRewardList.First; node != null; node = node.Next)
		{
			if (node.Value.heroID.GetValue() == heroIndex)
			{
				return node.Value.surviveReward;
			}
		}
		return null;
	}

	/// <summary>
	/// Credits the user with crystal, gold or diamond from the hero's survive reward; other reward
	/// types are ignored. The hero must have a reward entry.
	/// </summary>
	public static void TakeHeroSurviveReward(ushort heroIndex)
	{
		RewardContentInfo reward = GetHeroSurviveReward(heroIndex);
		RewardContentType rewardType = (RewardContentType)reward.rewardType.GetValue();
		switch (rewardType)
		{
			case RewardContentType.RCT_CRYSTAL:
				GameManager.UserInfoMgr.GainRes2((int)reward.body.crystal.count.GetValue());
				break;
			case RewardContentType.RCT_GOLD:
				GameManager.UserInfoMgr.GainRes1((int)reward.body.gold.count.GetValue());
				break;
			case RewardContentType.RCT_DIAMOND:
				GameManager.UserInfoMgr.GainDiamond((int)reward.body.diamond.count.GetValue());
				break;
			default:
				break;
		}
	}

	/// <summary>
	/// Merges by item id: adding 3 of an id already tallied at 2 stores 5, and a new id is
	/// appended.
	/// </summary>
	public static void AddHeroUIReward(UI_Struct_ComplexItem item)
	{
		for (LinkedListNode<UI_Struct_ComplexItem> node = heroRewardUIItem.First; node != null; node = node.Next)
		{
			UI_Struct_ComplexItem entry = node.Value;
			if (entry.m_ID == item.m_ID)
			{
				entry.m_Count += item.m_Count;
				// The updated entry is written back so the merged count is kept in the list.
				node.Value = entry;
				return;
			}
		}
		heroRewardUIItem.AddLast(item);
	}

	/// <summary>
	/// Subtracts the count for the matching id and drops the entry at exactly zero: 5 minus 2
	/// leaves 3, and 3 minus 3 removes it. An unknown id is ignored.
	/// </summary>
	public static void RemoveHeroUIReward(UI_Struct_ComplexItem item)
	{
		for (LinkedListNode<UI_Struct_ComplexItem> node = heroRewardUIItem.First; node != null; node = node.Next)
		{
			UI_Struct_ComplexItem entry = node.Value;
			if (entry.m_ID == item.m_ID)
			{
				entry.m_Count -= item.m_Count;
				node.Value = entry;
				if (entry.m_Count == 0)
				{
					heroRewardUIItem.Remove(node);
				}
				return;
			}
		}
	}
	#endregion

	#region UI
	private GameObject uiSwitchBattle;
	private UI_SwitchBattle_Manager uiSwitchBattleMng;
	/// <summary>
	/// Created through UI_Manager on first access and cached; GameObject_Combat is built the same
	/// way.
	/// </summary>
	public GameObject UI_AttackerInfo
	{
		get
		{
			if (_UI_AttackerInfo == null)
			{
				_UI_AttackerInfo = UI_Manager.getInstance().Create_Attack();
			}
			return _UI_AttackerInfo;
		}
	}
	private GameObject UI_Account;
	/// <summary>
	/// False after Awake and true from BattleStart.
	/// </summary>
	public bool isPutArmy;
	private BattleLogic mLogicControl;
	#endregion

	#region 结果界面
	private GameObject UI_Account_challenge;
	private GameObject mRewardHeroUI;
	UI_Account_Challenge_Manager smUI_Account_Challenge_Mgr;
	#endregion

	#region UI 界面
	private GameObject _UI_AttackerInfo;
	private GameObject _GameObject_Combat;
	#endregion

	public GameObject GetAccountChallenge()
	{
		if (UI_Account_challenge == null)
		{
			UI_Account_challenge = UI_Manager.getInstance().Create_Account_challenge();
		}

		return UI_Account_challenge;
	}

	GameObject GetRewarHeroUI()
	{
		if (mRewardHeroUI == null)
		{
			mRewardHeroUI = UI_Manager.getInstance().Create_GetHero();
		}

		return mRewardHeroUI;
	}

	UI_Account_Challenge_Manager GetUIAccountChallengeMgr()
	{
		if (smUI_Account_Challenge_Mgr == null)
		{
			smUI_Account_Challenge_Mgr = UI_Account_Challenge_Manager.getInstance();
		}

		return smUI_Account_Challenge_Mgr;
	}

	public GameObject GameObject_Combat
	{
		get
		{
			if (_GameObject_Combat == null)
			{
				_GameObject_Combat = UI_Manager.getInstance().Create_Combat();
			}
			return _GameObject_Combat;
		}
	}

	private void SetupReplayUI()
	{
		HomelandUIMnger.Reset(true);
		HomelandUIMnger.Push(UI_Manager.UI_ObjectType.ResObject_Mail_Replay);
	}

	/// <summary>
	/// Binds the combat close button to TryBattleEnd on the GUI message manager's GameObject.
	/// </summary>
	void SetupBtnCustomEnd()
	{
		UI_Attack_Manager uiAtkMgr = UI_Attack_Manager.getInstance();
		uiAtkMgr.SetCombatButtonClose(GameObject_Combat, guiMsgMgr.gameObject, "TryBattleEnd", 0);
	}
	/// <summary>
	/// Shows the attack info panel and fills it per mode: PvP gets the target name, stars, lootable
	/// gold and crystal and a time of 30; instances get the goal text. The top-right combat area is
	/// hidden for the tutorial, and for NowInstanceID 1 and 2 until their tutorial achievements are
	/// finished.
	/// </summary>
	private void SetupAttackUI()
	{
		UI_Attack_Manager uiAtkMgr = UI_Attack_Manager.getInstance();
		UserInfoManager userInfoMgr = GameManager.UserInfoMgr;
		uiAtkMgr.Display(UI_AttackerInfo);

		if (battleType == BattleType.PvP)
		{
			uiAtkMgr.SetPlayerInfo_Target_Name(UI_AttackerInfo, userInfoMgr.DefNickName.GetValue());
			uiAtkMgr.SetPlayerInfo_Target_Star_Get(UI_AttackerInfo, userInfoMgr.BattleMaxScore);
			uiAtkMgr.SetPlayerInfo_Target_Star_Lose(UI_AttackerInfo, userInfoMgr.BattleMinScore);

			uiAtkMgr.SetPlayerInfo_Target_Res(UI_AttackerInfo, UI_Type_Resources.Gold, (int)userInfoMgr.DefSnatchRes1Num);
			uiAtkMgr.SetPlayerInfo_Target_Res(UI_AttackerInfo, UI_Type_Resources.Crystal, (int)userInfoMgr.DefSnatchRes2Num);

			uiAtkMgr.SetTime(UI_AttackerInfo, 30);
		}
		uiAtkMgr.SetButton_Exit_Display(UI_AttackerInfo, false);
		uiAtkMgr.CombatClose( GameObject_Combat );
		uiAtkMgr.SetTopRightActive(GameObject_Combat, true);
		if ((GameWorldmap.NowInstanceID == 1 && !AchievementController.GetInstance().IsTutorialAchievementFinished(504))
			|| (GameWorldmap.NowInstanceID == 2 && !AchievementController.GetInstance().IsTutorialAchievementFinished(505))
			|| battleType == BattleType.Tutorial)
		{
			uiAtkMgr.SetTopRightActive(GameObject_Combat, false);
		}

		if (battleType == BattleType.Instance)
		{
			uiAtkMgr.Set_SwitchTo_InstanceBattle(UI_AttackerInfo);

			InstanceBaseInfoC info = DataReaderClassEx<InstanceBaseInfoC, InstanceBaseInfoC_Reader>.getInstance().getInfo((int)(GameWorldmap.NowInstanceID));
			string goal = GetInstanceGoalStr(info);

			uiAtkMgr.Set_Instance_PassInfo(UI_AttackerInfo, true);
			uiAtkMgr.Set_Instance_PassInfo(UI_AttackerInfo, goal);
		}
		else if (battleType == BattleType.Tutorial)
		{
			uiAtkMgr.Set_SwitchTo_InstanceBattle(UI_AttackerInfo);
		}
		else if (battleType == BattleType.Duel)
		{
			uiAtkMgr.Set_SwitchTo_InstanceBattle(UI_AttackerInfo);
		}
		uiAtkMgr.SetButton_Next_Hide(UI_AttackerInfo);
	}

	/// <summary>
	/// Puts the condition label in front of the goal text, which depends on the completion type;
	/// for a Comp condition the reader's goal value fills the format. For any other type goal stays
	/// null, which string.Format renders as empty, so only the label is returned.
	/// </summary>
	public string GetInstanceGoalStr(InstanceBaseInfoC info)
	{
		CompConditionType cmpType = (CompConditionType)info.CompleteCondition.cmpConType.GetValue();
		UI_Manager ins = UI_Manager.getInstance();
		string condition = ins.Get_String(StringReader_Type_Enum.UserInterface, 1108);
		string goal = null;
		if (cmpType == CompConditionType.CompConditionType_GetAllUnit)
		{
			goal = ins.Get_String(StringReader_Type_Enum.UserInterface, 1109);
		}
		else if (cmpType == CompConditionType.CompConditionType_Comp)
		{
			goal = string.Format(ins.Get_String(StringReader_Type_Enum.UserInterface, 1110),
				DataReaderClassEx<InstanceBaseInfoC, InstanceBaseInfoC_Reader>.getInstance().GetInstanceGoal(info));
		}
		string goalStr = string.Format("{0}{1}", condition, goal);
		return goalStr;
	}

	/// <summary>
	/// Selects the first non-hero template entry that has unit data; if there is none, nothing is
	/// selected.
	/// </summary>
	public void SelectFirstSoldier()
	{
		UnitBaseInfo_Reader uReader = DataReaderClassEx<UnitBaseInfo, UnitBaseInfo_Reader>.getInstance();
		foreach (ArmyInfo info in GameManager.UserInfoMgr.LastUseCombatArmyTemplate)
		{
			ushort unitId = info.unitIndex.GetValue();
			UnitBaseInfo _info = uReader.getInfo(unitId);
			if (_info == null) continue;
			UnitsType_Enum utype = (UnitsType_Enum)_info.unitType.GetValue();
			if (utype != UnitsType_Enum.UnitsType_Hero)
			{
				SelectUnitFromGUI(unitId);
				return;
			}
		}
	}

	/// <summary>
	/// Like SelectFirstSoldier, but picks the first hero and also ticks its UI check.
	/// </summary>
	public void SelectFirstHero()
	{
		UnitBaseInfo_Reader uReader = DataReaderClassEx<UnitBaseInfo, UnitBaseInfo_Reader>.getInstance();
		foreach (ArmyInfo info in GameManager.UserInfoMgr.LastUseCombatArmyTemplate)
		{
			ushort unitId = info.unitIndex.GetValue();
			UnitBaseInfo _info = uReader.getInfo(unitId);
			if (_info == null) continue;
			UnitsType_Enum utype = (UnitsType_Enum)_info.unitType.GetValue();
			if (utype == UnitsType_Enum.UnitsType_Hero)
			{
				SelectUnitFromGUI(unitId);
				UI_Attack_Manager.getInstance().SetHeroCheckEnable(GameObject_Combat, unitId, true);
				return;
			}
		}
	}

	/// <summary>
	/// Opens the combat panel and fills its slots from the template in order; heroes and soldiers
	/// number their own slots from 0. Each slot calls SelectUnitFromGUI by name with its unit id. A
	/// hero entry without hero info gets no slot.
	/// </summary>
	public void UpdateArmyUnitUI()
	{
		UI_Attack_Manager uiAtkMgr = UI_Attack_Manager.getInstance();
		UserInfoManager userInfo = GameManager.UserInfoMgr;
		uiAtkMgr.CombatOpen(GameObject_Combat);
		UnitBaseInfo_Reader uBaseReader = DataReaderClassEx<UnitBaseInfo, UnitBaseInfo_Reader>.getInstance();
		int soldierOnHaveLen = 0;
		int heroOnHaveLen = 0;

		if( battleType == BattleType.Instance)
		{
			uint instance = userInfo.GetInstanceIDSoFar();
			InstanceChallengeType challengeType = userInfo.GetInstanceChallengeTypeByID(instance);
			if (challengeType == InstanceChallengeType.ICT_HERO || GetCombatSoldierCount() == 0)
			{
				uiAtkMgr.SetSoldierListActive(GameObject_Combat, false);
			}
		}
		if(battleType == BattleType.PvP)
		{
			if(GetCombatSoldierCount() == 0)
			{
				uiAtkMgr.SetSoldierListActive(GameObject_Combat, false);
			}
		}
		uiAtkMgr.SetCombatSoldierListLength(GameObject_Combat, GetCombatSoldierCount());
		foreach (ArmyInfo info in GameManager.UserInfoMgr.LastUseCombatArmyTemplate)
		{
			ushort unitId = info.unitIndex.GetValue();
			UnitBaseInfo _info = uBaseReader.getInfo(unitId);
			if (_info == null) continue;
			UnitsType_Enum utype = (UnitsType_Enum)_info.unitType.GetValue();
			if (utype == UnitsType_Enum.UnitsType_Hero)
			{
				HeroAllInfo hero;
				if (userInfo.getHeroAllInfoByUnitIndex(unitId, out hero, false))
				{
					int unithp = hero.serverHeroInfo.unitLevel.GetValue();
					int starLv = hero.serverHeroInfo.starLevel.GetValue();

					ItemQualityEnum qt = UI_Manager.getInstance().GetHeroQualityByHeroIndex(unitId);
					uiAtkMgr.SetCombatHeroInfo(GameObject_Combat, heroOnHaveLen, unithp, starLv, unitId, qt, 
						this.gameObject, "SelectUnitFromGUI", unitId);
					uiAtkMgr.SetCombatHeroExtra(GameObject_Combat, heroOnHaveLen, HandleUnitButtonPress, HandleUnitButtonDrag,
						HandleHeroButtonClick);

					// A hero entry with num 0 is shown as not surviving, with its skill timer
					// hidden.
					if (info.num.GetValue() == 0)
					{
						uiAtkMgr.SetCombatHeroIsSurvive(GameObject_Combat, heroOnHaveLen, false);
						uiAtkMgr.SetCombatHeroSkillCDActive(GameObject_Combat, heroOnHaveLen, false);
					}
					uiAtkMgr.SetCombatHeroSkillCD(GameObject_Combat, heroOnHaveLen, 100);
					heroOnHaveLen++;
				}
			}
			else
			{
				ushort unitNum = info.num.GetValue();
				int level = userInfo.GetMyUnitLevel(unitId);
				uiAtkMgr.SetCombatSoldiersInfo(GameObject_Combat, soldierOnHaveLen, level, unitNum, unitId, 
					this.gameObject, "SelectUnitFromGUI", unitId);
				uiAtkMgr.SetCombatSoldierExtra(GameObject_Combat, soldierOnHaveLen, HandleUnitButtonPress, HandleUnitButtonDrag);
				soldierOnHaveLen++;
			}
		}

		// The ally flag button is shown only when an ally army with at least one item exists.
		ConfraternityContributeArmyInfo allyInfo = GameManager.UserInfoMgr.GetAllyArmyInfo();
		if (allyInfo != null && allyInfo.items.Count != 0)
		{
			uiAtkMgr.SetCombatFlagActive(GameObject_Combat, true);
			uiAtkMgr.SetCombatButtonFlag(GameObject_Combat, gameObject, "SelectFlagFromUI", 0);
			uiAtkMgr.SetCombatButtonFlagExtra(GameObject_Combat, HandleUnitButtonPress, HandleUnitButtonDrag);
		}
	}

	private int GetCombatSoldierCount()
	{
		int soldierOnHaveLen = 0;
		UnitBaseInfo_Reader uBaseReader = DataReaderClassEx<UnitBaseInfo, UnitBaseInfo_Reader>.getInstance();
		foreach (ArmyInfo info in GameManager.UserInfoMgr.LastUseCombatArmyTemplate)
		{
			ushort unitId = info.unitIndex.GetValue();
			UnitBaseInfo _info = uBaseReader.getInfo(unitId);
			UnitsType_Enum utype = (UnitsType_Enum)_info.unitType.GetValue();
			if (utype == UnitsType_Enum.UnitsType_Hero)
			{
				continue;
			}
			else
			{
				soldierOnHaveLen++;
			}
		}
		return soldierOnHaveLen;
	}

	private void UpdatePopulationUI()
	{
		UI_Attack_Manager uiAtkMgr = UI_Attack_Manager.getInstance();
		uiAtkMgr.SetPopulation_Unit(UI_AttackerInfo, 1, mSpawner.PopulationLimit);
		uiAtkMgr.SetPopulation_Hero(UI_AttackerInfo, 1, mSpawner.HeroNumLimit);
	}

	public void NextOpponentNotEnoughRes()
	{
		GameManager._GMgr.ShowBuildingWarningInfo(HomelandMsgEnum.NotEnoughRes, 2);
	}

	/// <summary>
	/// Sets the AI grid for battleType, then places the attack deploy area 5 units along x and z
	/// from the origin and the camera base at the origin.
	/// </summary>
	private void SetViewPos()
	{
		mAiMgr.SetBattleGrid( battleType );
		Vector3 refPoint = Vector3.zero;
		// 显示放置区域
		mKillZoneMgr.DeployAreaController.SetAtkDeployAreaPos(refPoint + new Vector3(5f, 0, 5f));
		mCameraComponent.SetBasePosition(refPoint);
	}
	#region time
	/// <summary>
	/// Counts whole seconds down to 0, updating the timer each second. A duration of 3 shows 3, 2,
	/// 1 and 0 over three seconds, calls TryCustomCombatEnd at 0 and exits a second later; a
	/// negative start runs nothing.
	/// </summary>
	private IEnumerator TickCountDown(long duration)
	{
		while (duration >= 0)
		{
			CountDownImp(duration);
			if(duration == 0)
			{
				TryCustomCombatEnd( );
			}
			--duration;
			yield return new WaitForSeconds(1);
		}
	}

	/// <summary>
	/// Updates the combat timer and broadcasts OnBattleCountDown with the seconds left to the
	/// homeland UI stack.
	/// </summary>
	private void CountDownImp(long duration)
	{
		UI_Attack_Manager.getInstance().SetCombatTime(GameObject_Combat, (int)duration);
		HomelandUIMnger.BroadCast("OnBattleCountDown", (int)duration);
	}

	/// <summary>
	/// A revenge battle that is out of battle goes straight back to the homeland; every other call
	/// asks the logic to end the battle. BattleStart clears isRevengeBattle, so the scene-change
	/// path needs it set before BattleStart or again afterwards.
	/// </summary>
	public void TryCustomCombatEnd( )
	{
		if (!BeInBattle && GameManager.UserInfoMgr.isRevengeBattle)
		{
			GameManager.ChangeScene(GameStateEnum.GameState_GameHomeLand, LoadingUITypeEnum.Normal, false);
		}
		else
		{
			mLogicControl.BattleEnd();
		}
	}

	/// <summary>
	/// Instances return to the world map and clear TryShowCampaignResult; other modes return to the
	/// homeland.
	/// </summary>
	public void CloseCombatResultDialog()
	{
		if (battleType != BattleType.Instance)
		{
			GameManager.ChangeScene(GameStateEnum.GameState_GameHomeLand, LoadingUITypeEnum.Normal, false);
		}
		else
		{
			GameManager.ChangeScene(GameStateEnum.GameState_GameWorldmap, LoadingUITypeEnum.Normal, false);
			if(TryShowCampaignResult)
			{
				TryShowCampaignResult = false;
			}
		}
	}

	#endregion

	#region UI CALLBACK
	void ShowKilledArmy()
	{
	}

	void ShowLostArmy()
	{
	}

	/// <summary>
	/// True when the hero is below max level, its level equals evolveStage × 10 and its experience
	/// is exactly one below getAmount for that level. For example, evolve stage 2, level 20 and
	/// experience of getAmount(20) minus 1 give true.
	/// </summary>
	private bool NeedUpgardeHero(HeroAllInfo allInfo)
	{
		byte evolveStage = DataReaderClassEx<HeroExclusiveInfo, HeroExclusiveInfo_Reader>.getInstance().getInfo(allInfo.serverHeroInfo.unitIndex.GetValue())
			.evolveStage.GetValue();
		byte unitLevel = allInfo.serverHeroInfo.unitLevel.GetValue();
		uint experience = allInfo.serverHeroInfo.experience.GetValue();
		if(unitLevel == ExpInfoC_Reader.getMaxLv())
		{
			return false;
		}
		uint lvMinExp = ExpInfoC_Reader.getAmount(unitLevel);
		if ((evolveStage * 10 == unitLevel) && (experience == lvMinExp - 1))
		{
			return true;
		}
		return false;
	}

	/// <summary>
	/// Fills one hero row of the instance result. Below max level it takes the gained exp off the
	/// current total, looks up the level for that total, and turns it into experience within that
	/// level by subtracting the amount for one level below. At max level the row shows no gain.
	/// Quality is evolveStage minus 1.
	/// </summary>
	private void ShowSingleHeroExpUI(Hero hi, int exp, HeroAllInfo allInfo, int index)
	{
		UI_InstanceAccount_Data inst_uiData = (UI_InstanceAccount_Data)HomelandUIMnger.GetUIData(
			UI_Manager.UI_ObjectType.ResObject_CopyAccount);

		uint currentExp = hi.experience.GetValue();
		byte currentLv = hi.unitLevel.GetValue();
		int indexOfHero = hi.unitIndex.GetValue();
		byte evolveStage = DataReaderClassEx<HeroExclusiveInfo, HeroExclusiveInfo_Reader>.getInstance().getInfo(indexOfHero).evolveStage.GetValue();
		ItemQualityEnum quality = (ItemQualityEnum)(evolveStage - 1);
		if (currentLv != ExpInfoC_Reader.getMaxLv())
		{
			// A total of 1200 with 300 gained looks up the level for 900.
			int expAfter = (int)((long)currentExp - exp);
			byte lvAfter = ExpInfoC_Reader.getLv(expAfter);
			expAfter -= (int)ExpInfoC_Reader.getAmount(lvAfter - 1);
			inst_uiData.SetHeroExp(index, hi.unitIndex.GetValue(), quality, lvAfter, currentLv, expAfter, exp, false, NeedUpgardeHero(allInfo));
		}
		else
		{
			inst_uiData.SetHeroExp(index, hi.unitIndex.GetValue(), quality, currentLv, currentLv, 0, 0, true, false);
		}
	}

	/// <summary>
	/// Gives the same exp to each template entry that has hero info, numbering the rows in template
	/// order.
	/// </summary>
	private void ShowHeroExpUI(int exp)
	{
		int i = 0;
		foreach (ArmyInfo heroInfo in GameManager.UserInfoMgr.LastUseCombatArmyTemplate)
		{
			HeroAllInfo allInfo;
			if (GameManager.UserInfoMgr.getHeroAllInfoByUnitIndex(heroInfo.unitIndex.GetValue(), out allInfo, false))
			{
				Hero hi = allInfo.serverHeroInfo;
				ShowSingleHeroExpUI(hi, exp, allInfo, i++);
			}
		}
	}
	// 副本奖励ui
	private void ShowDungeonReward(List<RewardContentInfo> rewardContents)
	{
		// Pushes the instance result page and lists the summed rewards. Crystal, gold and diamond
		// are credited to the user, a hero reward is stored as newHeroIndex, and experience feeds
		// only the hero rows. On a win each participating hero's survive reward is credited, and
		// the tallies are moved into the list 2.5 s later.
		int tHeroIndex = 0;
		int num = 0;
		bool isWin = (gCtl.Combat_Result == BattleResult.BR_WIN);
		UI_InstanceAccount_Data inst_uiData
			= (UI_InstanceAccount_Data)HomelandUIMnger.Push(UI_Manager.UI_ObjectType.ResObject_CopyAccount);
		inst_uiData.SetAccountState(isWin);
		inst_uiData.SetNextButton(gameObject, "CloseAccountScore", 0);

		// Type codes index this table directly; -1 marks a type with no row yet. Rows of non-item
		// types are recorded so MoveHeroReward can merge into them.
		byte maxTypeValue = 14;
		int[] RewardIndexMap = new int[maxTypeValue];
		for (byte i = 0; i < maxTypeValue; ++i) RewardIndexMap[i] = -1;
		foreach (RewardContentInfo reward in rewardContents)
		{
			RewardContentType rewardType = (RewardContentType)reward.rewardType.GetValue();
			switch (rewardType)
			{
				case RewardContentType.RCT_CRYSTAL:
					GameManager.UserInfoMgr.GainRes2((int)reward.body.crystal.count.GetValue());
					break;
				case RewardContentType.RCT_GOLD:
					GameManager.UserInfoMgr.GainRes1((int)reward.body.gold.count.GetValue());
					break;
				case RewardContentType.RCT_DIAMOND:
					GameManager.UserInfoMgr.GainDiamond((int)reward.body.diamond.count.GetValue());
					break;
				case RewardContentType.RCT_HERO:
					tHeroIndex = reward.body.hero.heroType.GetValue();
					GameManager.UserInfoMgr.newHeroIndex = tHeroIndex;
					GameManager.UserInfoMgr.NewHeroComeIn = true;
					break;
				case RewardContentType.RCT_EXPERIENCE:
					uint exp = reward.body.exp.count.GetValue();
					ShowHeroExpUI((int)exp);
					// continue skips listing, so experience takes no row.
					continue;
			}
			UI_Struct_ComplexItem item = RewardUtils.Parse(reward);
			if (rewardType != RewardContentType.RCT_ITEM)
			{
				RewardIndexMap[(byte)rewardType] = num;
			}
			inst_uiData.SetRewardList(num, item);
			++num;
		}
		if( isWin )
		{
			foreach (ActorHero actor in mHeroParticipate)
			{
				TakeHeroSurviveReward(actor.unitAttribute.UnitID);
			}
			StartCoroutine(MoveHeroReward(2.5f, num, RewardIndexMap));
		}
		InstanceBaseInfoC info = DataReaderClassEx<InstanceBaseInfoC, InstanceBaseInfoC_Reader>.getInstance().getInfo((int)GameWorldmap.NowInstanceID);
		UI_AttackerInfo.SetActive(false);
	}

	/// <summary>
	/// Scales a reward in place by a percentage from commodity data when the matching character
	/// buff is active: with a value of 150, a count of 200 becomes 300. Type codes 2 and 1 scale
	/// the gold and crystal counts, 5 the experience count. The product is truncated to an integer.
	/// </summary>
	private RewardContentInfo SetResByWorkerAddition(RewardContentInfo rewardInfo)
	{
		UserInfoManager userInfo = GameManager.UserInfoMgr;
		CommodityInfoC comInfo = DataReaderClassEx<CommodityInfoC, CommodityInfoC_Reader>.getInstance().getInfo(1);
		if (userInfo.HasCharacterBuff(CharacterBuffType.CBT_INSTANCERE))
		{
			if (rewardInfo.rewardType.GetValue() == 2)
			{
				uint gold = rewardInfo.body.gold.count.GetValue();
				rewardInfo.body.gold.count.SetValue((uint)(gold * ((float)comInfo.value.GetValue() / 100.0f)));
			}
			else if (rewardInfo.rewardType.GetValue() == 1)
			{
				uint crys = rewardInfo.body.crystal.count.GetValue();
				rewardInfo.body.crystal.count.SetValue((uint)(crys * ((float)comInfo.value.GetValue() / 100.0f)));
			}
		}

		CommodityInfoC heroInfo = DataReaderClassEx<CommodityInfoC, CommodityInfoC_Reader>.getInstance().getInfo(3);
		if (userInfo.HasCharacterBuff(CharacterBuffType.CBT_HEROEXP))
		{
			if (rewardInfo.rewardType.GetValue() == 5)
			{
				uint exp = rewardInfo.body.exp.count.GetValue();
				rewardInfo.body.exp.count.SetValue((uint)(exp * ((float)heroInfo.value.GetValue() / 100.0f)));
			}
		}
		return rewardInfo;
	}


	/// <summary>
	/// Applies the same percentage scaling to a displayed item: crystal and gold when the first
	/// buff's time entry is non-null, experience when the second one is.
	/// </summary>
	private void GetShowResByWorkerAddition(UI_Struct_ComplexItem item)
	{
		UserInfoManager userInfo = GameManager.UserInfoMgr;
		time_t time1 = userInfo.GetCharacterBuffByType(CharacterBuffType.CBT_INSTANCERE);
		if (time1 != null)
		{
			CommodityInfoC comInfo = DataReaderClassEx<CommodityInfoC, CommodityInfoC_Reader>.getInstance().getInfo(1);
			if (item.m_Type == RewardContentType.RCT_CRYSTAL || item.m_Type == RewardContentType.RCT_GOLD)
			{
				item.m_Count = (int)(item.m_Count * ((float)comInfo.value.GetValue() / 100.0f));
			}
		}

		time_t time2 = userInfo.GetCharacterBuffByType(CharacterBuffType.CBT_HEROEXP);
		if (time2 != null)
		{
			CommodityInfoC heroInfo = DataReaderClassEx<CommodityInfoC, CommodityInfoC_Reader>.getInstance().getInfo(3);
			if (item.m_Type == RewardContentType.RCT_EXPERIENCE)
			{
				item.m_Count = (int)(item.m_Count * ((float)heroInfo.value.GetValue() / 100.0f));
			}
		}
	}

	/// <summary>
	/// Opens the hero info page for the rewarded hero as an owned hero; allInfo stays null if the
	/// user has no such hero.
	/// </summary>
	private void ShowRewardHeroInfo(RewardContentInfo rInfo)
	{
		ushort heroIndex = rInfo.body.hero.heroType.GetValue();

		HeroAllInfo allInfo = null;
		bool flag = GameManager.UserInfoMgr.getHeroAllInfoByUnitIndex(heroIndex, out allInfo, false);

		UI_Heroinfo_Data.HeroInfoParam objParam = new UI_Heroinfo_Data.HeroInfoParam();
		objParam.allInfo = allInfo;
		objParam.isOwnerHero = true;
		HomelandUIMnger.Push(UI_Manager.UI_ObjectType.ResObject_HeroInfo, objParam);
	}

	/// <summary>
	/// Opens the item info page built from the item's id, type, name and icon, with the description
	/// looked up by id and type.
	/// </summary>
	private void ShowRewardInfo(UI_Struct_ComplexItem item)
	{
		UI_Iteminfo_Data manager = (UI_Iteminfo_Data)HomelandUIMnger.Push(UI_Manager.UI_ObjectType.ResObject_ItemInfo);
		UI_Struct_ComplexInfo info;

		int index = item.m_ID;
		RewardContentType type = item.m_Type;
		info = new UI_Struct_ComplexInfo();
		info.m_Type = type;
		info.m_ID = index;
		info.m_Name_ID = item.m_Name_ID;
		info.m_Icon_ID = item.m_Icon_ID;
		info.m_Desc = (int)RewardUtils.GetRewardDesc(index, type);
		manager.Set_item_Info(info);
	}

	/// <summary>
	/// After the delay, moves the hero survive tallies into the result list in two passes. Items
	/// whose type already has a row add their count to it and leave the tally. The rest are
	/// appended as new rows from rewardDetailIndex on. A 0.8 s pause follows the first pass only if
	/// it moved something.
	/// </summary>
	IEnumerator MoveHeroReward(float delay, int rewardDetailIndex, int[] RewardIndexMap)
	{
		yield return new WaitForSeconds(delay);
		var node = heroRewardUIItem.First;
		bool existed = false;
		while (node != null) {
			var item = node.Value;
			byte typeCode = (byte)item.m_Type;
			if (RewardIndexMap[typeCode] != -1)
			{
				MoveSingleReward(item, RewardIndexMap[typeCode], false);
				var runToNext = node.Next;
				heroRewardUIItem.Remove(node);
				node = runToNext;
				existed = true;
			}
			else
			{
				node = node.Next;
			}
		}
		yield return new WaitForSeconds(existed ? 0.8f : 0);

		existed = false;
		node = heroRewardUIItem.First;
		while (node != null)
		{
			var item = node.Value;
			byte typeCode = (byte)item.m_Type;
			existed = true;
			MoveSingleReward(item, rewardDetailIndex, true);
			rewardDetailIndex++;
			node = node.Next;
		}
		yield return new WaitForSeconds(existed ? 0.5f : 0);
	}

	/// <summary>
	/// Removes the item from the attack UI, then either adds its count to an existing row or fills
	/// a new row, and plays the move effect towards that row.
	/// </summary>
	private void MoveSingleReward(UI_Struct_ComplexItem item, int rewardDetailIndex, bool isNew)
	{
		UI_InstanceAccount_Data inst_uiData
			= (UI_InstanceAccount_Data)HomelandUIMnger.GetUIData(UI_Manager.UI_ObjectType.ResObject_CopyAccount);

		GameObject account = GetAccountChallenge();
		UI_Account_Challenge_Manager manager = GetUIAccountChallengeMgr();
		UIEfxManager efxManager = UIEfxManager.getInstance();
		UI_Attack_Manager uiAttack = UI_Attack_Manager.getInstance();

		uiAttack.RewardG_List_Disappear(UI_AttackerInfo, item.m_ID);

		if(!isNew)
		{
			inst_uiData.ChangeRewardCount(rewardDetailIndex, item.m_Count);
			efxManager.ShowEfx_MoveheroReward_To_List(item.m_ID, rewardDetailIndex, item);
		}
		else
		{
			inst_uiData.SetRewardList(rewardDetailIndex, item);
			efxManager.ShowEfx_MoveheroReward_To_List(item.m_ID, rewardDetailIndex, item);
		}
	}

	/// <summary>
	/// Totals gold, crystal and rune-stone items from the rewards and credits them. On a win the
	/// looted amounts are held back until Res1BeforeRob and Res2BeforeRob are taken, so those
	/// snapshots leave out the loot: reward gold 500 with 300 looted credits 200, takes the
	/// snapshot, then credits 300. The page shows the reduced totals.
	/// </summary>
	private void ShowPvPReward(List<RewardContentInfo> rewardContents)
	{
		GameObject account = GetAccountChallenge();
		UI_Account_Challenge_Manager manager = GetUIAccountChallengeMgr();
		UserInfoManager userInfo = GameManager.UserInfoMgr;

		uint goldAdd = 0;
		uint crystalAdd = 0;
		uint exploitAdd = 0;
		uint runeStoneId = userInfo.getRuneStoneTypeId();

		foreach (RewardContentInfo reward in rewardContents)
		{
			RewardContentType rewardType = (RewardContentType)reward.rewardType.GetValue();
			if (rewardType == RewardContentType.RCT_CRYSTAL)
			{
				crystalAdd += reward.body.crystal.count.GetValue();
			}
			else if (rewardType == RewardContentType.RCT_GOLD)
			{
				goldAdd += reward.body.gold.count.GetValue();
			}
			else if(rewardType == RewardContentType.RCT_ITEM && reward.body.item.itemType.GetValue() == runeStoneId)
			{
				exploitAdd += reward.body.item.count.GetValue();
			}
		}

		if (Combat_Result == BattleResult.BR_WIN)
		{
			goldAdd -= userInfo.DefSnatchRes1Num;
			crystalAdd -= userInfo.DefSnatchRes2Num;
		}
		userInfo.GainGold(goldAdd);
		userInfo.Res1BeforeRob = userInfo.MyResources.Res1;
		userInfo.GainCrystal(crystalAdd);
		userInfo.Res2BeforeRob = userInfo.MyResources.Res2;

		if (Combat_Result == BattleResult.BR_WIN)
		{
			userInfo.GainGold(userInfo.DefSnatchRes1Num);
			userInfo.GainCrystal(userInfo.DefSnatchRes2Num);
		}
		manager.Set_RateInfo(account, (UI_Type_BattleEvaluate)userInfo.campainScore, 
			userInfo.campainStar, userInfo.campainProgressRate,
			BuildingInfoSpot.GetTimeString(userInfo.campainTime), (int)goldAdd, (int)crystalAdd, (int)exploitAdd);
		manager.SetButton_info1(account, base.gameObject, "CloseAccountScore", 0);
		manager.SetButton_info2(account, base.gameObject, "CloseAccountScore", 0);
		manager.SetPage_SwitchTo(account, UI_Type_AccountPage.Attack);
		manager.Display(account);
	}

	/// <summary>
	/// Closes the battle-end prompt and the attack UI, sums a copy of Campaign_RewardInfo and shows
	/// the dungeon reward page with the win state.
	/// </summary>
	void ShowInstanceResult()
	{
		GUIMsgManager.CloseTryBattleEnd();

		UI_Attack_Manager.getInstance().EndInstanceBattle(UI_AttackerInfo, true);
		UI_Attack_Manager.getInstance().CombatClose(GameObject_Combat);

		GameObject account = GetAccountChallenge();
		UI_Account_Challenge_Manager accountmgr = GetUIAccountChallengeMgr();

		int i = 0;
		List<RewardContentInfo> tRewardList = new List<RewardContentInfo>();
		if (Campaign_RewardInfo != null)
		{
			tRewardList.AddRange(Campaign_RewardInfo.ToArray());
		}
		List<RewardContentInfo> rewardContent = RewardUtils.SumRewardContent(tRewardList);
		ShowDungeonReward(rewardContent);
		accountmgr.SetAttack_State(account, gCtl.Combat_Result == BattleResult.BR_WIN);
	}

	/// <summary>
	/// Same flow as ShowInstanceResult, but it shows the PvP reward page.
	/// </summary>
	void ShowPvPResult()
	{
		GUIMsgManager.CloseTryBattleEnd();

		UI_Attack_Manager.getInstance().Disappear(UI_AttackerInfo);
		UI_Attack_Manager.getInstance().CombatClose(GameObject_Combat);

		GameObject account = GetAccountChallenge();
		UI_Account_Challenge_Manager accountmgr = GetUIAccountChallengeMgr();

		ShowKilledArmy();
		ShowLostArmy();

		int i = 0;
		List<RewardContentInfo> tRewardList = new List<RewardContentInfo>();
		if (Campaign_RewardInfo != null)
		{
			tRewardList.AddRange(Campaign_RewardInfo);
		}
		List<RewardContentInfo> rewardContent = RewardUtils.SumRewardContent(tRewardList);
		ShowPvPReward(rewardContent);
		accountmgr.SetAttack_State(account, gCtl.Combat_Result == BattleResult.BR_WIN);
		// pvp消耗体力
		GameManager.UserInfoMgr.ConsumePvpStamina();
	}

	/// <summary>
	/// Shows the level page with the win state. On a win it sends an overthrow request for the hero
	/// in the template's first entry.
	/// </summary>
	void ShowDuelResult()
	{
		GUIMsgManager.CloseTryBattleEnd();

		UI_Attack_Manager.getInstance().Disappear(UI_AttackerInfo);
		UI_Attack_Manager.getInstance().CombatClose(GameObject_Combat);

		GameObject account = GetAccountChallenge();
		UI_Account_Challenge_Manager accountmgr = GetUIAccountChallengeMgr();

		bool isWin = gCtl.Combat_Result == BattleResult.BR_WIN;
		accountmgr.SetPage_SwitchTo(account, UI_Type_AccountPage.Level);
		accountmgr.ShowButton_Next(account);
		accountmgr.SetLevel_individual_ModeState(account, isWin);
		accountmgr.SetLevel_BottomButton(account, gameObject, "CloseAccountScore", 0);
		accountmgr.Display(account);

		UserInfoManager userInfo = GameManager.UserInfoMgr;
		if (isWin)
		{
			List<ArmyInfo> topInfo = userInfo.LastUseCombatArmyTemplate;
			uint heroInstanceId;
			userInfo.GetHeroInstanceIdByUnitIndex(topInfo[0].unitIndex.GetValue(), out heroInstanceId);
			P_CM_OverthrowColonize_Req req = new P_CM_OverthrowColonize_Req();
			req.heroID.SetValue(heroInstanceId);
			GameManager.NetMgr.SendNetMessage(req, false);
		}
		// duel消耗体力
		GameManager.UserInfoMgr.ConsumePvpStamina();
	}

	/// <summary>
	/// Shows the hero reward dialog after the delay, with its close button bound to
	/// CloseRewardHeroUI.
	/// </summary>
	IEnumerator ShowRewardHeroDlg(float delay, int rewardHeroIndex)
	{
		yield return new WaitForSeconds(delay);

		GameObject RewardHeroUI = GetRewarHeroUI();
		UI_GetHero_Manager.getInstance().SetHero_Data(RewardHeroUI, rewardHeroIndex);
		UI_GetHero_Manager.getInstance().SetButton_Close(RewardHeroUI, this.gameObject, "CloseRewardHeroUI", 0);
		UI_GetHero_Manager.getInstance().Display(RewardHeroUI);
	}

	void CloseRewardHeroUI()
	{
		UI_GetHero_Manager.getInstance().Disappear(GetRewarHeroUI());
	}

	public void Change2BattleResultPage2()
	{
		GetUIAccountChallengeMgr().SetPage_SwitchTo(UI_Account_challenge, UI_Type_AccountPage.Account);
	}

	public void ChangeInstanceResultPage2()
	{
		GetUIAccountChallengeMgr().SetPage_SwitchTo(UI_Account_challenge, UI_Type_AccountPage.Account);
	}

	/// <summary>
	/// Clears the collected rewards, hides the result page and leaves the scene: instances go to
	/// the world map unless IsAllianceSecretRuin is set, and everything else goes to the homeland.
	/// The flag is cleared afterwards.
	/// </summary>
	void CloseAccountScore()
	{
		Campaign_RewardInfo.Clear();
		GetUIAccountChallengeMgr().Disappear(UI_Account_challenge);
		if (battleType == BattleType.Instance && !IsAllianceSecretRuin)
		{
			GameManager.ChangeScene(GameStateEnum.GameState_GameWorldmap, LoadingUITypeEnum.Normal, false);
		}
		else
		{
			GameManager.ChangeScene(GameStateEnum.GameState_GameHomeLand, LoadingUITypeEnum.Normal, false);
		}
		IsAllianceSecretRuin = false;
	}

	/// <summary>
	/// Returns to the homeland with the last ChangeScene argument set to true, where the other
	/// exits pass false.
	/// </summary>
	void FadeInChangeSceneToHomeLand(params object[] args)
	{
		GameManager.ChangeScene(GameStateEnum.GameState_GameHomeLand, LoadingUITypeEnum.Normal, true);
	}

	#region hero ui
	/// <summary>
	/// Heroes placed in this battle, in placement order; GetHeroOnField and ShowDungeonReward read
	/// it.
	/// </summary>
	private List<ActorHero> mHeroParticipate = new List<ActorHero>(4);
	/// <summary>
	/// Hero whose targeted skill is armed; 0 means none.
	/// </summary>
	private ushort mHeroIndexSelected;

	/// <summary>
	/// HP as a percentage: 30 of 120 gives 25.
	/// </summary>
	public void SetUIHeroHP(ushort uid, float CurrHp, float FullHp)
	{
		UI_Attack_Manager.getInstance().SetHeroHP(UI_AttackerInfo, uid, (float)(CurrHp / FullHp) * 100);
	}

	public void RefreshHeroSkillCD(ushort HeroIndex, float time)
	{
		UI_Attack_Manager.getInstance().SetHeroSkillCD(UI_AttackerInfo, HeroIndex, time);
	}

	public void SetHeroSkillReady(ushort HeroIndex, bool isReady)
	{
		UI_Attack_Manager.getInstance().SetHeroSkillReady(UI_AttackerInfo, HeroIndex, isReady);
	}

	public void SetCombatHeroSkill(int index, float CD)
	{
		UI_Attack_Manager.getInstance().SetCombatHeroSkillCD(GameObject_Combat, index, CD);
	}

	public void SetCombatHeroSurvive(int index, bool isSurvive)
	{
		UI_Attack_Manager.getInstance().SetCombatHeroIsSurvive(GameObject_Combat, index, isSurvive);
	}

	/// <summary>
	/// Mathf.RoundToInt sends halves to the even neighbour, so 2.5 gives 2 and 3.5 gives 4.
	/// </summary>
	public void ChangeHeroSkillCD(ushort HeroIndex, float delta)
	{
		int deltaInt = Mathf.RoundToInt(delta);
		UI_Attack_Manager.getInstance().SetHeroSkillCD_Shorten(UI_AttackerInfo, HeroIndex, deltaInt);
	}

	public void SetCombatHeroSkillCDActive(int index, bool isShow)
	{
		UI_Attack_Manager.getInstance().SetCombatHeroSkillCDActive(GameObject_Combat, index, isShow);
	}

	public void RefreshHeroSkillCDTime(ushort HeroIndex, int time)
	{
		UI_Attack_Manager.getInstance().SetHeroSkillCD_Label(UI_AttackerInfo, HeroIndex, time);
	}

	public void SetHeroStatus(ushort HeroIndex, bool flagStatus)
	{
		UI_Attack_Manager.getInstance().SetHeroIsFight(UI_AttackerInfo, HeroIndex, flagStatus);
	}

	public void SetHeroDead(ushort HeroIndex, bool flagAlive)
	{
		UI_Attack_Manager.getInstance().SetHeroIsAlive(UI_AttackerInfo, HeroIndex, flagAlive);
	}

	public void SetHeroHP(ushort HeroIndex)
	{
		UI_Attack_Manager.getInstance().SetHeroHP(UI_AttackerInfo, HeroIndex, 0);
	}

	public ActorHero[] GetHeroList()
	{
		return mHeroParticipate.ToArray();
	}
	/// <summary>
	/// 添加英雄至作战中英雄列表
	/// </summary>
	/// <param name="hero"></param>
	public void AddHero2BattleField(ActorHero hero)
	{
		mHeroParticipate.Add(hero);
		// In instances the hero's survive reward is shown after one second;
		// RemoveHeroFromBattleField takes it away again.
		if (battleType == BattleType.Instance)
		{
			StartCoroutine(AddSurviveReward(1f, hero));
		}
	}

	public void RemoveHeroFromBattleField(ActorHero hero)
	{
		mHeroParticipate.Remove(hero);
		if (battleType == BattleType.Instance)
		{
			RemoveSurviveReward(hero.unitAttribute.UnitID);
		}
	}

	/// <summary>
	/// Shows a floating reward 5 units above the hero, adds it to the UI tally at once, and updates
	/// the attack UI after the delay.
	/// </summary>
	IEnumerator AddSurviveReward(float delay, ActorHero hero)
	{
		ushort heroIndex = hero.unitAttribute.UnitID;
		RewardContentInfo reward = GetHeroSurviveReward(heroIndex);
		UI_Struct_ComplexItem item = RewardUtils.Parse(reward);
		Vector3 pos = hero.getPerformer().getPosition() + Vector3.up * 5;
		AddHeroUIReward(item);
		UIEfxManager.getInstance().ShowEfx_AttackUI_heroReward(Camera.main, pos, item);
		yield return new WaitForSeconds(delay);
		UI_Attack_Manager.getInstance().ChangeHeroReward(UI_AttackerInfo, item);
	}

	/// <summary>
	/// Subtracts the reward from the tally, sends the negated count to the attack UI so its display
	/// drops by the same amount, then drops the hero's reward entry.
	/// </summary>
	private void RemoveSurviveReward(ushort heroIndex)
	{
		RewardContentInfo reward = GetHeroSurviveReward(heroIndex);
		UI_Struct_ComplexItem item = RewardUtils.Parse(reward);
		RemoveHeroUIReward(item);
		item.m_Count *= -1;
		UI_Attack_Manager.getInstance().ChangeHeroReward(UI_AttackerInfo, item);
		RemoveHeroSurviveReward(heroIndex);
	}

	/// <summary>
	/// Returns the first hero on the field with the given unit id, or null.
	/// </summary>
	public ActorHero GetHeroOnField(ushort heroIndex)
	{
		foreach (var actor in mHeroParticipate)
		{
			if (actor.unitAttribute.UnitID == heroIndex)
			{
				return actor;
			}
		}
		return null;
	}

	/// <summary>
	/// Stores the armed hero and highlights it in the attack UI when it is on the field.
	/// </summary>
	public ushort SelectedHero
	{
		set
		{
			mHeroIndexSelected = value;
			ActorHero actor = GetHeroOnField(value);
			if (actor != null)
			{
				UI_Attack_Manager.getInstance().SetHeroselect(UI_AttackerInfo, value);
			}
			else
			{
				actor.getPerformer().SetSkillRangeRingRadius(false, 0f, 0f);
			}
		}
	}

	/// <summary>
	/// Hides the armed hero's range ring and UI highlight. The index is cleared even when the hero
	/// is no longer on the field.
	/// </summary>
	public void DeSelectCurrHero()
	{
		if (mHeroIndexSelected == 0)
		{
			return;
		}
		ActorHero actor = GetHeroOnField(mHeroIndexSelected);
		if (actor != null)
		{
			actor.getPerformer().SetSkillRangeRingRadius(false, 0f, 0f);
			UI_Attack_Manager.getInstance().SetHeroUnselect(UI_AttackerInfo, actor.unitAttribute.UnitID);
		}
		mHeroIndexSelected = 0;
	}
	#endregion

	/// <summary>
	/// Hero skill button path. It fails outside battle, for a hero not on the field, during a
	/// forced skill guide, and while the skill cools down, which also shows a message. Instant
	/// skills fire at the hero's own position and return false. Other skills clear the unit
	/// selection and arm the hero, showing the range ring for indirect ones, so the next tap casts
	/// through FingerDownEventHandler; these return true.
	/// </summary>
	private bool TryCastHeroSkill(ushort unitId)
	{
		if (!BeInBattle)
		{
			return false;
		}
		ActorHero actor = GetHeroOnField(unitId);
		if (actor == null)
		{
			return false;
		}
		if (TutorialUtils.forceSkillGuide)
		{
			return false;
		}
		if (!actor.IsIntvSkillCooledDown())
		{
			GameManager._GMgr.TryShowSkillMessage(MsgDlgType_Enum.MsgDlgType_ScreenMessage_10, GameStateEnum.GameState_GameAttack);
			return false;
		}
		if (actor.InitSkillOpType() == SOT_SKILLOPTYPE.INSTANT)
		{
			actor.ApplyHeroSkill(CellHelp.Pos2DToVec3(actor.getPos()));
		}
		else
		{
			if (actor.InitSkillOpType() == SOT_SKILLOPTYPE.INDIRECT)
			{
				float[] range = actor.GetSkillRangeRadius();
				actor.getPerformer().SetSkillRangeRingRadius(true, range[0], range[1]);
			}
			mUnitBaseInfoCached = null;
			SelectedHero = unitId;
			GameManager._GMgr.Show_ScreenMessage_Hint(548, 2f);
			JokerEventSender.SendHeroSkillReady(unitId);
			return true;
		}
		return false;
	}

	/// <summary>
	/// Button callback, called by name with the unit id as an int. It selects that unit type and
	/// leaves ally mode. Selecting a hero drops a different armed hero; selecting a soldier drops
	/// any armed hero.
	/// </summary>
	void SelectUnitFromGUI(int par)
	{
		UI_Attack_Manager uiAtkMgr = UI_Attack_Manager.getInstance();
		ushort unitId = (ushort)par;
		mUnitBaseInfoCached = DataReaderClassEx<UnitBaseInfo, UnitBaseInfo_Reader>.getInstance().getInfo(unitId);
		byte type = mUnitBaseInfoCached.unitType.GetValue();
		mReadyToSpawnAllyArmy = false;
		if ( type == (byte)UnitsType_Enum.UnitsType_Hero )
		{
			if( unitId != mHeroIndexSelected)
			{
				DeSelectCurrHero();
			}
			uiAtkMgr.SetHeroCheckEnable(GameObject_Combat, unitId, true);
			JokerEventSender.SendPickHero(unitId);
		}
		else
		{
			DeSelectCurrHero();
			uiAtkMgr.SetSoldierCheckEnable(GameObject_Combat, unitId, true);
			JokerEventSender.SendChangeToUnit(unitId);
		}
		uiAtkMgr.SetCombatFlagCheckBoxActive(GameObject_Combat, false);


		if (GuideInstance<QuestGuider>.getInstance().GetAcionQueue() > 0)
		{
			UITouchTipsManager.getInstance().Clear_All_Tips();
		}
		JokerEventSender.SendShowUI(JokerEvent.SHOW_UI_TYPE.SUT_COMBAT_HERO, true);
		JokerEventSender.SendShowUI(JokerEvent.SHOW_UI_TYPE.SUT_COMBAT_SOLDIER, true);
	}

	/// <summary>
	/// Enters ally mode, so the next tap or long press places the ally army instead of a unit.
	/// </summary>
	void SelectFlagFromUI()
	{
		mReadyToSpawnAllyArmy = true;
		UI_Attack_Manager.getInstance().SetCombatFlagCheckBoxActive(GameObject_Combat, true);
	}

	/// <summary>
	/// Set when a unit button is dragged between press and release.
	/// </summary>
	private bool mDragged = false;

	/// <summary>
	/// On release after a drag, deploys at the touch point with count 0, which places all remaining
	/// stock of the selected unit, then switches units if it ran out. A press and release without a
	/// drag deploys nothing here.
	/// </summary>
	void HandleUnitButtonPress(GameObject obj, bool isPress)
	{
		if (isPress)
		{
			mDragged = false;
		}
		else
		{
			if (mDragged)
			{
				TryDeployAtFingerPosition(UICamera.currentTouch.pos, 0);
				TrySwitchUnitAfterDeploy();
			}
		}
	}

	void HandleUnitButtonDrag(GameObject obj, Vector2 delta)
	{
		if(!mDragged)
		{
			mDragged = true;
		}
	}

	/// <summary>
	/// Uses the selected unit's id, so a hero must first have been selected through its button.
	/// </summary>
	void HandleHeroButtonClick(GameObject obj)
	{
		TryCastHeroSkill(mUnitBaseInfoCached.id.GetValue());
	}

	#endregion

	private struct UnDeadArmyInfo
	{
		public ArmyInfo armyInfo;
		public Pos2D pos;
	}
}
