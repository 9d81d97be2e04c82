/*
 * Runs the homeland scene from one MonoBehaviour published in the static gCtl. It binds scene
 * objects to building slots, keeps the building list in step with the server records, and turns
 * taps, button callbacks and server replies into queued HomelandAction commands that DoAction runs
 * each frame through Update and UpdateMe. The static OnLoadStart and OnLoadEnd are polled during
 * loading: they send the needed requests and report when the replies are in. Start must run
 * LinkBuildings first, because UnlockGround, SetBuildings and the tap raycast index into the slot
 * lists and waypoints it fills. The same class also stages another player's land with a timed ruin
 * show, and an alliance land placed far above the main one.
 */
using System.Collections.Generic;
using System.Collections;
using UnityEngine;
using inch.dramevo;
using inch.mobile.utils;
using ICSharpCode.SharpZipLib.Zip;
using ObraDor;

/// <summary>
/// Several callbacks here are bound to UI buttons by their method name as a string:
/// SetFlagFocusSlot, SwitchInitCameraPosition, SwitchCameraFollow, CloseRobedUI, ShowDefMail,
/// OpenMemberCenter, ConfirmToExit and SwitchAccount. DemolishFort, ReapMines, Sabotage and
/// RotateBack are started through Invoke by name. Renaming any of them breaks the binding without a
/// compile error.
/// </summary>
public class GameHomeland : MonoBehaviour 
{
	#region in build

	/// <summary>
	/// Effect that UpdateMe spawns at a slot's position in the frame the slot's status leaves the
	/// Build state; AddParticle destroys it three seconds later.
	/// </summary>
	public const string BuildCompleteEfxName = "Efx/HomeLand/Construction/Building_Destruct";
	public const string UpgradeCompleteEfxName = "Efx/HomeLand/Construction/Building_Destructt";

	/// <summary>
	/// Height at which TrySetupAllianceLand places the alliance land prefab. AllianceLandToHomeland
	/// raises the camera's look-at point by the same amount, so both places must keep using this
	/// one value for the camera to land on the prefab.
	/// </summary>
	private const float AllianceLandLocY = 20000.0f;

	#endregion
/// <summary>
/// Set to the newest instance in Awake. Several methods here, such as AskForUpgrade and the barrack
/// switch actions, reach the controller through it rather than through this.
/// </summary>
public static GameHomeland gCtl;
/// <summary>
/// Created at the end of Start with the base start waypoint found by LinkBuildings; ReqBuyNewNerd
/// actions go through it.
/// </summary>
private NerdCommander nerdCmd;
	/// <summary>
	/// Created in Start only for the owner's view, so CitizenManager returns null while another
	/// player's land is shown.
	/// </summary>
	private Revenuer mRevenuer;
	/// <summary>
	/// Change2DefenceScene spends half of this, 0.375 seconds, on each timing argument of its
	/// camera move before switching scene.
	/// </summary>
	private float maxBlackScreenTime = 0.75f;
	
	private Transform sceneNodeObj;
	/// <summary>
	/// Sway timer of the scene root: x is the elapsed seconds and y the length of the current
	/// cycle, which SetupSceneRot sets to six seconds.
	/// </summary>
	private Vector2 timeSceneRot;
	private Quaternion fromQuat;
	private Quaternion targetQuat;
	/// <summary>
	/// Base position that the vertical bob of UpdateSceneRot is added to.
	/// </summary>
	private Vector3 sceneBasePos;
	private ArmyTemplateGUICtrl armyTemplateGUICtrl;

private HomelandViewerType mCurrentPerspective;
/// <summary>
/// Static so it survives scene changes. Callers set it through CurrentViewerType before this scene
/// loads, and Start copies it into mCurrentPerspective, which is the value the rest of the class
/// reads.
/// </summary>
private static HomelandViewerType smCurrentViewerType;
private HomeLandUiState NowInUiState;
/// <summary>
/// Static, so OnLoadEnd registers the role with the SDK and sets up the binding callback once per
/// run of the app, not on every homeland load.
/// </summary>
private static bool firstLoad = true;
private static bool flagFirstGetIn = true;
/// <summary>
/// Static cache of GameManager.UserInfoMgr, filled in Start. Until the first Start has run it is
/// null, which is why ResetHomeland tests it.
/// </summary>
private static UserInfoManager uim;
/// <summary>
/// Main land waypoints A_001, A_002 and so on, filled by LinkBuildings. UnlockGround hands each new
/// slot the waypoint at the slot's global index, so there must be at least as many waypoints as
/// slots across all opened lands.
/// </summary>
private List<Transform> mainLandWayPoints;
private Transform baseStartPoint;
	
	private static GameObject ui_BuildingMenu;
	private static GameObject ui_Smithy; //Choose to go forge or refine
	private static GameObject ui_AccountScore;
	private static GameObject ui_House; //House infomation
	private static GameObject ui_Barrack; //Barrack infomation, according to 3 types
	/// <summary>
	/// Function slots. LinkBuildings adds the castle as entry 0, and GetBuildingSlot returns that
	/// entry for the special index 255.
	/// </summary>
	private List<GameBuildingSlot> functionSlots;
	/// <summary>
	/// Ordinary slots in the order UnlockGround registers them. Each slot's SlotIndex equals its
	/// position here, which is why server slot indexes can be used directly as list indexes.
	/// </summary>
	private List<GameBuildingSlot> buildingSlots;
	/// <summary>
	/// Every live building instance. Lookups by type return the first match, so code that goes by
	/// type treats each type as having a single building.
	/// </summary>
	private List<IGameBuilding> buildings;
	//Passing data
	private bool flagHaveOperate=false;
	/// <summary>
	/// Seconds the current operation has waited for its acknowledgment; past one second UpdateMe
	/// gives up and clears flagHaveOperate.
	/// </summary>
	private float operateAckWait = 0.0f;
	/// <summary>
	/// Costs that UpgradeTo charges when the upgrade acknowledgment action runs.
	/// </summary>
	private int operateGoldCost=0;
	private int operateStoneCost=0;
	private int operateCrystalCost=0;
	private int operateDiamondCost = 0;
	/// <summary>
	/// Slot chosen when a request is sent. It is kept so BuildTo reaches the slot the request was
	/// made for, even if the selection changes before the reply.
	/// </summary>
	private int actionTakePlaceSlot=0;
	private bool actionTakePlaceFunctionSlot=false;
	//Action list
	private List<HomelandAction> actionList=new List<HomelandAction>();
	/// <summary>
	/// Scratch parameter shared between steps. Confirm-window actions store their parameter here,
	/// and later steps read it back: ReqNowSlotDestroy and the destroy action as a building ID,
	/// ReqOpenGround as a land index, BuildTo as a building type. Opening another such window in
	/// between overwrites it.
	/// </summary>
	private int actionPara1=0;
	/// <summary>
	/// Seconds waited for the head of actionList; reset to zero each time an action runs.
	/// </summary>
	private float nowTime;
	/// <summary>
	/// Slot whose diamond cost SpendNowSlotDiaCost charges before falling back to the selected
	/// slot; the house-to-barrack switch sets it.
	/// </summary>
	private GameBuildingSlot spendMoneySlot;
	/// <summary>
	/// Parallel lists: entry i of particleTimeList is the remaining lifetime in seconds of particle
	/// i, so both must be added to and removed from at the same index.
	/// </summary>
	private List<GameObject> particleList = new List<GameObject>();
	private List<float> particleTimeList = new List<float>();
	#region Selection control stuff
	/// <summary>
	/// Index of the selected slot in the list chosen by nowSelectedSlotType, or -1 when nothing is
	/// selected.
	/// </summary>
	private int nowSelectedSlotIndex;
	/// <summary>
	/// Kind of the last tap target, set by UpdateSelectSlot: 0 ordinary slot, 1 function slot, 2
	/// achievement statue, 9 alliance slot, -1 nothing.
	/// </summary>
	private int nowSelectedSlotType = 0;
	private GameBuildingSlot m_nowSelectedSlot;
	/// <summary>
	/// Read-only view of the selection; unlike assigning nowSelectedSlot, reading it sends no pick
	/// event.
	/// </summary>
	public GameBuildingSlot TheNowSelectedSlot
	{
		get
		{
			return m_nowSelectedSlot;
		}
	}

	public int NowSelectedSlotIndex
	{
		get
		{
			return nowSelectedSlotIndex;
		}
	}

	/// <summary>
	/// Four lands, A to D: the ground objects and their slot groups, filled by LinkBuildings. Entry
	/// 0 is the main land.
	/// </summary>
	private GameObject[] groundList;
	private GameObject[] slotList;
	
	public GameObject UI_Config;
	
	private BuildingDetailType_Enum flagUpgradeTechType;
	
private float[] ExpectedScreen = { 800f, 480f };
private float[] dockingPadding = { 200f, 200f };

float[] rAreaSize = new float[] { 100f, 100f };

/// <summary>
/// Depot counts, recomputed by UpdateStorageResCount.
/// </summary>
private int res1StorageCount = 0;
private int res2StorageCount = 0;
private int res3StorageCount = 0;
/// <summary>
/// Set by SetBuildings. UpdateMe's call to UpdateStorageResCount clears it and recounts once, so
/// the work runs on the frame after each rebuild rather than every frame.
/// </summary>
public bool flagUpdateStorageRes = false;

#endregion

/// <summary>
/// Set to 30 by SetViewAttacker.
/// </summary>
private float viewTimeCountDown=0;
ushort GameMainRandomSeed;
/// <summary>
/// One-pixel black texture built in Start.
/// </summary>
private Texture2D dot;
public Material selectionMat;
private AudioPlayer ap;
/// <summary>
/// While true, UpdateSelectSlot ignores taps; set through BlockSloUpdate.
/// </summary>
private bool mBlockSlotUpdate;
private UI_InformationBox_Data mInfoBox;
/// <summary>
/// Effects and sounds for the attacked-land show. SetupVictismPunishment loads them, and OnDestroy
/// drops them for the attacker view.
/// </summary>
private GameObject mExplosionPrefab;
private GameObject mSmokePrefab;
private AudioClip mExplosionSE1;
private AudioClip mExplosionSE2;

public NerdCommander GetNerdCommander()
{
	return nerdCmd;
}

public Revenuer CitizenManager
{
	get { return mRevenuer; }
}

/// <summary>
/// Starts a new six-second sway from the current rotation toward a random tilt about x and z.
/// Integer Random.Range excludes its upper bound, so each angle is a whole hundredth of a degree
/// from -1.00 to 0.99. The root is moved to the origin.
/// </summary>
private void SetupSceneRot()
{
	fromQuat = sceneNodeObj.rotation;
	timeSceneRot = new Vector2(0f, 6f);
	targetQuat = Quaternion.Euler(UnityEngine.Random.Range(-100, 100) * 0.01f, 0f, UnityEngine.Random.Range(-100, 100) * 0.01f);
	sceneNodeObj.position = Vector3.zero;
}

/// <summary>
/// Advances the sway by the frame time. When the cycle is over, it snaps to the target and starts
/// the next cycle from there, so the tilt wanders from one random target to the next without jumps.
/// </summary>
private void UpdateSceneRot()
{
	if (timeSceneRot.x < timeSceneRot.y)
	{
		timeSceneRot.x += Time.deltaTime;
		float t = timeSceneRot.x / timeSceneRot.y;
		// Smoothstep easing, slow at both ends: t = 0.25 becomes 0.0625 * 2.5 = 0.15625, and t =
		// 0.5 stays 0.5.
		t = t * t * (3f - 2f * t);
		sceneNodeObj.rotation = Quaternion.Lerp(fromQuat, targetQuat, t);
		// Bob curve: |t - 0.5| - 0.5 is 0 at both ends of the cycle and -0.5 in the middle. Scaled
		// by 0.5, the root sinks 0.25 units below its base halfway through, then rises back.
		t = Mathf.Abs(t - 0.5f) - 0.5f;
		sceneNodeObj.position = sceneBasePos + new Vector3(0f, t * 0.5f, 0f);
	}
	else
	{
		sceneNodeObj.rotation = targetQuat;
		SetupSceneRot();
	}
}

/// <summary>
/// Static viewer type for the next homeland load, stored in smCurrentViewerType.
/// </summary>
public static HomelandViewerType CurrentViewerType
{
	get { return smCurrentViewerType; }
	set { smCurrentViewerType = value; }
}

public bool isShowCombatArmyTemplateUI;

public bool flagMatchAnother = false;

Vector3 mHitPos = Vector3.zero;

bool flagShowBoundBox = false;

GameObject uiAttackMessageUI;
GameObject uiSysSettingUI;

////////////////////////////////////////////////////////分割线 以下为功能函数

#region Loading Functions

public static void OnLoadStart(object o)
{
	// Called when loading starts. For the owner, clearing TryUpdateMyBuildInfo makes the next
	// OnLoadEnd send the whole batch of data requests again; the custom status data and presents
	// are then requested.
	if (CurrentViewerType == HomelandViewerType.Owner)
	{
		GameManager.UserInfoMgr.TryUpdateMyBuildInfo = false;
	}
	
	LoadNewStatusDataFromSrv();
	UserInfoManager.LoadPresentRequest();
}

/// <summary>
/// Polled while the loading screen is up, until it returns true. The first call that finds
/// TryUpdateMyBuildInfo false sends every data request and returns false. Later calls return false
/// until the achievement, homeland and defence-army replies are in and the present info has
/// finished loading. The SDK role setup runs once between those checks.
/// </summary>
public static bool OnLoadEnd(object o)
{
	// 检查战斗的地图是否加载完整。
	if (GameManager.UserInfoMgr.isBeingAttack || GameManager.NetMgr.Get_SendRevMsgState(291) != NetManager.MsgSendInfoEnum.Send_Recv_OK)
	{
		// Waits while the player is under attack, or while message 291 has not finished its send
		// and receive.
		return false;
	}
	// HomeLand的地图检查
	if (GameManager.UserInfoMgr.IsEnterHomeland == false)
	{
		return false;
	}
	//主动通知服务器加载多角色时需要的信息
	if (!GameManager.UserInfoMgr.TryUpdateMyBuildInfo)
	{
		// Set before sending so the batch goes out once per load. The reply flags are cleared
		// first so that values left true by a previous load cannot let the checks below pass
		// early.
		GameManager.UserInfoMgr.TryUpdateMyBuildInfo = true;

		GameManager.UserInfoMgr.NeedUpdateMyBuildInfo = false;
		GameManager.UserInfoMgr.Recv_UpdateHomelandInfo_Ack = false;
		GameManager.UserInfoMgr.isAllSrvDefArmyInfoRecieved = false;
		GameManager.UserInfoMgr.ReqCharItemPacket();

		// 在加载完用户信息后，才加载建筑信息。
		P_CZ_LoadBuildingInfo_Req LoadBuildingInfoReq = new P_CZ_LoadBuildingInfo_Req();
		GameManager.NetMgr.SendNetMessage(LoadBuildingInfoReq, false);
		Debug.Log("Send get building info req");

		// 任务数据
		if (!QuestController.GetInstance().HasLoaded())
		{
			Message.Message_Quest.LoadQuestInfo();
		}
	
		// 主线任务数据
		if (!AchievementController.GetInstance().HasLoaded())
		{
			Message.Message_Achievement.LoadAchievementInfo();
		}

		JokerConfig.ActivityControl ac = JokerConfig.ActivityControl.GetInstance();
		if (!ac.HasLoaded())
		{
			ac.LoadData();
		}

		// 请求兵种科技
		Debug.Log("----Ask for tech info----");
		Message.Message_Homeland.LoadTech();
		Message.Message_Homeland.LoadUnitSkillData();

		// 加载英雄
		P_CZ_LoadHeroInfo_Req heroInfoMsg = new P_CZ_LoadHeroInfo_Req();
		GameManager.NetMgr.SendNetMessage(heroInfoMsg, false);

		// private defence army
		P_CZ_LoadAllDefendArmy_Req req = new P_CZ_LoadAllDefendArmy_Req();
		GameManager.NetMgr.SendNetMessage(req, false);

		Message.Message_Arena.QueryArenaArmy();
		Message.Message_Arena.QueryArenaData(false);

		int standNum = BuildingInfoSpot.GetMyGroupServerEnum(GameManager.UserInfoMgr.MyGroupClient);
		MallInfoListMnger.SetLocalMallGoodInfo();

		P_CZ_LoadBuyCommodityRecordInfo_Req buyCommodityReq = new P_CZ_LoadBuyCommodityRecordInfo_Req();
		GameManager.NetMgr.SendNetMessage(buyCommodityReq,false);

		P_CZ_LoadTotalCash_Req req_getCash = new P_CZ_LoadTotalCash_Req();
		GameManager.NetMgr.SendNetMessage(req_getCash, false);

        // Guild
        Message.Message_Confraternity.ListConfraternity();
        Message.Message_Confraternity.ListConfraternityMember();
        Message.Message_Confraternity.ListJoinConfraternity();
        Message.Message_Confraternity.ListConfraternityContributeArmyInfo();	// 联盟贡献的部队列表(初期加载)

		// VIP商品
		Message.Message_VIP.LoadVipPresentData();

		// Returns false so the loader keeps polling while the replies come in; the checks below
		// run on later calls.
		return false;
	}

	if (!Message.Message_Achievement.isAchievementInfoLoaded)
	{
		return false;
	}

	if (!GameManager.UserInfoMgr.Recv_UpdateHomelandInfo_Ack)
	{
		return false;
	}

	if (!GameManager.UserInfoMgr.isAllSrvDefArmyInfoRecieved)
	{
		return false;
	}



	// Once per run, passes the character ID, nickname and castle level to the SDK. BindCallback
	// then runs either when the SDK reports a binding, or at once with success when no binding is
	// needed.
	if (firstLoad)
	{
		FCSDK.Instance.SetRoleInfo(GameManager.UserInfoMgr.MyCharID.ToString(), GameManager.UserInfoMgr.MyNickName, GameManager.UserInfoMgr.CastleLv, 0, string.Empty, string.Empty);
		if (FCSDK.Instance.NeedBind())
		{
			FCSDK.Instance.regBindCallback(new FCSDK.SDKEvent(BindCallback));
		}
		else
			BindCallback(true);
		firstLoad = false;
	}

	// for PresentPush
	if (UserInfoManager.IsLoadingPresentInfo)
	{
		// The present info requested by OnLoadStart must finish loading before loading can end.
		return false;
	}

	return true;
}

/// <summary>
/// On success, advances the account-binding progress of quest 106 if the player has it. The message
/// carries the quest's first progress entry with its binding count raised by one, and marks the
/// quest finished when the new count equals the goal: goal 1 and count 0 give count 1 and finished
/// 1.
/// </summary>
static void BindCallback(bool success)
{
	if (success)
	{
		Debug.Log("Bind success");

		ushort questID = 106;
		if ( QuestController.GetInstance().hasQuest(questID) )
		{
			var msg = new P_CZ_UpdateQuest_Req();
			var cQuestList = QuestController.GetInstance().GetQuestList(QuestType.QT_EXTEND);
			var questInfoList = cQuestList[questID].GetData();
			
			msg.data = questInfoList[0].progress.DeepClone();
			var newVal = msg.data.body.bindingAccount.times.GetValue() + 1;
			msg.data.body.bindingAccount.times.SetValue(newVal);
			msg.finished.SetValue((byte)( (questInfoList[0].goals.body.bindingAccount.times.GetValue() == newVal) ? 1 : 0 ));
			msg.objectIndex.SetValue(0);
			msg.questID.SetValue(questID);
	
			GameManager.NetMgr.SendNetMessage(msg, false, false);
		}
	}
}


public static void LoadNewStatusDataFromSrv()
{
	NewStatusMgr nsm = NewStatusMgr.GetInstance();
	//新手引导等的自定义数据类
	for (int i = 2; i < 18; ++i)
	{
		// Requests each custom data type from 2 through 17, sixteen types, by casting the loop
		// index to CustomDataTypeEnum.
		nsm.LoadNewStatusFromSrv((CustomDataTypeEnum)i);
	}
}

#endregion

#region Bonus Function
/// <summary>
/// Switches the UI to the attacker view, rebuilds the land from the defender's data and starts a
/// 30-second view countdown.
/// </summary>
public void SetViewAttacker()
{
	HomelandUIMnger.ChangeToUiState(HomeLandUiState.AttackerView, 0);
	SetupVictismLandInfo();	// 像OwnerHomeland一样导入资源
	viewTimeCountDown = 30;
}

/// <summary>
/// Each house adds 12, plus 2 per level above the first: houses at levels 1 and 3 give 12 + 16 =
/// 28. No houses give 0.
/// </summary>
public int NowPopulationLimit
{
	get
	{
		int i;
		int j = 0;
		for (i = 0; i < buildings.Count; ++i)
		{
			if (buildings[i].BuildingTypeCode == BuildingDetailType_Enum.BuildingDType_House)
			{
				j += 12 + (buildings[i].Level - 1) * 2;
			}
		}

		return j;
	}
}

public int GetNowSlotCount()
{
	return buildingSlots.Count;
}

/// <summary>
/// Index 255 stands for the castle function slot. Any other index must fall inside buildingSlots,
/// otherwise null is returned.
/// </summary>
public GameBuildingSlot GetBuildingSlot(int index)
{
	if (index == 255)
	{
		return functionSlots[0];
	}
	if (index >= 0 && index < buildingSlots.Count)
	{
		return buildingSlots[index];
	}
	return null;
}

/// <summary>
/// -1 means no slot and gives null; indexes past the end also give null.
/// </summary>
public GameObject GetSlotGameObject(int index)
{
	if (index == -1)
	{
		return null;
	}
	if (index < buildingSlots.Count)
	{
		return buildingSlots[index].gameObject;
	}
	return null;
}

/// <summary>
/// No range check: index must be a valid buildingSlots index.
/// </summary>
public bool CheckSlotHaveBuilding(int index)
{
	if (buildingSlots[index].BuildingPt != null)
	{
		return true;
	}
	else
	{
		return false;
	}
	
}

public GameObject GetFuncSlotGameObject(int index)
{
	if (index < functionSlots.Count)
	{
		return functionSlots[index].gameObject;
	}
	return null;
}

/// <summary>
/// True when a server record of this type was acted on more recently than its level-1 build time:
/// lastActionTime 1000, build time 300 and server time 1200 give 1300 &gt; 1200, so true. Every
/// record is checked against the level-1 build time, whatever its level.
/// </summary>
public bool HasConstructingBuildWithType(BuildingDetailType_Enum typeCode)
{
	foreach (BuildingInfo bInfo in uim.MyBuildInfo)
	{
		int CDTime = BuildingInfoSpot.GetBuildInfo((BuildingDetailType_Enum)bInfo.type.GetValue(), BuildingInfoEnum.BuildTime, 1);
		if (bInfo.type.GetValue() == (int)typeCode && ((bInfo.lastActionTime.GetValue() + CDTime) > GameManager.TimeMgr.GetNowTimeBaseOnServer()))
		{
			return true;
		}
	}
	return false;
}

/// <summary>
/// True if the building on any ordinary slot has the given SlotIndex and is upgrading; empty slots
/// are skipped.
/// </summary>
public bool HasUpgradeBuildSlotID(int slotID)
{
	foreach (GameBuildingSlot bBase in buildingSlots)
	{
		if (bBase.BuildingPt == null)
		{
			continue;
		}
		if ((bBase.BuildingPt.SlotIndex == slotID)&& (bBase.BuildingPt.NowStatus == BuildingStateType_Enum.BuildingStateType_Upgrade))
		{
			return true;
		}
	}
	return false;
}

public void SetDiamondCost(int dValue)
{
	operateDiamondCost = dValue;
}

/// <summary>
/// Returns 0 when nothing, or an empty slot, is selected; GetNowSelectSlotBuildingID uses the same
/// guard.
/// </summary>
public int GetNowSlotBuildingDiaCost()
{
	if (nowSelectedSlot != null && (nowSelectedSlot.BuildingPt != null))
	{
		return nowSelectedSlot.BuildingPt.DiaCost;
	}
	return 0;
}

public uint GetNowSelectSlotBuildingID()
{
	if (nowSelectedSlot != null && (nowSelectedSlot.BuildingPt != null))
	{
		return nowSelectedSlot.BuildingPt.ID;
	}
	return 0;
}

public void ResetCasinoIcon()
{
	if (nowSelectedSlot != null && (nowSelectedSlot.BuildingPt != null)
		&& nowSelectedSlot.BuildingPt.BuildingTypeCode == BuildingDetailType_Enum.BuildingDType_GamblingHouse)
	{
	}
}

/// <summary>
/// Precondition: a slot is selected, since nowSelectedSlot is dereferenced without a check.
/// </summary>
public IGameBuilding GetNowSelectSlotBuilding()
{
	return nowSelectedSlot.BuildingPt;
}

/// <summary>
/// Finds the first tavern. When there is none, returnID is 0 and the result is false.
/// </summary>
public bool GetTavernID(out uint returnID)
{
	for (int i = 0; i < buildings.Count; ++i)
	{
		if (buildings[i].BuildingTypeCode == BuildingDetailType_Enum.BuildingDType_Tavern)
		{
			returnID = buildings[i].ID;
			return true;
		}
	}
	returnID = 0;
	return false;
}

public GameBuildingSlot SpendMoneySlot
{
	get
	{
		return spendMoneySlot;
	}
	set
	{
		spendMoneySlot = value;
	}
}
#endregion
#region Selected slot functions

/// <summary>
/// Every non-null assignment reports a pick event: the building's type, or Unopened for an empty
/// slot. Assigning null sends nothing, so deselection is not reported.
/// </summary>
public GameBuildingSlot nowSelectedSlot
{
	get
	{
		return m_nowSelectedSlot;
	}
	set
	{
		m_nowSelectedSlot = value;
		if (m_nowSelectedSlot != null)
		{
			if (m_nowSelectedSlot.BuildingPt != null)
			{
				JokerEventSender.SendPickBuilding(m_nowSelectedSlot.BuildingPt.BuildingTypeCode);
			}
			else if (m_nowSelectedSlot.BuildingPt == null)
			{
				JokerEventSender.SendPickBuilding(BuildingDetailType_Enum.BuildingDType_Unopened);
			}
		}
	}
}

/// <summary>
/// Point the selection arrow eases toward each frame in UpdateMe.
/// </summary>
Vector3 selectionTarPos;
Transform selectionEfxObj;
/// <summary>
/// Anchors that the RobAll collect effect flies resources to; found in Start.
/// </summary>
Transform res1Anchor;
Transform res2Anchor;
#endregion

#region Building functions

/// <summary>
/// Clears any pending operation and tears down the old slots, then opens the defender's lands and
/// places the defender's buildings. The land step must come first, because it registers the slots
/// the buildings are put in.
/// </summary>
private void SetupVictismLandInfo()
{
	flagHaveOperate = false;
	operateAckWait = 0f;
	ResetAllSettings();
	SetGroundUnlockByInfo(uim.DefLandInfo);
	SetBuildingsByBrief(uim.DefBuildingBInfo);
}

/// <summary>
/// Empties the building and slot lists and releases the cached models; the scene objects themselves
/// are not destroyed here.
/// </summary>
public void ClearResLink()
{
	buildings.Clear();
	buildingSlots.Clear();
	BuildingModelHelper.ReleaseModels();
}

/// <summary>
/// Moves the camera to the origin, drops the land's links, resets the defended land ID and loads
/// the defence scene as owner or viewer.
/// </summary>
public void Change2DefenceScene(bool isMyOwn, UI_Defense_Data.DEFENSE_TYPE type)
{
	mSelfMapCamera.MoveTo(Vector3.zero, maxBlackScreenTime * 0.5f, maxBlackScreenTime * 0.5f);
	ClearResLink();
	GameManager.UserInfoMgr.DefLandID = 0;
	GameDefence.CurrentPerspective = isMyOwn ? SceneViewerType.Owner : SceneViewerType.Viewer;
	GameDefence.DefenceType = type;
	GameManager.ChangeScene(GameStateEnum.GameState_GameDefence, LoadingUITypeEnum.Defence, true);
}

/// <summary>
/// True when nowLevel is the highest level among buildings of this type and only one building has
/// it. sameLevelCount counts buildings beyond the first at the top level: levels 3, 5, 5 give max 5
/// with count 1, so false for 5; levels 3, 5 give true for 5. With no building of the type, a
/// nowLevel of 0 gives true.
/// </summary>
public bool JudegeIsMaxAndOnly(BuildingDetailType_Enum typeCode, int nowLevel)
{
	int maxLevel = 0;
	int sameLevelCount = 0;
	for (int i = 0; i < buildings.Count; ++i)
	{
		if (buildings[i].BuildingTypeCode == typeCode)
		{
			if (maxLevel < buildings[i].Level)
			{
				maxLevel = buildings[i].Level;
				sameLevelCount = 0;
			}
			else if (maxLevel == buildings[i].Level)
			{
				++sameLevelCount;
			}
		}
	}
	if (nowLevel == maxLevel && sameLevelCount == 0)
	{
		return true;
	}
	return false;
}

/// <summary>
/// For each configured building type whose fixed slot is still empty, shows the type's level-0
/// model there, so unbuilt buildings appear as placeholders on their own slots.
/// </summary>
private void SetUnbuiltSlot()
{
	ICollection buildingList = BuildingInfoSpot.GetBuildingList();
	foreach (int typeCode in buildingList)
	{
		BuildingInfoC info = BuildingInfoSpot.GetBuildingInfo(typeCode);
		GameBuildingSlot slot = GetBuildingSlot(info.SlotIndex.GetValue());
		if (slot != null && slot.BuildingPt == null)
		{
			GameObject model = BuildingModelHelper.GetBuildingModel((BuildingDetailType_Enum)typeCode, 0);
			slot.ChangeModel(model);
		}
	}
}

/// <summary>
/// Builds a land from brief records, as for another player's land, and registers each building with
/// the user-info manager. It then fills empty slots with placeholders and shows the castle level.
/// </summary>
public void SetBuildingsByBrief(List<BuildingInfo> infoList)
{
	IGameBuilding building = null;
	for (int i = 0; i < infoList.Count; ++i)
	{
		building = NewBuildingInitByBrief(infoList[i]);
		uim.AddNewBuilding(building);
	}
	SetUnbuiltSlot();
	UI_HomeLand_Manager.SetPlayerLevel(HomelandUIMnger.UiOwnerHomeLand, uim.CastleLv);
}

/// <summary>
/// Rebuilds the owner's land in two passes. The first pass detaches every building from every slot
/// and creates one instance per record on its slot. The castle level, population limit and combined
/// barrack level are then recalculated from the new set. Only after that does the second pass run
/// SetupMe, with each building's upgrade record matched by ID (null when there is none), so setup
/// sees the recalculated totals. Each record's slot index must name an existing slot.
/// </summary>
public void SetBuildings(List<BuildingInfo> bInfos, List<BuildingUpgradeInfo> upInfos)
{
	buildings.Clear();
	foreach (GameBuildingSlot slot in buildingSlots)
	{
		slot.BuildingPt = null;
	}
	foreach (GameBuildingSlot slot in functionSlots)
	{
		slot.BuildingPt = null;
	}
	foreach (BuildingInfo info in bInfos)
	{
		BuildingDetailType_Enum typeCode = (BuildingDetailType_Enum)info.type.GetValue();
		IGameBuilding building = GameBuildingSlot.CreateBuildingInstance(typeCode, 0);
		building.SyncMe(info);
		buildings.Add(building);
		GameBuildingSlot slot = GetBuildingSlot(info.slotIndex.GetValue());
		slot.BuildingPt = building;
	}
	UserInfoManager userInfo = GameManager.UserInfoMgr;
	userInfo.RecalcCastleLevel();
	userInfo.RecalcMaxPopulation();
	HomelandUIMnger.GetGameObject(UI_Manager.UI_ObjectType.ResObject_HomeLand);
	userInfo.RecalcCombinedBarrackLevel();
	foreach (BuildingInfo info in bInfos)
	{
		IGameBuilding building = GetBuildingSlot(info.slotIndex.GetValue()).BuildingPt;
		BuildingUpgradeInfo upgradeInfo = null;
		foreach (BuildingUpgradeInfo up in upInfos)
		{
			if (up.id.GetValue() == building.ID)
			{
				upgradeInfo = up;
				break;
			}
		}
		building.SetupMe(info, upgradeInfo);
	}
	SetUnbuiltSlot();
	UI_HomeLand_Manager.SetPlayerLevel(HomelandUIMnger.UiOwnerHomeLand, GameManager.UserInfoMgr.CastleLv);
	// Refresh flags: storage counts are recomputed on the next frame, and flagFirstGetIn records
	// that the land has been set up once.
	flagUiRefresh = true;
	flagUpdateStorageRes = true;
	flagFirstGetIn = false;
	// Merges the static meshes under the slot root's parent into batches. Unity does not let
	// objects merged this way be moved afterwards, so anything that must move cannot be in that
	// hierarchy when this runs.
	StaticBatchingUtility.Combine(slotList[0].transform.parent.gameObject);
}

/// <summary>
/// Runs once per flagUpdateStorageRes. Counts the depots of both resources and splits the stored
/// amount evenly, with the first depot also taking the remainder: 1000 over 3 depots gives 333 each
/// and 334 for the first. With no depot the shares stay 0 and no division happens.
/// </summary>
public void UpdateStorageResCount()
{
	if (!flagUpdateStorageRes)
	{
		return;
	}
	flagUpdateStorageRes = false;
	int count = buildings.Count;
	res1StorageCount = 0;
	res2StorageCount = 0;
	res3StorageCount = 0;
	for (int i = 0; i < count; ++i)
	{
		if (buildings[i].BuildingTypeCode == BuildingDetailType_Enum.BuildingDType_DepotRes1)
		{
			++res1StorageCount;
		}
		if (buildings[i].BuildingTypeCode == BuildingDetailType_Enum.BuildingDType_DepotRes2)
		{
			++res2StorageCount;
		}
	}
	uint res1PerStorage = 0;
	uint res1FirstStorage = 0;
	if (res1StorageCount > 0)
	{
		res1PerStorage = (uint)(uim.GetCastleData(CastleData.nowRes1) / res1StorageCount);
		res1FirstStorage = (uint)(res1PerStorage + uim.GetCastleData(CastleData.nowRes1) % res1StorageCount);
	}
	uint res2PerStorage = 0;
	uint res2FirstStorage = 0;
	if (res2StorageCount > 0)
	{
		res2PerStorage = (uint)(uim.GetCastleData(CastleData.nowRes2) / res2StorageCount);
		res2FirstStorage = (uint)(res2PerStorage + uim.GetCastleData(CastleData.nowRes2) % res2StorageCount);
	}
}

/// <summary>
/// A PvP battle clears the player's shield time. The land lists are emptied before the scene change
/// so no stale slot is reached afterwards.
/// </summary>
public void StartBattleAndChangeScene()
{
	if (GameAttack.battleType == BattleType.PvP)
	{
		GameManager.UserInfoMgr.MyResources.shieldTime = 0;
	}
	MyDebug.FmLogW("[{0}]==========================Have a log to attack land=====================", Time.realtimeSinceStartup);
	buildingSlots.Clear();
	buildings.Clear();
	GameManager.ChangeScene(GameStateEnum.GameState_GameAttack, LoadingUITypeEnum.Normal, false);
}

/// <summary>
/// Remembers whom to take revenge on and which mail started it, then asks the server to enter the
/// revenge battle for that mail.
/// </summary>
public void PrepareForRevenge(uint revengeId, ulong mailId)
{
	RevengeBattleUserID = revengeId;
	GameManager.UserInfoMgr.revengeMailID = mailId;
	Message.Message_Battle.EnterVendetta((ushort)mailId);
}

/// <summary>
/// Cancelling the revenge army setup drops the revenge state and reopens the mail dialog.
/// </summary>
private void HandleCancelRevengeArmyTemplate(bool flag)
{
	isMailRevengeBattle = false;
	MailDlgCtrl.TryOpenMailDlg();
	GameManager.UserInfoMgr.revengeMailID = 0;
}

private void MatchDefendEnemy()
{
	MyDebug.FmLog("MatchDefendEnemy");
	P_CZ_MatchDefendEnemy_Req req = new P_CZ_MatchDefendEnemy_Req();
	GameManager.NetMgr.SendNetMessage(req, false, false);
}

private void AskForCombat()
{
	// Marks the defended land as attacked the first time only; fortDestroyInfo is indexed by
	// DefLandID.
	if (!GameManager.UserInfoMgr.fortDestroyInfo[uim.DefLandID])
	{
		GameManager.UserInfoMgr.fortDestroyInfo[uim.DefLandID] = true;
		MyDebug.FmLog("attackland:" + uim.DefLandID);
	}
}

private IGameBuilding NewBuildingInitByBrief(BuildingInfo bInfo)
{
	// Creates the instance, attaches it to its slot before setup, and adds it to buildings. The
	// record's slot index must name an existing slot.
	ushort slotIndex = bInfo.slotIndex.GetValue();
	GameBuildingSlot slot = GetBuildingSlot(slotIndex);
	BuildingDetailType_Enum typeCode = (BuildingDetailType_Enum)bInfo.type.GetValue();
	IGameBuilding building = GameBuildingSlot.CreateBuildingInstance(typeCode, 0);
	slot.BuildingPt = building;
	building.SetupMeByBrief(bInfo);
	buildings.Add(building);
	return building;
}

[System.Obsolete("Obsolete")]
private IGameBuilding NewBuildingInit(BuildingInfo bInfo)
{
	return null;
}

public void ResetAllSlotAndBuilding()
{
	// Empties the lists only; the slot components stay on their objects.
	buildings.Clear();
	buildingSlots.Clear();
	functionSlots.Clear();
}

public void ChangeModel(GameObject whichOne, BuildingDetailType_Enum typeCode, int level)
{
	// Removes every child whose name starts with 'C', then puts a fresh copy of the empty-slot
	// model (type None, level 1) under the object. The copy is named 'C' so the next call removes
	// it in turn.
	Transform parent = whichOne.transform;
	for (int i = 0; i < parent.childCount; ++i)
	{
		Transform child = parent.GetChild(i);
		if (child.name[0] == 'C')
		{
			// Each child is detached before Destroy, because Destroy only takes effect at the end
			// of the frame. Detaching shrinks childCount at once, and --i makes the loop look
			// again at the index the next child has moved into.
			child.parent = null;
			Destroy(child.gameObject);
			--i;
		}
	}
	GameObject model = (GameObject)Instantiate(BuildingModelHelper.GetBuildingModel(BuildingDetailType_Enum.BuildingDType_None, 1));
	model.transform.parent = whichOne.transform;
	model.name = "C";
	model.transform.localPosition = Vector3.zero;
	model.transform.localRotation = Quaternion.identity;
}

private void AddNewBuildingCard(int index, BuildingDetailType_Enum bt, GameObject go)
{
	// Cost shown for a building card: the last non-zero cost wins, so crystal cost beats stone
	// cost, which beats gold, and the resource type changes with it.
	int goldCost = BuildingInfoSpot.GetBuildInfo(bt, BuildingInfoEnum.BuildGoldCost, 1);
	int stoneCost = BuildingInfoSpot.GetBuildInfo(bt, BuildingInfoEnum.BuildStoneCost, 1);
	int crystalCost = BuildingInfoSpot.GetBuildInfo(bt, BuildingInfoEnum.BuildCrystalCost, 1);
	bool haveResource = uim.HaveGameResouce(goldCost, stoneCost, crystalCost);
	int cost = 0;
	UI_Type_Resources costType = UI_Type_Resources.Gold;
	if (goldCost > 0)
	{
		cost = goldCost;
	}
	if (stoneCost > 0)
	{
		cost = stoneCost;
		costType = UI_Type_Resources.Crystal;
	}
	if (crystalCost > 0)
	{
		cost = crystalCost;
		costType = UI_Type_Resources.LuckyStone;
	}
	// The card name is the part of the enum name after the first underscore, cut to eight
	// characters: BuildingDType_GamblingHouse gives Gambling.
	string cardName = bt.ToString().Split('_')[1];
	if (cardName.Length > 8)
	{
		cardName = cardName.Substring(0, 8);
	}
}

public void UpdateParticles()
{
	// Counts each particle down by the frame time and destroys it once it drops below zero. The
	// same index is removed from both lists, and i steps back so the entry that moves into that
	// index is not skipped.
	for (int i = 0; i < particleTimeList.Count; ++i)
	{
		particleTimeList[i] -= Time.deltaTime;
		if (particleTimeList[i] < 0f)
		{
			particleTimeList.RemoveAt(i);
			Destroy(particleList[i].gameObject);
			particleList.RemoveAt(i);
			--i;
		}
	}
}

public void AddParticle(string path, Vector3 pos)
{
	// Spawns a prefab at pos, which UpdateParticles removes after three seconds.
	GameObject particle = (GameObject)Instantiate(ResourceLoader.getInstance().Load(path, ResourceLoader.ResType.prefab));
	particle.transform.position = pos;
	particleList.Add(particle);
	particleTimeList.Add(3f);
}

public void OpenGroundReq(int index)
{
	P_CZ_OpenNewLand_Req req = new P_CZ_OpenNewLand_Req();
	// The land index is sent as a byte.
	req.landID.SetValue((byte)index);
	GameManager.NetMgr.SendNetMessage(req, false, false);
}

public BuildingStateType_Enum GetBuildingStateType(BuildingDetailType_Enum typeCode)
{
	// Status of the first building of the type, or None when there is none.
	for (int i = 0; i < buildings.Count; ++i)
	{
		if (buildings[i].BuildingTypeCode == typeCode)
		{
			return buildings[i].NowStatus;
		}
	}
	return BuildingStateType_Enum.BuildingStateType_None;
}

public void AskForUpgrade(uint instID)
{
	// Ignored while another operation awaits its reply. Otherwise it records the selected slot,
	// sends the upgrade request and queues a NowSelectedSlotUpgrade action with the instance ID.
	// That action has a wait of 0, so DoAction runs it at its next pass and the client applies the
	// upgrade through UpgradeTo without waiting for the server.
	if (!flagHaveOperate)
	{
		flagHaveOperate = true;
		actionTakePlaceSlot = nowSelectedSlotIndex;
		P_CZ_UpgradeBuilding_Req req = new P_CZ_UpgradeBuilding_Req();
		req.instID.SetValue(instID);
		GameManager.NetMgr.SendNetMessage(req, false, false);
		HomelandAction action = new HomelandAction(HomelandUIMnger.PeekCmd(HomelandActCode.NowSelectedSlotUpgrade, 0), 0f);
		action.paras = new int[] { (int)instID };
		gCtl.AddAction(action);
	}
}

public void BuildTo(uint instID)
{
	// Adds a level-0 record for the new building, taking its type from actionPara1 and its slot
	// from the current selection. It also gives the server's instance ID to the building already
	// placed on actionTakePlaceSlot.
	operateAckWait = 0f;
	HomelandUIMnger.SetNewResourceNums();
	BuildingInfo info = new BuildingInfo();
	info.id.SetValue(instID);
	info.level.SetValue(0);
	info.type.SetValue((ushort)actionPara1);
	info.slotIndex.SetValue((ushort)nowSelectedSlotIndex);
	uim.MyBuildInfo.Add(info);
	if (buildingSlots[actionTakePlaceSlot].BuildingPt != null)
	{
		buildingSlots[actionTakePlaceSlot].BuildingPt.ID = instID;
	}
}

public void UpgradeTo(uint instID)
{
	// Runs only while an operation is pending, so a second call for the same operation does
	// nothing. Charges the stored costs and upgrades the building with the given ID, which must
	// exist.
	if (flagHaveOperate)
	{
		flagHaveOperate = false;
		operateAckWait = 0f;
		uim.GameResourceSpendNoCheck(operateGoldCost, operateStoneCost, operateCrystalCost);
		HomelandUIMnger.SetNewResourceNums();
		IGameBuilding building = GetBuildingByID(instID);
		building.UpgradeMeNoCheck();
	}
}

public void ReqStartBuildOp(BuildingDetailType_Enum buildType)
{
	// One building per type: with none of this type it asks to construct one, otherwise it asks to
	// upgrade the first one found.
	IGameBuilding building = GetFirstBuildingByType(buildType);
	if (building == null)
	{
		ReqConstructBuilding(buildType);
	}
	else
	{
		ReqUpgradeBuilding(building);
	}
}

private void ReqConstructBuilding(BuildingDetailType_Enum buildType)
{
	// Level-0 costs in the first two resources are checked and spent on the client before the
	// request is sent. BuildHere then starts the construction on the type's configured slot right
	// away. With too little of either resource, nothing happens.
	int res1Cost = (int)BuildingInfoSpot.GetBuildCost(buildType, 0, ResourceType_Enum.ResourceType_Res1);
	int res2Cost = (int)BuildingInfoSpot.GetBuildCost(buildType, 0, ResourceType_Enum.ResourceType_Res2);
	if (uim.HaveGameResouce(res1Cost, res2Cost, 0))
	{
		uim.GameResourceSpendNoCheck(res1Cost, res2Cost, 0);
		int slotIndex = BuildingInfoSpot.GetBuildInfo(buildType, BuildingInfoEnum.SlotIndex, 0);
		P_CZ_ConstructBuilding_Req req = new P_CZ_ConstructBuilding_Req();
		req.buildingType.SetValue((ushort)buildType);
		req.slotIndex.SetValue((ushort)slotIndex);
		GameManager.NetMgr.SendNetMessage(req, false, false);
		JokerEventSender.SendConstructBuilding(buildType);
		GameBuildingSlot slot = GetBuildingSlot(slotIndex);
		slot.BuildHere(buildType, 0, slotIndex);
	}
}

public void ReqGetArmyInfo()
{
	// Queues the house UI action.
	gCtl.AddAction(new HomelandAction(HomelandUIMnger.PeekCmd(HomelandActCode.ShowHouseUI, 0), 0f));
}

public bool ShowNowButtonList()
{
	// True only when the selected slot holds a tavern.
	if (nowSelectedSlot == null || nowSelectedSlot.BuildingPt == null)
	{
		return false;
	}
	if (nowSelectedSlot.BuildingPt.BuildingTypeCode == BuildingDetailType_Enum.BuildingDType_Tavern)
	{
		return true;
	}
	return false;
}

/// <summary>
/// The slot menu's buttons bound to "ChangeUiState": the code is 10000 + the state to go to
/// (10004 the building type menu, 10008 the upgrade confirm).
/// </summary>
public void ChangeUiState(int code)
{
	HomelandUIMnger.ChangeToUiState((HomeLandUiState)(code - 10000), 0);
}

public void ShowHomelandUI()
{
	// Queues a switch back to the owner homeland UI.
	AddAction(new HomelandAction(HomelandUIMnger.PeekCmd(HomelandActCode.ShowOwnerHomelandUI, 0), 0f));
}

public void ReqSpeedUpBuildOp(IGameBuilding buildingInstance)
{
	// Only a building that is being built or upgraded can be sped up, and only when the player has
	// its diamond cost. The diamonds are spent, the matching request is sent, and the building is
	// completed on the client at once. As in the cancel and upgrade requests, the request's instID
	// field carries the building's type code.
	if (buildingInstance == null)
	{
		return;
	}
	if (buildingInstance.NowStatus != BuildingStateType_Enum.BuildingStateType_Build && buildingInstance.NowStatus != BuildingStateType_Enum.BuildingStateType_Upgrade)
	{
		return;
	}
	if (uim.HaveMoney(buildingInstance.DiaCost))
	{
		uim.DiamondSpendNoCheck(buildingInstance.DiaCost, true);
		if (buildingInstance.NowStatus == BuildingStateType_Enum.BuildingStateType_Build)
		{
			P_CZ_SpeedupConstructBuilding_Req req = new P_CZ_SpeedupConstructBuilding_Req();
			req.instID.SetValue((uint)buildingInstance.BuildingTypeCode);
			GameManager.NetMgr.SendNetMessage(req, false, false);
		}
		else if (buildingInstance.NowStatus == BuildingStateType_Enum.BuildingStateType_Upgrade)
		{
			P_CZ_SpeedupUpgradeBuilding_Req req = new P_CZ_SpeedupUpgradeBuilding_Req();
			req.instID.SetValue((uint)buildingInstance.BuildingTypeCode);
			GameManager.NetMgr.SendNetMessage(req, false, false);
		}
		buildingInstance.BuildComplete(true);
		JokerEventSender.SendCompleteBuilding(buildingInstance.BuildingTypeCode);
	}
}

private void ReqUpgradeBuilding(IGameBuilding instance)
{
	// Checks and spends the upgrade cost for the current level, in the second resource only. Sends
	// the request and upgrades the instance on the client at once.
	if (instance == null)
	{
		return;
	}
	int res2Cost = (int)BuildingInfoSpot.GetBuildCost(instance.BuildingTypeCode, instance.Level, ResourceType_Enum.ResourceType_Res2);
	if (uim.HaveRes2(res2Cost))
	{
		uim.GameResourceSpendNoCheck(0, res2Cost, 0);
		P_CZ_UpgradeBuilding_Req req = new P_CZ_UpgradeBuilding_Req();
		req.instID.SetValue((uint)instance.BuildingTypeCode);
		GameManager.NetMgr.SendNetMessage(req, false, false);
		instance.UpgradeMeNoCheck();
	}
}

public void ReqNowSlotDestroy()
{
	// Yes on the sell confirm window: destroys the building whose ID the ShowDestroyConfirmWnd
	// action put in actionPara1, then returns to the homeland UI.
	ReqNowSlotBuildingDestroy((uint)actionPara1);
	ShowHomelandUI();
}

/// <summary>
/// The cancel window's yes: the selected building's construction is called off (it leaves its
/// slot) or its upgrade stopped (it stays at its level), as the construction and the speed-up
/// act on the client right after their requests.
/// </summary>
public void CancelNowBuildOp()
{
	IGameBuilding building = nowSelectedSlot != null ? nowSelectedSlot.BuildingPt : null;
	if (building != null && building.NowStatus == BuildingStateType_Enum.BuildingStateType_Build)
	{
		P_CZ_CancelConstructBuilding_Req req = new P_CZ_CancelConstructBuilding_Req();
		req.instID.SetValue((uint)building.BuildingTypeCode);
		GameManager.NetMgr.SendNetMessage(req, false, false);
		RemoveBuilding(building);
	}
	else if (building != null && building.NowStatus == BuildingStateType_Enum.BuildingStateType_Upgrade)
	{
		P_CZ_CancelUpgradeBuilding_Req req = new P_CZ_CancelUpgradeBuilding_Req();
		req.instID.SetValue((uint)building.BuildingTypeCode);
		GameManager.NetMgr.SendNetMessage(req, false, false);
		GameBuildingSlot slot = building.Slot;
		BuildingInfo info = uim.MyBuildInfo.Find(b => b.type.GetValue() == (ushort)building.BuildingTypeCode);
		// The old instance's work time is zeroed before it is dropped. A fresh instance, synced
		// from the building's server record, takes its place on the slot, so it shows the recorded
		// level with no upgrade running.
		building.SetupWorkTime(0, 0);
		buildings.Remove(building);
		IGameBuilding idle = GameBuildingSlot.CreateBuildingInstance(building.BuildingTypeCode, 0);
		idle.SyncMe(info);
		buildings.Add(idle);
		slot.BuildingPt = idle;
		idle.SetupMe(info, null);
	}
	UI_HomeLand_Manager.SetButtonList_Close(HomelandUIMnger.UiOwnerHomeLand);
	ShowHomelandUI();
}

/// <summary>
/// Takes the building off its slot, which shows its empty slot again.
/// </summary>
private void RemoveBuilding(IGameBuilding building)
{
	// Zeroes the work time before detaching. All server records of the type are removed, assuming
	// one building per type, and SetUnbuiltSlot then shows the type's placeholder on the freed
	// slot.
	building.SetupWorkTime(0, 0);
	building.Slot.BuildingPt = null;
	buildings.Remove(building);
	uim.MyBuildInfo.RemoveAll(b => b.type.GetValue() == (ushort)building.BuildingTypeCode);
	SetUnbuiltSlot();
}

public void ReqNowSlotBuildingDestroy(uint id)
{
	// Sends the destroy request and holds the operation. The ID kept in actionPara1 is the one the
	// NowSelectedSlotDestroy action removes when it runs.
	P_CZ_DestroyBuilding_Req req = new P_CZ_DestroyBuilding_Req();
	req.instID.SetValue(id);
	GameManager.NetMgr.SendNetMessage(req, false, false);
	flagHaveOperate = true;
	actionTakePlaceFunctionSlot = false;
	actionTakePlaceSlot = nowSelectedSlotIndex;
	actionPara1 = (int)id;
}

public int GetBuildingLevel(BuildingDetailType_Enum typeCode)
{
	// Type 0 gives 0 at once; otherwise the level of the first building of the type, or 0 when
	// there is none.
	if ((int)typeCode == 0)
	{
		return 0;
	}
	foreach (IGameBuilding building in buildings)
	{
		if (building.BuildingTypeCode == typeCode)
		{
			return building.Level;
		}
	}
	return 0;
}

public bool GetFortDeployState()
{
	// True when the highest fort level in the user-info manager's records is above 0.
	if (uim.GetBuildingTypeMaxLevel(BuildingDetailType_Enum.BuildingDType_Fort) > 0)
	{
		return true;
	}
	return false;
}

public int GetNearestDoneBuilding(BuildingDetailType_Enum bType)
{
	// Returns -3 when no ordinary slot holds a building of this type under construction. Otherwise
	// the candidate with the least WorkRemainTime wins, and ties keep the earlier one: remaining
	// times 50, 20, 20 pick the second.
	int nearestIndex = -3;
	int nearestTime = 0;
	int[] slotIndexList = GetInBuildBuildingSlotList(bType);
	if (slotIndexList.Length == 0)
	{
		return nearestIndex;
	}
	nearestIndex = buildingSlots[slotIndexList[0]].BuildingPt.SlotIndex;
	nearestTime = buildingSlots[slotIndexList[0]].BuildingPt.WorkRemainTime;
	foreach (int index in slotIndexList)
	{
		if (buildingSlots[index].BuildingPt.WorkRemainTime < nearestTime)
		{
			nearestIndex = index;
			nearestTime = buildingSlots[index].BuildingPt.WorkRemainTime;
		}
	}
	return nearestIndex;
}

public int GetNearestDoneFuncBuilding(BuildingDetailType_Enum bType)
{
	// Same search as GetNearestDoneBuilding, over the function slots.
	int nearestIndex = -3;
	int nearestTime = 0;
	int[] slotIndexList = GetInBuildFuncBuildingSlotList(bType);
	if (slotIndexList.Length == 0)
	{
		return nearestIndex;
	}
	nearestIndex = functionSlots[slotIndexList[0]].BuildingPt.SlotIndex;
	nearestTime = functionSlots[slotIndexList[0]].BuildingPt.WorkRemainTime;
	foreach (int index in slotIndexList)
	{
		if (functionSlots[index].BuildingPt.WorkRemainTime < nearestTime)
		{
			nearestIndex = index;
			nearestTime = functionSlots[index].BuildingPt.WorkRemainTime;
		}
	}
	return nearestIndex;
}

public int GetNearestUpgradeBuilding(BuildingDetailType_Enum bType)
{
	// Same search, over ordinary slots whose building is upgrading.
	int nearestIndex = -3;
	int nearestTime = 0;
	int[] slotIndexList = GetInUpgradeBuildingSlotList(bType);
	if (slotIndexList.Length == 0)
	{
		return nearestIndex;
	}
	nearestIndex = buildingSlots[slotIndexList[0]].BuildingPt.SlotIndex;
	nearestTime = buildingSlots[slotIndexList[0]].BuildingPt.WorkRemainTime;
	foreach (int index in slotIndexList)
	{
		if (buildingSlots[index].BuildingPt.WorkRemainTime < nearestTime)
		{
			nearestIndex = index;
			nearestTime = buildingSlots[index].BuildingPt.WorkRemainTime;
		}
	}
	return nearestIndex;
}

public int GetNearestUpgradeFuncBuilding(BuildingDetailType_Enum bType)
{
	// Same search, over function slots whose building is upgrading.
	int nearestIndex = -3;
	int nearestTime = 0;
	int[] slotIndexList = GetInUpgradeFuncBuildingSlotList(bType);
	if (slotIndexList.Length == 0)
	{
		return nearestIndex;
	}
	nearestIndex = functionSlots[slotIndexList[0]].BuildingPt.SlotIndex;
	nearestTime = functionSlots[slotIndexList[0]].BuildingPt.WorkRemainTime;
	foreach (int index in slotIndexList)
	{
		if (functionSlots[index].BuildingPt.WorkRemainTime < nearestTime)
		{
			nearestIndex = index;
			nearestTime = functionSlots[index].BuildingPt.WorkRemainTime;
		}
	}
	return nearestIndex;
}

public int[] GetInBuildBuildingSlotList(BuildingDetailType_Enum bType)
{
	// Positions in buildingSlots whose building is of this type and under construction. Empty
	// slots are skipped, and the array is empty when none match.
	List<int> result = new List<int>();
	for (int i = 0; i < buildingSlots.Count; ++i)
	{
		GameBuildingSlot slot = buildingSlots[i];
		if (slot.BuildingPt == null)
		{
			continue;
		}
		if (slot.BuildingPt.BuildingTypeCode == bType && slot.BuildingPt.NowStatus == BuildingStateType_Enum.BuildingStateType_Build)
		{
			result.Add(i);
		}
	}
	return result.ToArray();
}

public int[] GetInBuildFuncBuildingSlotList(BuildingDetailType_Enum bType)
{
	// As GetInBuildBuildingSlotList, but over the function slots.
	List<int> result = new List<int>();
	for (int i = 0; i < functionSlots.Count; ++i)
	{
		GameBuildingSlot slot = functionSlots[i];
		if (slot.BuildingPt == null)
		{
			continue;
		}
		if (slot.BuildingPt.BuildingTypeCode == bType && slot.BuildingPt.NowStatus == BuildingStateType_Enum.BuildingStateType_Build)
		{
			result.Add(i);
		}
	}
	return result.ToArray();
}

public int[] GetInUpgradeBuildingSlotList(BuildingDetailType_Enum bType)
{
	// As GetInBuildBuildingSlotList, but matching buildings that are upgrading.
	List<int> result = new List<int>();
	for (int i = 0; i < buildingSlots.Count; ++i)
	{
		GameBuildingSlot slot = buildingSlots[i];
		if (slot.BuildingPt == null)
		{
			continue;
		}
		if (slot.BuildingPt.BuildingTypeCode == bType && slot.BuildingPt.NowStatus == BuildingStateType_Enum.BuildingStateType_Upgrade)
		{
			result.Add(i);
		}
	}
	return result.ToArray();
}

public int[] GetInUpgradeFuncBuildingSlotList(BuildingDetailType_Enum bType)
{
	// Function-slot positions whose building of this type is upgrading.
	List<int> result = new List<int>();
	for (int i = 0; i < functionSlots.Count; ++i)
	{
		GameBuildingSlot slot = functionSlots[i];
		if (slot.BuildingPt == null)
		{
			continue;
		}
		if (slot.BuildingPt.BuildingTypeCode == bType && slot.BuildingPt.NowStatus == BuildingStateType_Enum.BuildingStateType_Upgrade)
		{
			result.Add(i);
		}
	}
	return result.ToArray();
}

public static bool IsFuncSlotType(int slotIndex)
{
	// Slot indexes 0, 1 and 2 are treated as function slots.
	switch (slotIndex)
	{
		case 0:
		case 1:
		case 2:
			return true;
		default:
			return false;
	}
}

public static bool IsFuncSlotType(BuildingDetailType_Enum type)
{
	// Castle, fort and airship are the function-slot types; GetFuncBuildingSlotIndex gives their
	// fixed indexes.
	switch (type)
	{
		case BuildingDetailType_Enum.BuildingDType_Castle:
		case BuildingDetailType_Enum.BuildingDType_Fort:
		case BuildingDetailType_Enum.BuildingDType_Airship:
			return true;
		default:
			return false;
	}
}

public GameObject GetBuildingTypeGameobjectList(BuildingDetailType_Enum typeCode)
{
	// GameObject of the first building of the type, or null.
	for (int i = 0; i < buildings.Count; ++i)
	{
		if (buildings[i].BuildingTypeCode == typeCode)
		{
			return buildings[i].AttachedTransform.gameObject;
		}
	}
	return null;
}

public void ShowAchieveArrowOn()
{
	// Does nothing when the scene root is absent. Refreshes the base start waypoint and puts the
	// arrow 10 units above the achievement statue, setting the easing target to the same point so
	// the arrow does not drift.
	GameObject sceneObj = GameObject.Find("/SceneObj");
	if (sceneObj == null)
	{
		return;
	}
	Transform wayPointRoot = GameObject.Find("/WayPoint").transform;
	baseStartPoint = wayPointRoot.FindChild("Start").transform;
	Transform statue = sceneObj.transform.FindChild("PCM_AchievementStatue_a01");
	selectionTarPos = statue.position + Vector3.up * 10f;
	selectionEfxObj.position = selectionTarPos;
	selectionEfxObj.gameObject.SetActive(true);
}

public void ShowArrowOn(BuildingDetailType_Enum typeCode)
{
	// The arrow is placed on the building, and GetBuildingPositionByType sets the easing target to
	// the same point. When no building of the type exists, the arrow goes to the origin while the
	// old target stays, so UpdateMe slides it back toward that target.
	selectionEfxObj.position = GetBuildingPositionByType(typeCode);
	selectionEfxObj.gameObject.SetActive(true);
}

public void HideArrow()
{
	selectionEfxObj.gameObject.SetActive(false);
}

public Vector3 GetBuildingPositionByType(BuildingDetailType_Enum typeCode)
{
	// Returns the point 10 units above the first building of the type and also stores it as the
	// arrow's target; returns Vector3.zero when there is none.
	foreach (IGameBuilding building in buildings)
	{
		if (building.BuildingTypeCode == typeCode)
		{
			selectionTarPos = building.AttachedTransform.position + Vector3.up * 10f;
			return selectionTarPos;
		}
	}
	return Vector3.zero;
}

public int GetFuncBuildingSlotIndex(BuildingDetailType_Enum typeCode)
{
	// Castle 0, airship 1, fort 2, anything else -1.
	switch (typeCode)
	{
		case BuildingDetailType_Enum.BuildingDType_Castle:
			return 0;
		case BuildingDetailType_Enum.BuildingDType_Airship:
			return 1;
		case BuildingDetailType_Enum.BuildingDType_Fort:
			return 2;
		default:
			return -1;
	}
}

public int[] GetBuildingTypeSlotIndexList(BuildingDetailType_Enum typeCode)
{
	// A function-slot type gives its one fixed index. Any other type gives the slot indexes of all
	// its server records, possibly none.
	List<int> result = new List<int>();
	if (IsFuncSlotType(typeCode))
	{
		result.Add(GetFuncBuildingSlotIndex(typeCode));
		return result.ToArray();
	}
	for (int i = 0; i < uim.MyBuildInfo.Count; ++i)
	{
		if (uim.MyBuildInfo[i].type.GetValue() == (ushort)typeCode)
		{
			result.Add(uim.MyBuildInfo[i].slotIndex.GetValue());
		}
	}
	return result.ToArray();
}

public int GetMaxLvBuildingSlotIndex(BuildingDetailType_Enum typeCode)
{
	// Function-slot types return their fixed index. Otherwise returns the slot of the first record
	// with the highest level, or -1 when the type has no record.
	int maxLevel = -1;
	int slotIndex = -1;
	if (IsFuncSlotType(typeCode))
	{
		return GetFuncBuildingSlotIndex(typeCode);
	}
	for (int i = 0; i < uim.MyBuildInfo.Count; ++i)
	{
		if (uim.MyBuildInfo[i].type.GetValue() == (ushort)typeCode)
		{
			int level = uim.MyBuildInfo[i].level.GetValue();
			if (level > maxLevel)
			{
				maxLevel = level;
				slotIndex = uim.MyBuildInfo[i].slotIndex.GetValue();
			}
		}
	}
	return slotIndex;
}

[System.Obsolete("Use GetBuildingLevel instead!")]
public int GetBuildingLevelById(uint instId)
{
	foreach (IGameBuilding building in buildings)
	{
		if (building.ID == instId)
		{
			return building.Level;
		}
	}
	return 0;
}

public void NowUnlockSlot()
{
	// Unlocking the selected slot costs 100 of the first resource per opened main-land slot beyond
	// four: 6 opened slots cost 200, 4 cost nothing, and BuildingInfoSpot.FlagCheat makes it free.
	// With too little, nothing changes. Otherwise the slot is unlocked, shown, charged, counted
	// and given the empty-slot model.
	int cost = (uim.GetCastleData(CastleData.MainLandOpenedSlot) - 4) * 100;
	if (BuildingInfoSpot.FlagCheat)
	{
		cost = 0;
	}
	if (uim.HaveRes1(cost))
	{
		nowSelectedSlot.FlagLock = false;
		nowSelectedSlot.gameObject.SetActive(true);
		uim.Res1SpendNoCheck(cost, true);
		uim.UnlockSlot(0, 1);
		flagUiRefresh = true;
		ChangeModel(nowSelectedSlot.gameObject, BuildingDetailType_Enum.BuildingDType_None, 1);
	}
}

public void UiStartBattle(int defLandID)
{
	// The land ID is stored as a byte before the combat request.
	uim.DefLandID = (byte)defLandID;
	AskForCombat();
}

public void SetFlagFocusSlot(int focusSlot)
{
	// Button callback for camera follow: 0 turns it off and 1 turns it on. Each call rebinds the
	// button to pass the opposite value, so the same button toggles. CloseSettingsUI saves the
	// choice.
	if (focusSlot == 0)
	{
		flagFocusSlot = false;
		UI_Settings_Manager.Set_Setting_Option_BuildingCameraFollow_State(uiSysSettingUI, UI_Type_Setting_BuildingCameraFollow.Off);
		UI_Settings_Manager.Set_Setting_Option_BuildingCameraFollow_Button(uiSysSettingUI, gameObject, "SetFlagFocusSlot", 1);
	}
	else
	{
		flagFocusSlot = true;
		UI_Settings_Manager.Set_Setting_Option_BuildingCameraFollow_State(uiSysSettingUI, UI_Type_Setting_BuildingCameraFollow.On);
		UI_Settings_Manager.Set_Setting_Option_BuildingCameraFollow_Button(uiSysSettingUI, gameObject, "SetFlagFocusSlot", 0);
	}
}

public void CameraFocusAt(int slot)
{
	// Half-second camera move to the slot; indexes that GetSlotGameObject rejects do nothing.
	GameObject slotObj = GetSlotGameObject(slot);
	if (slotObj != null)
	{
		CameraFocusAt(slotObj.transform.position, 0.5f);
	}
}

public void CameraFocusAt(Vector3 focus, float time)
{
	mSelfMapCamera.MoveTo(focus, time, time);
}

public void SetSlotIcon(int slotIndex, bool bEnable, int type, float rate, int row)
{
	// Only the owner's view shows slot icons; the index must name an existing slot.
	if (mCurrentPerspective == HomelandViewerType.Owner)
	{
		GameBuildingSlot slot = GetBuildingSlot(slotIndex);
		slot.SetBuildingIcon(bEnable, type, rate, row);
	}
}

public bool GetSlotIconShownFlag(int slotIndex)
{
	// False for indexes outside buildingSlots.
	if (slotIndex < buildingSlots.Count && slotIndex > -1)
	{
		return buildingSlots[slotIndex].FlagIconShowed;
	}
	return false;
}

public void UnselectSlot()
{
	// Unselects the building or the blank slot first, then clears the selection, hides the arrow
	// and closes the slot buttons. Nothing happens when nothing is selected.
	if (nowSelectedSlot == null)
	{
		return;
	}
	if (nowSelectedSlot.BuildingPt == null)
	{
		nowSelectedSlot.UnselectBlankSlot();
	}
	else
	{
		nowSelectedSlot.BuildingPt.UnselectMe();
	}
	nowSelectedSlot = null;
	nowSelectedSlotIndex = -1;
	selectionEfxObj.gameObject.SetActive(false);
	UI_HomeLand_Manager.SetButtonList_Close(HomelandUIMnger.UiOwnerHomeLand);
	Debug.Log(">>>>>>>UnSelect slot<<<<<<<");
}

private void SelectFuncSlot(int index)
{
}

public void UpdateMe()
{
	// Per-frame work, called from Update. The order matters: slots update before the population is
	// recounted, and taps are read before the action queue runs, so a tap's actions run in the
	// same frame. The selected building's speed-up button is refreshed after the queue. getinTime
	// counts seconds since the scene started and stops once it reaches 10.
	if (getinTime < 10f)
	{
		getinTime += Time.deltaTime;
	}
	HomelandUIMnger.UpdateResourceNums();
	uim.GetQuestController().QuestOPUpdate();
	if (flagHaveOperate)
	{
		// An operation whose reply has not arrived within a second is dropped, so new requests are
		// allowed again.
		operateAckWait += Time.deltaTime;
		if (operateAckWait > 1f)
		{
			operateAckWait = 0f;
			flagHaveOperate = false;
		}
	}
	UpdateParticles();
	foreach (GameBuildingSlot slot in buildingSlots)
	{
		BuildingStateType_Enum lastStatus = slot.SlotStatus;
		slot.UpdateMe(Time.deltaTime, mCurrentPerspective);
		// Comparing the status before and after the slot's update catches the frame construction
		// finishes, and the build-complete effect plays there; finished upgrades do not trigger
		// it.
		if (lastStatus == BuildingStateType_Enum.BuildingStateType_Build && slot.SlotStatus != lastStatus)
		{
			AddParticle(BuildCompleteEfxName, slot.transform.position);
		}
	}
	foreach (GameBuildingSlot slot in functionSlots)
	{
		slot.UpdateMe(Time.deltaTime, mCurrentPerspective);
	}
	if (flagUpdatePop)
	{
		uim.RecalcMaxPopulation();
		// The cast expects a house to exist whenever FlagUpdatePop is set.
		HouseBuilding house = (HouseBuilding)GetFirstBuildingByType(BuildingDetailType_Enum.BuildingDType_House);
		house.UpdatePopNum();
		flagUpdatePop = false;
	}
	UpdateSelectSlot();
	DoAction();
	if (nowSelectedSlot != null)
	{
		IGameBuilding building = nowSelectedSlot.BuildingPt;
		if (building != null)
		{
			// A selected building that is still working but has no diamond cost is deselected.
			// Otherwise a working one's speed-up button is refreshed every frame (an idle castle's
			// menu keeps its upgrade).
			bool working = building.NowStatus == BuildingStateType_Enum.BuildingStateType_Build || building.NowStatus == BuildingStateType_Enum.BuildingStateType_Upgrade;
			if (building.DiaCost == 0 && working)
			{
				UnselectSlot();
			}
			else if (working)
			{
				HomelandUIMnger.SetHomelandSpeedUpButton(building, 2);
			}
		}
	}
	// F4 toggles the bound boxes drawn by OnRenderObject.
	if (Input.GetKeyDown(KeyCode.F4))
	{
		flagShowBoundBox = !flagShowBoundBox;
	}
	if (mCurrentPerspective == HomelandViewerType.Attacker || mCurrentPerspective == HomelandViewerType.Viewer)
	{
		HomelandUIMnger.UpdateAttackerUI();
	}
	UpdateStorageResCount();
	// In the editor only, F9, F10 and F11 ask the server to add resources of types 0, 1 and 2.
	if (Application.platform == RuntimePlatform.WindowsEditor || Application.platform == RuntimePlatform.OSXEditor)
	{
		if (Input.GetKeyUp(KeyCode.F9))
		{
			P_CZ_GMAddRes_Req req = new P_CZ_GMAddRes_Req();
			req.resType.SetValue(0);
			req.resNum.SetValue(10000u);
			GameManager.NetMgr.SendNetMessage(req, false, false);
		}
		if (Input.GetKeyUp(KeyCode.F10))
		{
			P_CZ_GMAddRes_Req req = new P_CZ_GMAddRes_Req();
			req.resType.SetValue(1);
			req.resNum.SetValue(10000000u);
			GameManager.NetMgr.SendNetMessage(req, false, false);
		}
		if (Input.GetKeyUp(KeyCode.F11))
		{
			P_CZ_GMAddRes_Req req = new P_CZ_GMAddRes_Req();
			req.resType.SetValue(2);
			req.resNum.SetValue(10000000u);
			GameManager.NetMgr.SendNetMessage(req, false, false);
		}
	}
	// Each frame the arrow moves a tenth of the remaining distance, and snaps into place once
	// closer than 0.2: a 10-unit gap becomes 9, then 8.1, and so on. Within 0.1 it is left alone.
	// The speed depends on frame rate, not on time.
	Vector3 offset = selectionTarPos - selectionEfxObj.position;
	if (offset.magnitude > 0.1f)
	{
		selectionEfxObj.position += offset * 0.1f;
		offset = selectionTarPos - selectionEfxObj.position;
		if (offset.magnitude < 0.2f)
		{
			selectionEfxObj.position = selectionTarPos;
		}
	}
}

public bool FlagUpdatePop
{
	// Set to make UpdateMe recount the population and refresh the first house's count on the next
	// frame.
	get { return flagUpdatePop; }
	set { flagUpdatePop = value; }
}

public float GetinTime
{
	get { return getinTime; }
}

public void SendHomelandAct(int aCode)
{
	// aCode must already be packed the way AddAction reads it, with the action code in the upper
	// 16 bits.
	AddAction(new HomelandAction(aCode, 0f));
}

public void SendHomelandActByObject(object c)
{
	// Same as SendHomelandAct, for a boxed int from a UI callback.
	int aCode = (int)c;
	AddAction(new HomelandAction(aCode, 0f));
}

public void SendHomelandActWithServalParas(object c)
{
	// UI callback taking an int array. paras[2] is the action code, packed with parameter 0, and
	// the whole array travels with the action as its paras.
	int[] paras = (int[])c;
	int cmd = HomelandUIMnger.PeekCmd((HomelandActCode)paras[2], 0);
	HomelandAction action = new HomelandAction(cmd, 0f);
	action.paras = paras;
	AddAction(action);
}

public void SendDataInParas(object c)
{
	// paras[0] is stored as the building's previous level, paras[1] becomes the packed parameter
	// and paras[2] the action code.
	int[] paras = (int[])c;
	int cmd = HomelandUIMnger.PeekCmd((HomelandActCode)paras[2], paras[1]);
	HomelandAction action = new HomelandAction(cmd, 0f);
	GameManager.UserInfoMgr.homelandBuildingPreLv = paras[0];
	AddAction(action);
}

public void SendCloseArmyErrorWnd()
{
	AddAction(new HomelandAction(HomelandUIMnger.PeekCmd(HomelandActCode.CloseArmytemplateWnd, 0), 0f));
}

public void SendCloseMallErrorWnd()
{
	AddAction(new HomelandAction(HomelandUIMnger.PeekCmd(HomelandActCode.CloseMallWnd, 0), 0f));
}

public void SetActionList(List<HomelandAction> aList)
{
	// Replaces the whole queue and restarts the wait for its head.
	actionList = aList;
	nowTime = 0f;
}

public void CancelNowOperate()
{
	// Drops the pending operation so a new request can be sent.
	flagHaveOperate = false;
	operateAckWait = 0f;
}

public void AddAction(HomelandAction newAct)
{
	// Appends the action, except that only one UpdateHomeland may wait in the queue: a second one
	// is dropped, since one full rebuild covers both.
	HomelandActCode actCode = (HomelandActCode)(newAct.actionCode >> 16);
	if (actCode != HomelandActCode.UpdateHomeland)
	{
		actionList.Add(newAct);
	}
	else
	{
		// 只保留一个刷新家园的动作
		for (int i = 0; i < actionList.Count; ++i)
		{
			if ((actionList[i].actionCode >> 16) == (int)HomelandActCode.UpdateHomeland)
			{
				return;
			}
		}
		actionList.Add(newAct);
	}
}

public void AddUpdateBarrackUiAction()
{
	// Queues a barrack UI refresh unless one is already waiting.
	HomelandAction action = new HomelandAction(HomelandUIMnger.PeekCmd(HomelandActCode.UpdateBarrackUI, 0), 0f);
	for (int i = 0; i < actionList.Count; ++i)
	{
		if ((actionList[i].actionCode >> 16) == (int)HomelandActCode.UpdateBarrackUI)
		{
			return;
		}
	}
	actionList.Add(action);
}

private void DoAction()
{
	// Runs queued actions in order. The head runs once nowTime reaches its waitTime, and nowTime
	// is then reset. Every following action with a wait of 0, including any queued while this loop
	// runs, therefore runs in the same frame, while one with a positive wait holds back everything
	// behind it. Each action is removed after it runs.
	if (actionList.Count > 0)
	{
		nowTime += Time.deltaTime;
		while (nowTime >= actionList[0].waitTime)
		{
			nowTime = 0f;
			HomelandActCode actCode = HomelandUIMnger.GetUiActionCode(actionList[0].actionCode);
			int actPara = HomelandUIMnger.GetUiActionPara(actionList[0].actionCode);
			int[] paras = actionList[0].paras;
			MyDebug.FmLog(actCode.ToString());
			switch (actCode)
			{
				case HomelandActCode.ShowOwnerHomelandUI:
					HomelandUIMnger.ChangeToUiState(HomeLandUiState.OwnerHomeland, actPara);
					break;
				case HomelandActCode.StartBattle:
					StartBattleAndChangeScene();
					break;
				case HomelandActCode.ShowChallengeUI:
					HomelandUIMnger.ChangeToUiState(HomeLandUiState.ShowChallenge, 0);
					break;
				case HomelandActCode.RobAll:
				{
					// Collect show: mines and depots with a visible icon are gathered by resource,
					// mines also play their reap effect, and CollectEffect animates the take
					// toward the screen anchors.
					GameManager._GMgr.TryShowMessageWin(MsgDlgType_Enum.MsgDlgType_None, GameStateEnum.GameState_GameHomeLand, string.Empty);
					HomelandUIMnger.RobRes();
					List<Transform> res1Mines = new List<Transform>();
					List<Transform> res2Mines = new List<Transform>();
					List<Transform> res1Depots = new List<Transform>();
					List<Transform> res2Depots = new List<Transform>();
					for (int i = 0; i < buildingSlots.Count; ++i)
					{
						IGameBuilding building = buildingSlots[i].BuildingPt;
						if (building == null || !buildingSlots[i].FlagIconShowed)
						{
							continue;
						}
						BuildingDetailType_Enum typeCode = building.BuildingTypeCode;
						if (typeCode == BuildingDetailType_Enum.BuildingDType_MineRes1)
						{
							res1Mines.Add(building.AttachedTransform);
							((ResBuilding)building).ShowReapEffect();
						}
						else if (typeCode == BuildingDetailType_Enum.BuildingDType_MineRes2)
						{
							res2Mines.Add(building.AttachedTransform);
							((ResBuilding)building).ShowReapEffect();
						}
						else if (typeCode == BuildingDetailType_Enum.BuildingDType_DepotRes1)
						{
							res1Depots.Add(building.AttachedTransform);
						}
						else if (typeCode == BuildingDetailType_Enum.BuildingDType_DepotRes2)
						{
							res2Depots.Add(building.AttachedTransform);
						}
					}
					CollectEffect.CollectIt(res1Mines, res2Mines, res1Depots, res2Depots, res1Anchor, res2Anchor);
					break;
				}
				case HomelandActCode.NowSelectedSlotBuild:
					HomelandUIMnger.ChangeToUiState(HomeLandUiState.OwnerHomeland, 0);
					// paras[0] carries the instance ID from the server.
					BuildTo((uint)paras[0]);
					break;
				case HomelandActCode.NowSelectedSlotDestroy:
					// Acknowledgment of a destroy request: clears the pending operation and
					// removes the building whose ID ReqNowSlotBuildingDestroy stored.
					flagHaveOperate = false;
					if (GetBuildingByID((uint)actionPara1) != null)
					{
						RemoveBuilding(GetBuildingByID((uint)actionPara1));
					}
					break;
				case HomelandActCode.ReqNowSelectedSlotDestroy:
					actionTakePlaceSlot = nowSelectedSlotIndex;
					ReqNowSlotBuildingDestroy(GetNowSelectSlotBuildingID());
					break;
				case HomelandActCode.ReqGetArmyInfo:
					ReqGetArmyInfo();
					break;
				case HomelandActCode.SetToUpgradePage:
					HomelandUIMnger.ChangeToUpgradePage();
					break;
				case HomelandActCode.SetToBuildingPage:
					HomelandUIMnger.ChangeToBuildingPage();
					break;
				case HomelandActCode.SetToMainBuildPage:
					HomelandUIMnger.ChangeToMainBuildPage();
					break;
				case HomelandActCode.SetToSubBuildPage:
					HomelandUIMnger.ChangeToSubBuildPage();
					break;
				case HomelandActCode.UpdateResourceNums:
					HomelandUIMnger.SetNewResourceNums();
					break;
				case HomelandActCode.NowSelectedSlotUpgrade:
					// Applies the upgrade and queues a menu refresh, which runs in this same pass
					// because its wait is 0.
					UpgradeTo((uint)paras[0]);
					AddAction(new HomelandAction(HomelandUIMnger.PeekCmd(HomelandActCode.UpdateNowBuildingMenu, 0), 0f));
					break;
				case HomelandActCode.SpendNowSlotDiaCost:
					// The slot set by the barrack switch is charged first; otherwise the selected
					// slot is charged, if it holds a building.
					if (spendMoneySlot != null && spendMoneySlot.BuildingPt != null)
					{
						GameManager.UserInfoMgr.DiamondSpendNoCheck(spendMoneySlot.BuildingPt.DiaCost, true);
						GameManager.UserInfoMgr.flagUpdateResource = true;
						HomelandUIMnger.UpdateResourceNums();
					}
					else if (nowSelectedSlot != null && nowSelectedSlot.BuildingPt != null)
					{
						GameManager.UserInfoMgr.DiamondSpendNoCheck(nowSelectedSlot.BuildingPt.DiaCost, true);
						GameManager.UserInfoMgr.flagUpdateResource = true;
						HomelandUIMnger.UpdateResourceNums();
					}
					break;
				case HomelandActCode.ShowCameraAnimation:
					// The camera zoom is skipped in tutorial mode.
					if (!uim.isTutorialMode)
					{
						mSelfMapCamera.FovAni(50f, 0.4f, true);
						mSelfMapCamera.DistanceAni(70f, 0.4f, true);
					}
					break;
				case HomelandActCode.UpdateNowBuildingMenu:
					if (nowSelectedSlot != null)
					{
						HomelandUIMnger.ShowMenuItem(nowSelectedSlot);
					}
					break;
				case HomelandActCode.UpdateAttackerUI:
					HomelandUIMnger.UpdateAttackerUI();
					break;
				case HomelandActCode.ShowSysSetting:
					showSysSettingUIDlg();
					break;
				case HomelandActCode.OpenGiftDlg:
					HomelandUIMnger.ChangeToUiState(HomeLandUiState.ShowGiftDlg, 0);
					break;
				case HomelandActCode.OpenMailDlg:
					HomelandUIMnger.ChangeToUiState(HomeLandUiState.ShowMailDlg, 0);
					break;
				case HomelandActCode.OpenQuestDlg:
					HomelandUIMnger.ChangeToUiState(HomeLandUiState.ShowQuestDlg, 0);
					break;
				case HomelandActCode.ShowEnemyList:
					HomelandUIMnger.ChangeToUiState(HomeLandUiState.ShowEnemyList, 0);
					break;
				case HomelandActCode.FlipBuildMenuCard:
					HomelandUIMnger.FlipBuildingCard(actPara);
					break;
				case HomelandActCode.UpdateHomeland:
					// Lands are unlocked before SetBuildings runs, because it needs their slots
					// registered.
					SetGroundUnlockByInfo(uim.MyLandInfo);
					SetBuildings(uim.MyBuildInfo, uim.MyBuildUpgradeInfo);
					HomelandUIMnger.SetNewResourceNums();
					JokerEventSender.SendEnterHomeland();
					break;
				case HomelandActCode.ShowBarrackUI:
					if (nowSelectedSlot != null)
					{
						HomelandUIMnger.ChangeToUiState(HomeLandUiState.ShowBarrack, 0);
					}
					break;
				case HomelandActCode.ShowSmithyUI:
					HomelandUIMnger.ChangeToUiState(HomeLandUiState.ShowSmithy, 0);
					break;
				case HomelandActCode.ShowAtkTechUI:
					if (nowSelectedSlot != null)
					{
						HomelandUIMnger.ChangeToUiState(HomeLandUiState.ShowAtkTech, 0);
					}
					break;
				case HomelandActCode.ShowDefTechUI:
					if (nowSelectedSlot != null)
					{
						HomelandUIMnger.ChangeToUiState(HomeLandUiState.ShowDefTech, 0);
					}
					break;
				case HomelandActCode.ShowTrapTechUI:
					if (nowSelectedSlot != null)
					{
						HomelandUIMnger.ChangeToUiState(HomeLandUiState.ShowTrapTech, 0);
					}
					break;
				case HomelandActCode.ShowAccountScore:
					HomelandUIMnger.ChangeToUiState(HomeLandUiState.ShowAccountScore, 0);
					break;
				case HomelandActCode.ShowBuildingTypeUI:
					HomelandUIMnger.ChangeToUiState(HomeLandUiState.BuildingTypeMenu, actPara);
					break;
				case HomelandActCode.ShowBuildingListUI:
					HomelandUIMnger.ChangeToUiState(HomeLandUiState.BuildSelectMenu, actPara);
					break;
				case HomelandActCode.BtnTakeGift:
					GiftDlgCtrl.BtnTakeGift(actPara);
					break;
				case HomelandActCode.BtnTakAllGift:
					GiftDlgCtrl.BtnTakeAllGift(actPara);
					break;
				case HomelandActCode.RefreshAchieveList:
					HomelandUIMnger.RefreshAchievementList();
					break;
				case HomelandActCode.ShowAchieveIconUI:
					HomelandUIMnger.ChangeToUiState(HomeLandUiState.ShowAchieveIconUI, 0);
					break;
				case HomelandActCode.TryShowMallDlg:
					HomelandUIMnger.ChangeToUiState(HomeLandUiState.TryShowMallDlg, actPara);
					break;
				case HomelandActCode.ChangeToMallTab:
					ShopDlgCtrl.SwitchToMallTab((UI_Type_Mall)actPara);
					break;
				case HomelandActCode.PayCurencyInMall:
					ShopDlgCtrl.PayCurencyInMall(actPara);
					break;
				case HomelandActCode.ShowMallInfo:
					ShopDlgCtrl.ShowMallInfo(actPara);
					break;
				case HomelandActCode.ShowPayForMallWnd:
					HomelandUIMnger.ShowPayForMallWnd(actPara);
					break;
				case HomelandActCode.ShowBuySuccessWnd:
					HomelandUIMnger.ShowBuySuccessfulWnd(actPara);
					break;
				case HomelandActCode.ShowBuyFailWnd:
					HomelandUIMnger.ShowBuyFailWnd();
					break;
				case HomelandActCode.CloseMallWnd:
					HomelandUIMnger.CloseMallWnd();
					break;
				case HomelandActCode.ReqBuySomething:
					ShopDlgCtrl.ReqBuySomething(actPara);
					break;
				case HomelandActCode.ReqSpendRealMoney_API:
					ShopDlgCtrl.ReqSpendRealMoney_API(actPara);
					break;
				case HomelandActCode.ClearActionList:
					// The list has been replaced, so the loop must stop here instead of removing
					// its head.
					SetActionList(new List<HomelandAction>());
					return;
				case HomelandActCode.GotoWorldMap:
					// Models and lists are released before the world map scene loads.
					BuildingModelHelper.ReleaseModels();
					buildings.Clear();
					buildingSlots.Clear();
					GameManager.ChangeScene(GameStateEnum.GameState_GameWorldmap, LoadingUITypeEnum.Normal, false);
					break;
				case HomelandActCode.ShowEvoConfirmWnd:
					HomelandUIMnger.ChangeToUiState(HomeLandUiState.ShowEvolutionMenu, 0);
					// The confirm windows below park their parameter in actionPara1 for the step
					// that follows the player's answer.
					actionPara1 = actPara;
					break;
				case HomelandActCode.ReqOpenGround:
					OpenGroundReq(actionPara1);
					HomelandUIMnger.ChangeToUiState(HomeLandUiState.OwnerHomeland, 0);
					break;
				case HomelandActCode.ShowErrorMsg:
					// Message code 2018 goes to the hint display and every other code to the
					// warning display, each for two seconds.
					if (actPara != 2018)
					{
						GameManager._GMgr.ShowBuildingWarningInfo((HomelandMsgEnum)actPara, 2f);
					}
					else
					{
						GameManager._GMgr.ShowBuildingHint((HomelandMsgEnum)actPara, 2f);
					}
					break;
				case HomelandActCode.ShowInfoMsg:
					GameManager._GMgr.ShowBuildingHint((HomelandMsgEnum)actPara, 2f);
					break;
				case HomelandActCode.ShowComingSoonMsg:
					GameManager._GMgr.TryShowMessageWin(MsgDlgType_Enum.MsgDlgType_ComingSoon, GameStateEnum.GameState_None);
					break;
				case HomelandActCode.ShowSpendMoneyConfirmWnd:
					if (nowSelectedSlot != null)
					{
						HomelandUIMnger.ChangeToUiState(HomeLandUiState.ConfirmSpendMoney, 0);
						actionPara1 = actPara;
					}
					break;
				case HomelandActCode.RevengeBotton:
					MailDlgCtrl.ClickRevengeButton(actPara);
					break;
				case HomelandActCode.ConfirmRevenWithoutShieldTime:
					MailDlgCtrl.ConfirmRevenge(actPara);
					break;
				case HomelandActCode.CloseRevenWithoutShieldTime:
					MailDlgCtrl.CloseConfirmWnd();
					break;
				case HomelandActCode.ShowNerdWndSpendMoneyConfirm:
					HomelandUIMnger.ChangeToUiState(HomeLandUiState.ConfirmNerdWndSpendMoney, actPara);
					actionPara1 = actPara;
					break;
				case HomelandActCode.ShowDestroyConfirmWnd:
					HomelandUIMnger.ChangeToUiState(HomeLandUiState.ConfirmSell, 0);
					actionPara1 = actPara;
					break;
				case HomelandActCode.ShowUpgradeConfirmWnd:
					if (nowSelectedSlot != null)
					{
						HomelandUIMnger.ChangeToUiState(HomeLandUiState.ConfirmUpgrade, 0);
						actionPara1 = actPara;
					}
					break;
				case HomelandActCode.ShowBuildingInfoWnd:
					if (nowSelectedSlot != null)
					{
						HomelandUIMnger.ChangeToUiState(HomeLandUiState.ShowBuildingInfoWnd, 0);
						actionPara1 = actPara;
					}
					break;
				case HomelandActCode.ShowRuinRepairWnd:
					if (nowSelectedSlot != null)
					{
						HomelandUIMnger.ChangeToUiState(HomeLandUiState.ShowRuinRepairWnd, 0);
						actionPara1 = actPara;
					}
					break;
				case HomelandActCode.ShowCancelBuildWnd:
					HomelandUIMnger.ChangeToUiState(HomeLandUiState.ConfirmCancelBuild, 0);
					break;
				case HomelandActCode.ShowCancelUpgradeWnd:
					HomelandUIMnger.ChangeToUiState(HomeLandUiState.ConfirmCancelUpgrade, 0);
					break;
				case HomelandActCode.OpenNewGround:
				{
					// After OpenNewGround, registers the slots of the land at the last index of
					// MyLandInfo and hides its ground and slot group.
					OpenNewGround();
					int lastLandIndex = uim.MyLandInfo.Count - 1;
					UnlockGround(lastLandIndex, groundList[lastLandIndex], slotList[lastLandIndex], uim.MyLandInfo[lastLandIndex]);
					groundList[lastLandIndex].SetActive(false);
					slotList[lastLandIndex].SetActive(false);
					break;
				}
				case HomelandActCode.FakeShowGround:
					// Replays the reveal of lands 1 to 3 (B to D). Their effect names are indexed
					// from 0, hence actPara - 1.
					if (actPara < 4 && actPara > 0)
					{
						UnlockGround(groundList[actPara], slotList[actPara], actPara - 1);
					}
					break;
				case HomelandActCode.FakeLockGround:
					if (actPara < 4)
					{
						// Hides a land's ground and slots again.
						FakeLockGround(groundList[actPara], slotList[actPara]);
					}
					break;
				case HomelandActCode.ShowAlchemyFactoryUI:
					HomelandUIMnger.ChangeToUiState(HomeLandUiState.ShowAlchemyDlg, 0);
					break;
				case HomelandActCode.ShowCasinoUI:
					HomelandUIMnger.ChangeToUiState(HomeLandUiState.ShowCasinoBd, 0);
					break;
				case HomelandActCode.ShowBuyNerdConfirmWnd:
					HomelandUIMnger.ChangeToUiState(HomeLandUiState.ConfirmBuyNerd, 0);
					break;
				case HomelandActCode.ShowNerdSpdupConfirmWnd:
					HomelandUIMnger.ChangeToUiState(HomeLandUiState.ConfirmNerdWndBuildSpdUp, actPara);
					break;
				case HomelandActCode.MailDlgAtkTabButtonPress:
					MailDlgCtrl.MailDlgAtkTabButtonPress();
					break;
				case HomelandActCode.MailDlgDefTabButtonPress:
					MailDlgCtrl.MailDlgDefTabButtonPress();
					break;
				case HomelandActCode.MailDlgSysTabButtonPress:
					MailDlgCtrl.MailDlgSysTabButtonPress();
					break;
				case HomelandActCode.MailDlgPlaTabButtonPress:
					MailDlgCtrl.MailDlgPlaTabButtonPress();
					break;
				case HomelandActCode.OpenDefMailMenu:
					MailDlgCtrl.OpenDefMailMenu(actPara);
					break;
				case HomelandActCode.OpenAtkMailMenu:
					MailDlgCtrl.OpenAtkMailMenu(actPara);
					break;
				case HomelandActCode.OpenReplayMenu:
					MailDlgCtrl.OpenReplayMenu(actPara);
					break;
				case HomelandActCode.OpenShareMenu:
					MailDlgCtrl.OpenShareMenu(actPara);
					break;
				case HomelandActCode.DeleteMail:
					MailDlgCtrl.DeleteMail(actPara);
					break;
				case HomelandActCode.MailTagetedUser:
					MailDlgCtrl.MailTagetedUser(actPara);
					break;
				case HomelandActCode.MailSendMsg2User:
					MailDlgCtrl.MailSendMsg2User(actPara);
					break;
				case HomelandActCode.MailViewUser_Defence:
					MailDlgCtrl.MailViewUser_Defence(actPara);
					break;
				case HomelandActCode.MailViewUser_Attack:
					MailDlgCtrl.MailViewUser_Attack(actPara);
					break;
				case HomelandActCode.ReqBuyNewNerd:
					nerdCmd.ReqHireNewNerd();
					break;
				case HomelandActCode.BuyNerdComplete:
					if (!GameManager.UserInfoMgr.isTutorialMode)
					{
						HomelandUIMnger.ChangeToUiState(HomeLandUiState.ShowWorkInfo, 0);
					}
					else
					{
						HomelandUIMnger.ChangeToUiState(HomeLandUiState.OwnerHomeland, 0);
					}
					break;
				case HomelandActCode.HouseBuildingSwitchToBarrackUI:
					// Makes the barrack with the given ID current and points spendMoneySlot at the
					// slot component under that building's object, so diamond spending charges it.
					// Then queues the barrack UI, which runs in this same pass.
					BarrackBuilding.nowSelectedBarrack = (BarrackBuilding)gCtl.GetBuildingByID((uint)actPara);
					spendMoneySlot = gCtl.GetBuildingByID((uint)actPara).AttachedTransform.gameObject.GetComponentInChildren<GameBuildingSlot>();
					gCtl.AddAction(new HomelandAction(HomelandUIMnger.PeekCmd(HomelandActCode.ShowBarrackUI, 0), 0f));
					break;
				case HomelandActCode.BarrackUISwitchToHouseBuilding:
					gCtl.AddAction(new HomelandAction(HomelandUIMnger.PeekCmd(HomelandActCode.ReqGetArmyInfo, actPara), 0f));
					break;
				case HomelandActCode.ShowAchievementUI:
					HomelandUIMnger.ChangeToUiState(HomeLandUiState.ShowAchievement, 0);
					break;
				case HomelandActCode.ReqSendNewDataOperate:
					HomelandUIMnger.SetNewDataReqToServer(actPara);
					break;
				case HomelandActCode.ShowArmyTemplateErrorWnd:
					HomelandUIMnger.ShowArmyTemplateErrorWnd();
					break;
				case HomelandActCode.CloseArmytemplateWnd:
					HomelandUIMnger.CloseArmytemplateWnd();
					break;
				case HomelandActCode.SaveUserNickName:
					HomelandUIMnger.SaveUserNickName();
					break;
			}
			actionList.RemoveAt(0);
			if (actionList.Count == 0)
			{
				break;
			}
		}
	}
}

public IGameBuilding GetBarrackBuilding()
{
	// Barrack lookup in a fixed order: devil gate, then machinery factory, wizard tower and
	// infantry barrack; null when none exists.
	IGameBuilding building = GetFirstBuildingByType(BuildingDetailType_Enum.BuildingDType_DevilGate);
	if (building == null)
	{
		building = GetFirstBuildingByType(BuildingDetailType_Enum.BuildingDType_MachineryFactory);
		if (building == null)
		{
			building = GetFirstBuildingByType(BuildingDetailType_Enum.BuildingDType_WizardTower);
			if (building == null)
			{
				building = GetFirstBuildingByType(BuildingDetailType_Enum.BuildingDType_InfantryBar);
			}
		}
	}
	return building;
}

public IGameBuilding GetFirstBuildingByType(BuildingDetailType_Enum typeCode)
{
	foreach (IGameBuilding building in buildings)
	{
		if (building.BuildingTypeCode == typeCode)
		{
			return building;
		}
	}
	return null;
}

[System.Obsolete("Use GetFirstBuildingByType instead")]
public IGameBuilding GetBuildingByID(uint uid)
{
	foreach (IGameBuilding building in buildings)
	{
		if (building.ID == uid)
		{
			return building;
		}
	}
	return null;
}

public IGameBuilding GetGivenBuildingWithMaxLevel(BuildingDetailType_Enum buildType)
{
	// Only levels above 0 count, so a type whose buildings are all level 0 gives null; ties keep
	// the first found.
	IGameBuilding result = null;
	int maxLevel = 0;
	foreach (IGameBuilding building in buildings)
	{
		if (building.BuildingTypeCode == buildType && building.Level > maxLevel)
		{
			result = building;
			maxLevel = building.Level;
		}
	}
	return result;
}

public int GetBarrackHighestLevel()
{
	// -1 when there is no barracks.
	int maxLevel = -1;
	for (int i = 0; i < buildings.Count; ++i)
	{
		if (buildings[i].BuildingTypeCode == BuildingDetailType_Enum.BuildingDType_Barracks && buildings[i].Level > maxLevel)
		{
			maxLevel = buildings[i].Level;
		}
	}
	return maxLevel;
}

public void CloseButtonList()
{
	UI_HomeLand_Manager.SetButtonList_Close(HomelandUIMnger.UiOwnerHomeLand);
}

public CameraMaskQuad CameraMaskInstance
{
	get { return cameraMask; }
}

public void CameraShake(float time, Vector2 degree)
{
	mSelfMapCamera.ShakeAni(degree, time);
}

public void RotateCamera(float xAngle, float yAngle, float targetDis, float timeSec, bool force = false)
{
	mSelfMapCamera.RotateAni(xAngle, yAngle, timeSec, false, force);
}

public void SetCameraDistance(float distance)
{
	mSelfMapCamera.Distance = distance;
}

public void LockCamera(bool locked)
{
	mSelfMapCamera.OperationEnabled = !locked;
}

#endregion

#region Big funcitons

void Awake()
{
	// Publishes the instance in gCtl and restores camera follow from the FocusSlot preference.
	// Resets the static state of barracks, taverns and the achievement list, finds the homeland
	// camera under the main camera and resets the UI manager. ResetHomeland runs here before
	// Start, so it queues the rebuild only if uim was set by an earlier load.
	gCtl = this;

	flagFocusSlot = false;
	if (PlayerPrefs.HasKey("FocusSlot") && PlayerPrefs.GetInt("FocusSlot") != 0)
	{
		flagFocusSlot = true;
	}

	BarrackBuilding.ResetStaticVariable();
	TavernBuilding.ResetStaticVariable();

	HomelandUIMnger.achievementId = 0;
	HomelandUIMnger.nowSelectAchieveIndex = -1;
	HomelandUIMnger.nowSelectAchId = 0;
	HomelandUIMnger.IdEveryIndexDic = new Dictionary<int, int>();

	cameraObj = Camera.main.gameObject;
	mSelfMapCamera = cameraObj.GetComponentInChildren<HomelandCamera>();
	HomelandUIMnger.Reset(true);	
	ResetHomeland();

	cameraMask = TutorialUtils.CreateMask();
}

HomelandCamera mSelfMapCamera;
GameObject cameraObj;
GameObject skyObjPivot;
GameObject mStatueObject;
GameObject mStatueIcon;
Bounds mStatueBounds;
private CameraMaskQuad cameraMask;
public bool isMailRevengeBattle;
public uint RevengeBattleUserID;
bool flagFocusSlot = false;
bool flagUpdatePop;
float getinTime = 0;
void OnDestroy()
{
	// Releases the land links; for the attacker view, the ruin show's assets are dropped too.
	ClearResLink();	// 删除 SceneObj, 清空 buildings 和 buildingSlots
	if (mCurrentPerspective == HomelandViewerType.Attacker)
	{
		mExplosionPrefab = null;
		mSmokePrefab = null;
		mExplosionSE1 = mExplosionSE2 = null;
	}
}

#region Model functions

public GameObject GetBuildingMesh(BuildingDetailType_Enum typeCode, int level)
{
	return BuildingModelHelper.GetBuildingModel(typeCode, level);
}

public void SetStatueIcon(bool flag)
{
	// Changes the icon's active state only when it differs, and does nothing without an icon.
	if (mStatueIcon != null && mStatueIcon.activeSelf != flag)
	{
		mStatueIcon.SetActive(flag);
	}
}
#endregion

public Material SelectionMat { get { return selectionMat; } }
//
public int WaypointCount
{
	get
	{
		// Number of main land waypoints found by LinkBuildings.
		return mainLandWayPoints.Count;
	}
}

public Transform GetWaypointByIndex(int index)
{
	// Null for indexes outside the waypoint list.
	if (index < 0 || index >= mainLandWayPoints.Count)
	{
		return null;
	}
	
	return mainLandWayPoints[index];
}

void Start()
{
	// Order matters here. The slot and building lists are created and uim is cached before
	// LinkBuildings, which adds the castle slot and resets the opened-land count. Setting up a
	// visited land then relies on those slots, and NerdCommander needs the start waypoint that
	// LinkBuildings found.
	GameAttack.isReplayMode = false;
	GameManager.netCntCheck.SetCheckNetStatStart();
	GameManager.GameState = GameStateEnum.GameState_GameHomeLand;
	mCurrentPerspective = smCurrentViewerType;

	sceneNodeObj = GameObject.Find("SceneObj").transform;
	skyObjPivot = GameObject.Find("PCM_Environment_A");
	
	res1Anchor = GameObject.Find("UISpot_Gold").transform;
	res2Anchor = GameObject.Find("UISpot_Crystal").transform;
	
	SetupSceneRot();

	HomelandUIMnger.FlagShowDefenceDeploy = false;


	dot = new Texture2D(1, 1);
	dot.SetPixel(0, 0, Color.black);
	dot.Apply();
	functionSlots = new List<GameBuildingSlot>();
	buildingSlots = new List<GameBuildingSlot>();
	buildings = new List<IGameBuilding>();

	uim = GameManager.UserInfoMgr;
	uim.flagUpdateResource = true;
	uim.ResetResources();
	NowInUiState = HomeLandUiState.OwnerHomeland;
	LinkBuildings();

	selectionEfxObj = ((GameObject)GameObject.Instantiate(ResourceLoader.getInstance().Load("Efx/HomeLand/SelectBuilding/HomeLand_Select_Arrow",
		ResourceLoader.ResType.prefab))).transform;
	selectionEfxObj.gameObject.SetActive(false);
	// Parked far below the scene while hidden.
	selectionEfxObj.position = new Vector3(0, -10000, 0);

	selectionMat = new Material((Material)GameObject.Instantiate(ResourceLoader.getInstance().Load(
		"Efx/HomeLand/SelectBuilding/HomeLand_Select_Mat",
		ResourceLoader.ResType.material)));
	if (uim.flagCampainEnd)
	{
		uim.flagCampainEnd = false;
	}

	armyTemplateGUICtrl = ArmyTemplateGUICtrl.Init(gameObject);

	// Owner view: resets storage, opens the homeland UI and resumes a pending rematch or arena
	// match, then loads mail and starts the owner-only revenue manager and the music.
	if (CurrentViewerType == HomelandViewerType.Owner)
	{
		uim.ResetStorageRoom();
		HomelandUIMnger.Push(UI_Manager.UI_ObjectType.ResObject_HomeLand);
		if (uim.IsMatchSameEnemyAgain)
		{
			ArmyTemplateGUICtrl.Instance.TryShowArmyTemplateDlg();

			HomelandUIMnger.Push(UI_Manager.UI_ObjectType.ResObject_PlayerMatch);
		}
		else if (uim.IsArenaMatchAgain)
		{
			HomelandUIMnger.Push( UI_Manager.UI_ObjectType.ResObject_Challenge , false , UIOpenOption.HideParent );

			Message.Message_Arena.MatchArenaOpponents();
		}

		P_CM_LoadMail_Req req = new P_CM_LoadMail_Req();
		GameManager.NetMgr.SendNetMessage(req, false);
		MyDebug.FmLogW("4 @@@  NowTime:{0}", Time.realtimeSinceStartup);
		mRevenuer = new Revenuer();
		GameManager.BGMPlayer.Play(0, 0.8f, 5, 5, true);
		SetStatueIcon(AchievementController.GetInstance().GetIsShowAchBubble());
	}
	else if (CurrentViewerType == HomelandViewerType.Attacker || CurrentViewerType == HomelandViewerType.Viewer)
	{
		// Attacker or viewer: the defender's land is built from the stored brief data, which is
		// cleared afterwards. An attacker also asks for the opponent's casino items and starts the
		// ruin show.
		SetupVictismLandInfo();
		SetStatueIcon(false);
		if (CurrentViewerType == HomelandViewerType.Attacker)
		{
			// Ask for casino items
			P_CZ_QueryOpponentGamblingItems_Req req = new P_CZ_QueryOpponentGamblingItems_Req();
			GameManager.NetMgr.SendNetMessage(req, false);

			SetupVictismPunishment();
		}
		HomelandUIMnger.Push(UI_Manager.UI_ObjectType.ResObject_Plunder);
		// Cleared after use so that ResetHomeland, which checks it, can rebuild the owner's land
		// later.
		uim.DefBuildingBInfo = null;
	}
    armyTemplateGUICtrl.SendLoadArmyTemplateMsg();
	ArmyTemplateGUICtrl.isTry2Battle = false;

	nerdCmd = new NerdCommander(baseStartPoint);

	HomelandUIMnger.ShowGiftCounts(GameManager.UserInfoMgr.GiftCount);
	HomelandUIMnger.ShowGiftEffect(GameManager.UserInfoMgr.GiftCount > 0);

	GameManager.UserInfoMgr.isRevengeBattle = false;
	CameraFade.StartAlphaFade(Color.black, true, 1f, 0, null, true);

    if (!Guide_Controller.IDONTNEEDIT)
	{
		Guide_Controller.LoadCurrMainGuideScript();
	}

	if (uim.GetIsInFaildPassInstance())
	{
		uim.PushFailedInstancePassAction();
	}

	uim.SetFenreBexGuideActive(false);
	// download replay

	if (!GameManager.UserInfoMgr.HasNewestReplayBeenLoaded())
	{
		// Newest replays are requested only when they are not yet loaded.
		Message.Message_Replay.QueryNewestReplays();
	}

	ShowNewMailCount();
}

public void ShowAround(RotateCamEndCall endCall)
{
	// Turns the camera to a side view and starts the swing back after half a second; the swing is
	// a two-second rotation. endCall is called two seconds after the start, half a second before
	// the swing ends.
	mSelfMapCamera.RotEuler = new Vector2(18.0f, 88.0f);
	Invoke("RotateBack", 0.5f);

	StartCoroutine(InvokeRotateCamCall(2.0f, endCall));
}

public delegate void RotateCamEndCall();
private IEnumerator InvokeRotateCamCall(float delay, RotateCamEndCall endCall)
{
	// Waits delay seconds, then calls endCall if one was given.
	yield return new WaitForSeconds(delay);

	if (endCall != null)
	{
		endCall();
	}
}

public void BlockSloUpdate(bool blocked)
{
	// Blocks or allows tap selection in UpdateSelectSlot.
	mBlockSlotUpdate = blocked;
}

private void RotateBack()
{
	// Invoked by name from ShowAround.
	RotateCamera(35.0f, 150.0f, 80.0f, 2.0f);
}
// 处理敌人国家
public void ResetHomeland()
{
	// Clears the selection. If uim is set, the view is not Viewer and no defender brief data is
	// waiting, the view is forced back to Owner and a full rebuild is queued; AddAction keeps only
	// one such rebuild in the queue.
	nowSelectedSlot = null;
	if (uim != null && mCurrentPerspective != HomelandViewerType.Viewer&&uim.DefBuildingBInfo==null)
	{
		mCurrentPerspective = smCurrentViewerType = HomelandViewerType.Owner;
		AddAction(new HomelandAction(HomelandUIMnger.PeekCmd(HomelandActCode.UpdateHomeland, 0), 0f));		
	}
}

private void LinkBuildings()
{
	// Finds the scene objects the homeland uses; without a /SceneObj root it returns before
	// anything is linked.
	flagUiRefresh = true;
	flagShowBoundBox = false;

	GameObject sceneObj = GameObject.Find("/SceneObj");
	if (sceneObj == null)
	{
		return;
	}
	Transform tr = sceneObj.transform;

	groundList = new GameObject[4];
	slotList = new GameObject[4];
	groundList[0] = tr.FindChild("PCM_Ground").gameObject;
	slotList[0] = tr.FindChild("PCM_B_BoxA_A").gameObject;
	
	// Lands B to D (PCM_Ground_B, PCM_B_BoxA_B ...) stay hidden until they are opened.
	for (int i = 1; i < 4; ++i)
	{
		// 'ABCD'[i] appends one letter, so i = 1 gives PCM_Ground_B and PCM_B_BoxA_B.
		groundList[i] = tr.FindChild("PCM_Ground_" + "ABCD"[i]).gameObject;
		slotList[i] = tr.FindChild("PCM_B_BoxA_" + "ABCD"[i]).gameObject;
		if (groundList[i] != null)
		{
			groundList[i].SetActive(false);
		}
		if (slotList[i] != null)
		{
			slotList[i].SetActive(false);
		}
	}
	// No land counts as opened yet; SetGroundUnlockByInfo unlocks from this index onward.
	uim.groundOpenState = 0;

	mainLandWayPoints = new List<Transform>();
	tr = GameObject.Find("/WayPoint").transform;
	
	baseStartPoint = tr.FindChild("Start").transform;

	Transform a = tr.FindChild("A");
	int count = a.childCount;
	for (int j = 1; j <= count; ++j)
	{
		// Format {0,3:000} pads to three digits: j = 7 gives A_007.
		string childname = string.Format("A_{0,3:000}", j);
		mainLandWayPoints.Add(a.FindChild(childname));
	}

	tr = sceneObj.transform.FindChild("PCM_AchievementStatue_a01");
	mStatueObject = tr.gameObject;
	// Tap target for the statue: a five-unit box around its position, which UpdateSelectSlot tests
	// against the tap ray.
	mStatueBounds = new Bounds(tr.position, new Vector3(5.0f, 5.0f, 5.0f));
	mStatueIcon = HomelandUIMnger.AddStatueNewAchieve(tr);

	tr = sceneObj.transform.FindChild("PCM_Castle_A");
	GameObject gObject = tr.gameObject;
	// The castle object becomes function slot 0, unlocked and with no waypoint.
	var slotBase = gObject.AddComponent<GameBuildingSlot>();
	slotBase.FlagLock = false;
	slotBase.WayPoint = null;
	functionSlots.Add(slotBase);
}
// 重置所有位置
private void ResetAllSettings()
{
	// Puts the empty-slot model back on every ordinary slot, hides its icon, removes the slot
	// component, and empties the slot and building lists. All four lands are then hidden and the
	// opened count is reset, so the next SetGroundUnlockByInfo registers every land again from
	// index 0.
	int i;
	int j = buildingSlots.Count;
	if (j > 0)
	{
		for (i = 0; i < j; ++i)
		{
			ChangeModel(buildingSlots[i].gameObject, BuildingDetailType_Enum.BuildingDType_None, 1);
			var GB = ((GameBuildingSlot)buildingSlots[i].gameObject.GetComponent<GameBuildingSlot>());
			GB.SetBuildingIcon(false, 0, 0, 1);
			buildingSlots[i] = null;
			Destroy(GB);
			GB = null;
		}
		buildingSlots.Clear();
		functionSlots[0].SetBuildingIcon(false, 0, 0, 1);
		buildings.Clear();
	}
	for (i = 0; i < 4; ++i)
	{
		if (groundList[i] != null)
		{
			groundList[i].SetActive(false);
		}
		if (slotList[i] != null)
		{
			slotList[i].SetActive(false);
		}
	}
	uim.groundOpenState = 0;
}

bool flagUiRefresh = false;
void Update()
{
	// Consumes flags the user-info manager raises from outside, clearing each one it handles, then
	// runs UpdateMe.
	if (GameManager.UserInfoMgr.UpdateMailTotalNum)
	{
		GameManager.UserInfoMgr.UpdateMailTotalNum = false;
	}

	if (!GameManager.UserInfoMgr.HasLoadCustomState && GameManager.UserInfoMgr.UpdateNewBuildingState)
	{
		GameManager.UserInfoMgr.HasLoadCustomState = true;
		GameManager.UserInfoMgr.UpdateNewBuildingState = false;
		
		GameManager.UserInfoMgr.ReadBuildingStateData();		
	}
	if (GameManager.UserInfoMgr.UpdateNewAtkUnitFunc)
	{
		GameManager.UserInfoMgr.UpdateNewAtkUnitFunc = false;
	}
	if (GameManager.UserInfoMgr.UpdateNewProduceBdUnit)
	{
		GameManager.UserInfoMgr.UpdateNewProduceBdUnit = false;
		HomelandUIMnger.SetHomelandNewStatus();		
	}
	if (GameManager.UserInfoMgr.UpdateNewGuideFunc)
	{		
		GameManager.UserInfoMgr.UpdateNewGuideFunc = false;
		UserInfoManager.DisposeGiftEffect();
		HomelandUIMnger.ShowGiftCounts(GameManager.UserInfoMgr.GiftCount);
	}

	if (GameManager.UserInfoMgr.UpdateNewDefenceUnit)
	{
		GameManager.UserInfoMgr.UpdateNewDefenceUnit = false;
		HomelandUIMnger.SetDefenceCounter();
	}


	// if atk setting return
	if (HomelandUIMnger.FlagAtkReturn && HomelandUIMnger.atkRwdCode == TakeRwdErrorCode.OK)
	{
		AddAction(new HomelandAction(HomelandUIMnger.PeekCmd(HomelandActCode.RefreshAchieveList, 0), 0.0f));
		HomelandUIMnger.FlagAtkReturn = false;
	}

	//检查是否有新邮件
	if (GameManager.UserInfoMgr.needUpdateMailInfo)
	{
		// Recounts unread mail (status 0) over every mail type, reporting each unread mail to the
		// mail dialog, then refreshes the badge and checks for raid reports.
		GameManager.UserInfoMgr.needUpdateMailInfo = false;
		GameManager.UserInfoMgr.newMailNum = 0;
		foreach (KeyValuePair<byte, List<MailInfo>> iter in GameManager.UserInfoMgr.MailInfoList)
		{
			for (int i = 0; i < iter.Value.Count; ++i)
			{
				if (iter.Value[i].status == (byte)0)
				{
					MailDlgCtrl.setNewMailNum((MailTypeEnum)iter.Key, 1);
					++GameManager.UserInfoMgr.newMailNum;
				}
			}
		}
		ShowNewMailCount();
		CheckIsRobed();
	}

	UpdateMe();
}

public void ShowNewMailCount()
{
	// The mail badge is hidden for zero or fewer new mails; otherwise it is shown with the count.
	int mailTotalNum = GameManager.UserInfoMgr.newMailNum;
 
	if (mailTotalNum <= 0)
	{
		UI_HomeLand_Manager.SetInfo_Count_Display(HomelandUIMnger.UiOwnerHomeLand, false);
	}
	else
	{
		UI_HomeLand_Manager.SetInfo_Count_Display(HomelandUIMnger.UiOwnerHomeLand, true);
		UI_HomeLand_Manager.SetInfo_Count(HomelandUIMnger.UiOwnerHomeLand, mailTotalNum);
	}
}

public void OnRenderObject()
{
	// Debug drawing, toggled by F4. Occupied slots draw their building's box, plus the icon bounds
	// when the icon shows; empty slots draw their own bounds; empty function slots draw a
	// four-unit cube around their position.
	if (!flagShowBoundBox)
	{
		return;
	}
	for (int i = 0; i < buildingSlots.Count; ++i)
	{
		if (buildingSlots[i].BuildingPt != null)
		{
			buildingSlots[i].BuildingPt.RenderBoundBox();
			if (buildingSlots[i].FlagIconShowed)
			{
				Bounds tb = buildingSlots[i].IconBound;
				JokerConfig.DebugDraw.Bounds(tb.min, tb.max, Color.green);
			}
		}
		else
		{
			Bounds tb = buildingSlots[i].Bound;
			JokerConfig.DebugDraw.Bounds(tb.min, tb.max, Color.green);
		}
	}
	for (int i = 0; i < functionSlots.Count; ++i)
	{
		if (functionSlots[i].BuildingPt != null)
		{
			functionSlots[i].BuildingPt.RenderBoundBox();
		}
		else
		{
			var pos = functionSlots[i].transform.position;
			var one = new Vector3(2, 2, 2);
			JokerConfig.DebugDraw.Bounds(pos - one, pos + one, Color.green);
		}
	}
}

public void SelectRoleToAttack()
{
}

#region Big action

public void UpdateGroundModel()
{
	// Chooses the main ground model from the castle level: the defender's level for an attacked or
	// viewed land, the owner's otherwise. Thresholds are tested from the highest down, so a level
	// at or above the third evolution level but below the fourth gives ground 4. Below the first
	// threshold, nothing changes.
	int castleLv;
	if (mCurrentPerspective == HomelandViewerType.Attacker || mCurrentPerspective == HomelandViewerType.Viewer)
	{
		castleLv = uim.DefUserLevel;
	}
	else
	{
		castleLv = uim.GetBuildingTypeMaxLevel(BuildingDetailType_Enum.BuildingDType_Castle);
	}

	int groundID = 0;

	if (castleLv >= BuildingInfoSpot.CastleEvolvingLv5th)
	{
		groundID = 6;
	}
	else if (castleLv >= BuildingInfoSpot.CastleEvolvingLv4th)
	{
		groundID = 5;
	}
	else if (castleLv >= BuildingInfoSpot.CastleEvolvingLv3th)
	{
		groundID = 4;
	}
	else if (castleLv >= BuildingInfoSpot.CastleEvolvingLv2nd)
	{
		groundID = 3;
	}
	else if (castleLv >= BuildingInfoSpot.CastleEvolvingLv1st)
	{
		groundID = 2;
	}

	if (groundID == 0)
	{
		return;
	}

	// The ground ID keys the model table; the table's prefab name is loaded from the environment
	// folder.
	var model = BuildingModelInfo_Reader.getInstance().getInfo(groundID);
	var modelName = "Castle_Map/Environment/" + model.normalPrefab.GetValue();

	var objPrefab = ResourceLoader.getInstance().Load(modelName, ResourceLoader.ResType.prefab) as GameObject;

	var groundOfOwnerHomeland = groundList[0].transform; // 即使是攻击和观察视图，也是使用PCM_Ground0组。
	// Destroy takes effect at the end of the frame, so for this frame the old model still sits
	// beside the new one.
	Destroy(groundOfOwnerHomeland.GetChild(0).gameObject);
	GameObject newModel = Instantiate(objPrefab) as GameObject;
	newModel.transform.parent = groundOfOwnerHomeland;
	newModel.transform.localPosition = Vector3.zero;
}

public void SetGroundUnlockByInfo(List<LandInfo> landInfo)
{	
	// Unlocks lands starting from the first one not yet opened, so lands registered earlier are
	// not registered again. An opened count of 1 with 3 lands unlocks lands 1 and 2 and leaves the
	// count at 3.
	for (int i = uim.groundOpenState; i < landInfo.Count; ++i)
	{
		UnlockGround(i, groundList[i], slotList[i], landInfo[i]);
	}
	uim.groundOpenState = landInfo.Count;
	UpdateGroundModel();
}
// 解开土地
private void UnlockGround(GameObject ground, GameObject slot, int index)
{
	// Reveals a land with the unlock effect; index picks the effect assets for lands B to D as 0
	// to 2.
	PlayGroundUnlockEffect(ground, slot, index);
}
// 锁住土地
private void FakeLockGround(GameObject ground, GameObject slot)
{
	ground.SetActive(false);
	slot.SetActive(false);
}
// 播放土地解锁（展开）特效
private void PlayGroundUnlockEffect(GameObject gobj, GameObject buildingGroup, int groundIndex)
{
	// Schedules the land reveal, in seconds from now. The sky darkens over 0.25 s and recovers
	// from 3.5 s over 2 s. Forty ground effects start at 0.55 s, stop emitting at 2.35 s and are
	// destroyed at 5.05 s. The shell fades in from 0.55 s and out from 2.7 s. At 2.65 s the ground
	// is shown and its slot group enabled. The sweep is destroyed at 25 s, the shell at 10.55 s.
	skyObjPivot.transform.FindChild("CME_Sky_a").renderer.material = (Material)ResourceLoader.getInstance().Load("Efx/Skill/Mat_CME_Sky_a", ResourceLoader.ResType.material);
	skyObjPivot.transform.FindChild("CME_SkyGround_a").renderer.material = (Material)ResourceLoader.getInstance().Load("Efx/Skill/Mat_CME_SkyGround_a", ResourceLoader.ResType.material);

	Harmonic.Spawner spaLow, spaHigh, spaUC;
	Harmonic.PerformHandler performer;
	Harmonic.MaterialHandler materialMgr;

	float delay = 0;
	// Change sky color.
	materialMgr = new Harmonic.MaterialHandler(skyObjPivot);
	materialMgr.MaterialParamChange(delay, 0.25f, "CME_Sky_a", "_Color", new Vector4(0.3f, 0.3f, 0.45f, 1));
	materialMgr.MaterialParamChange(delay + 3.5f, 2f, "CME_Sky_a", "_Color", new Vector4(1, 1, 1, 1));

	materialMgr.MaterialParamChange(delay, 0.25f, "CME_SkyGround_a", "_Color", new Vector4(0.3f, 0.3f, 0.45f, 1));
	materialMgr.MaterialParamChange(delay + 3.5f, 2f, "CME_SkyGround_a", "_Color", new Vector4(1, 1, 1, 1));

	materialMgr.MaterialParamChange(delay, 0.25f, "CME_SkyCloud_a", "_Color", new Vector4(1, 1, 1, 0));
	materialMgr.MaterialParamChange(delay + 3.5f, 2f, "CME_SkyCloud_a", "_Color", new Vector4(1, 1, 1, 1));
	materialMgr.Start();

	// Play sweep.
	spaLow = new Harmonic.Spawner("Efx/HomeLand/ExpandLand/" + expandLandLocNameList[groundIndex]);
	performer = new Harmonic.PerformHandler(spaLow, gobj);
	performer.Show(0 ,Vector3.zero, Vector3.zero);
	performer.Destroy(25, false);
	performer.Start();

	// 取得用来链接蛋壳与地面的socket
	var spockets = new GameObject[50];
	// Collects sockets Socket_001 to Socket_049 from the sweep effect into the entry of the same
	// number. The prefix drops one zero from 10 up, so the names stay three digits. Sockets that
	// are not found leave their entry null.
	int cr = 1;
	while (cr < 50)
	{
		if (cr < 10)
		{
			var spck = GameHelper.FindGameObjectRecursive(spaLow.GetActualObject(), "Socket_00" + cr);
			if (spck == null)
			{
				++cr;
				continue;
			}
			spockets[cr] = spck;
		}
		else
		{
			var spck = GameHelper.FindGameObjectRecursive(spaLow.GetActualObject(), "Socket_0" + cr);
			if (spck == null)
			{
				++cr;
				continue;
			}
			spockets[cr] = spck;
		}
		++cr;
	}

	delay += 0.55f;
	// Meteoroid.
	for (cr = 1; cr < 41; ++cr)
	{
		// Ground effects go on sockets 1 to 40 only; entry 0 is never filled.
		spaHigh = new Harmonic.Spawner("Efx/HomeLand/ExpandLand/Ground_Efx");
		performer = new Harmonic.PerformHandler(spaHigh, gobj);
		performer.Show(delay, spockets[cr], Vector3.zero);
		performer.HaltPs(delay + 1.8f);
		performer.Destroy(delay + 4.5f, false);
		performer.Start();
	}

	// Casting new land.
	const float NORMAL_TIME = 1.5f;
	const float ADVANCE_FADEIN_TIME = 0.5f;

	// Sphere of gathering
	spaHigh = new Harmonic.Spawner("Efx/HomeLand/ExpandLand/" + expandLandShellNameList[groundIndex]);
	performer = new Harmonic.PerformHandler(spaHigh, gobj);
	performer.Show(delay, Vector3.zero, Vector3.zero);
	performer.Destroy(delay + 10, false);
	performer.Start();

	materialMgr = new Harmonic.MaterialHandler(spaHigh.GetActualObject());
	materialMgr.MaterialParamChange(delay, 0.25f, expandLandMatNameList[groundIndex], "_OutlineColor", new Vector4(0.75f, 0.76f, 1, 1));
	materialMgr.MaterialParamChange(delay + ADVANCE_FADEIN_TIME, NORMAL_TIME, expandLandMatNameList[groundIndex], "_Sizzile", 1.2f);
	materialMgr.MaterialParamChange(delay + ADVANCE_FADEIN_TIME, NORMAL_TIME, expandLandMatNameList[groundIndex], "_FillColor", new Vector4(1.0f, 1.05f, 1.1f, 1.0f));
	materialMgr.MaterialParamChange(delay + NORMAL_TIME + ADVANCE_FADEIN_TIME + 0.15f, 1.35f, expandLandMatNameList[groundIndex], "_FillColor", new Vector4(0, 0, 0, 0));
	materialMgr.MaterialParamChange(delay + NORMAL_TIME + ADVANCE_FADEIN_TIME + 0.15f, 1.35f, expandLandMatNameList[groundIndex], "_OutlineColor", new Vector4(0, 0, 0, 0));
	materialMgr.Start();

	// Land gets revealed at the time the sphere middle pass.
	delay = delay + NORMAL_TIME + ADVANCE_FADEIN_TIME + 0.1f;
	spaUC = new Harmonic.Spawner(gobj);
	performer = new Harmonic.PerformHandler(spaUC, gobj);
	performer.Show(delay ,gobj, Vector3.zero);
	performer.SetEnable(delay, buildingGroup, true);
	performer.Start();
}
/// <summary>
/// Indexed by the unlock effect's index 0 to 2, which stands for lands B to D.
/// </summary>
private string[] expandLandLocNameList = { "Ground_B_LocGrp", "Ground_C_LocGrp", "Ground_D_LocGrp" };
private string[] expandLandShellNameList = { "Ground_B_Shell", "Ground_C_Shell", "Ground_D_Shell" };
private string[] expandLandMatNameList = { "Grd_B", "Grd_C", "Grd_D" };
///////////////////////////////////////////////////////////////
private void UnlockGround(int groundIndex, GameObject ground, GameObject slotGroup, LandInfo landInfo)
{
	// Shows the land and registers each child slot, named by land letter and a three-digit number
	// starting at 001. New slots take the next global index, so land A's 12 slots get 0 to 11 and
	// land B's first slot gets 12, each with the waypoint of the same index. Every name from 1 to
	// the child count must exist. Nothing happens if either object is null.
	if (ground == null || slotGroup == null)
	{
		return;
	}

	ground.SetActive(true);
	slotGroup.SetActive(true);
	int count = slotGroup.transform.childCount;
	GameBuildingSlot tModel;
	for (int i = 1; i <= count; i++)
	{
		string childname;
		if (groundIndex == 0)
		{
			childname = string.Format("A_{0,3:000}", i);
		}
		else if (groundIndex == 1)
		{
			childname = string.Format("B_{0,3:000}", i);
		}
		else if (groundIndex == 2)
		{
			childname = string.Format("C_{0,3:000}", i);
		}
		else
		{
			childname = string.Format("D_{0,3:000}", i);
		}
		tModel = (GameBuildingSlot)slotGroup.transform.FindChild(childname).gameObject.AddComponent<GameBuildingSlot>();
		int newIndex = buildingSlots.Count;
		tModel.SlotIndex = newIndex;
		tModel.WayPoint = mainLandWayPoints[newIndex].gameObject;
		buildingSlots.Add(tModel);
	}
}

public void OpenNewGround()
{
	// For an opened count of 1 to 3, registers the slots of that land, hides it, and plays its
	// unlock effect, which enables it later. New buildings from the server are then initialised,
	// the opened count advances unless it is 0, the ground model is refreshed and a menu refresh
	// is queued after 0.01 s.
	int openAryNum = uim.groundOpenState;
	//待开界面先锁定
	if (openAryNum < 4 && openAryNum > 0)
	{
		UnlockGround(openAryNum, groundList[openAryNum], slotList[openAryNum], uim.MyLandInfo[openAryNum - 1]);
		
		//在播放完效果前锁定
		groundList[openAryNum].SetActive(false);
		slotList[openAryNum].SetActive(false);
		
		UnlockGround(groundList[openAryNum], slotList[openAryNum], openAryNum - 1);
	}



	for (int i = 0; i < uim.newLandBuildInfo.Count; i++)
	{
		NewBuildingInit(uim.newLandBuildInfo[i]);
	}
	if (uim.groundOpenState > 0)
	{
		uim.groundOpenState += 1;
	}

	UpdateGroundModel();
	AddAction(new HomelandAction(HomelandUIMnger.PeekCmd(HomelandActCode.UpdateNowBuildingMenu, 0), 0.01f));
}
public void AddBuilding(IGameBuilding building)
{
	// Adds the instance locally and records it with the user-info manager, narrowing its type,
	// slot and level.
	buildings.Add(building);
	uim.AddBuilding((ushort)building.BuildingTypeCode, (ushort)building.SlotIndex, (byte)building.Level);
}
public void ChangeToArrageMode()
{
	UI_HomeLand_Manager.Disappear(HomelandUIMnger.UiOwnerHomeLand);
}
public void OnDisable()
{
	// Queues the owner rebuild through ResetHomeland when the component is disabled.
	ResetHomeland();
}

private void CheckIsRobed()
{
	// Summarises defence reports. Resources taken in reports whose result is 2 are added up, and
	// score changes are added for type 0 and subtracted otherwise. Losses above zero get a minus
	// sign, and the score carries its sign: 500 taken gives -500, a change of -30 gives -30 and 0
	// gives +0. The reports are cleared after display, so each is shown once; with none, nothing
	// is shown.
	bool flagCheckRobed = false;
	// defendCampaignRst
	if (GameManager.UserInfoMgr.mCampainMailData.Count == 0)
	{
		return;
	}

	int resource1 = 0; // 铁
	string swapResource1 = string.Empty;
	int resource2 = 0; // 水晶
	string swapResource2 = string.Empty;
	int score = 0;
	string swapScore = string.Empty;

	for (int i = 0; i < GameManager.UserInfoMgr.mCampainMailData.Count; ++i)
	{
		DefendCampaignMailData data = GameManager.UserInfoMgr.mCampainMailData[i];
		if (data.campaignResult.GetValue() == 2)
		{
			resource1 += (int)data.snatchRes1Num.GetValue();
			resource2 += (int)data.snatchRes2Num.GetValue();
		}

		if (data.scoreAlterType.GetValue() == 0)
		{
			score += (int)data.scoreAlterNum.GetValue();
		}
		else
		{
			score -= (int)data.scoreAlterNum.GetValue();
		}
	}

	uiAttackMessageUI = UI_Manager.getInstance().Create_AttackMessage();

	if (resource1 > 0)
	{
		swapResource1 = "-" + resource1.ToString();
	}
	else
	{
		swapResource1 = resource1.ToString();
	}

	if (resource2 > 0)
	{
		swapResource2 = "-" + resource2.ToString();
	}
	else
	{
		swapResource2 = resource2.ToString();
	}

	if (score >= 0)
	{
		swapScore = "+" + score.ToString();
	}
	else
	{
		swapScore = score.ToString();
	}

	UI_Root_AttackMessage_Manager.getInstance().SetResLost(uiAttackMessageUI, swapResource1, swapResource2, swapScore);
	UI_Root_AttackMessage_Manager.getInstance().SetButton_Late(uiAttackMessageUI, gameObject, "CloseRobedUI", 0);
	UI_Root_AttackMessage_Manager.getInstance().SetButton_Comfire(uiAttackMessageUI, gameObject, "ShowDefMail", 0);
	UI_Root_AttackMessage_Manager.getInstance().Display(uiAttackMessageUI);

	GameManager.UserInfoMgr.FirstLoadIn = true;

	GameManager.UserInfoMgr.mCampainMailData.Clear();
}

private void CloseRobedUI()
{
	// Button callback, bound by name in CheckIsRobed.
	if (uiAttackMessageUI != null)
	{
		UI_Root_AttackMessage_Manager.getInstance().Disappear(uiAttackMessageUI);
	}
}

private void ShowDefMail()
{
	// Confirm button of the raid report: closes the report and opens the mail dialog.
	CloseRobedUI();

	HomelandUIMnger.ChangeToUiState(HomeLandUiState.ShowMailDlg, 0);
}

/// <summary>
/// 获取一个随机的空位置槽（主地图）
/// </summary>
/// <returns>获取到返回GameBuildingSlot实例指针，获取不到返回null</returns>
public GameBuildingSlot GetRndBlankSlot()
{
	// Each empty slot is equally likely to be picked, since the integer Range excludes its upper
	// bound.
	List<int> emptySlotVec = new List<int>();
	for (int i = 0; i < buildingSlots.Count; ++i)
	{
		if (buildingSlots[i].BuildingPt == null)
		{
			emptySlotVec.Add(i);
		}
	}

	int rndIndex = -1;
	if (emptySlotVec.Count > 0)
	{
		// 随机获取空位置槽
		rndIndex = UnityEngine.Random.Range(0, emptySlotVec.Count);

		// 返回GameBuildingSlot实例指针
		if (emptySlotVec[rndIndex] < buildingSlots.Count)
		{
			return buildingSlots[emptySlotVec[rndIndex]];
		}
	}
	
	return null;
}

/// <summary>
/// 获取一个随机的空位置槽号（主地图）
/// </summary>
/// <returns>找到时返回序号，找不到时返回-1</returns>
public int GetRndBlankSlotIndex()
{
	GameBuildingSlot gbs = GetRndBlankSlot();
	if (gbs != null)
	{
		return gbs.SlotIndex;
	}
	return -1;
}

public Vector3 GetHitpos()
{
	return mHitPos;
}
#endregion

private void UpdateSelectSlot()
{
	// Handles a tap on the owner's land. It considers only a single touch released this frame,
	// outside the GUI, with the camera not dragged and taps not blocked. Any previous selection is
	// unselected before the new target is chosen, so tapping empty ground deselects.
	TouchStep touchState = TouchStep.LastUp;

	if (mCurrentPerspective != HomelandViewerType.Owner)
	{
		return;
	}


	if (InputManager.IsTouchInGUI)
	{
		return;
	}

	if (mSelfMapCamera.IsMoved)//Is this node chosen by camera
	{
		return;
	}

	if (InputManagerV2.NowTouchCount != 1)
	{
		return;
	}

	if (InputManagerV2.FlagTouchedInUI)
	{
		return;
	}
	touchState = InputManagerV2.TouchState(0);
	if (touchState != TouchStep.LastUp || mBlockSlotUpdate)
	{
		return;
	}

	Ray ray = Camera.main.ScreenPointToRay(InputManager.OneNowDownPos);
	RaycastHit hit;
	float closerDistance = 65535f;
	int firstSelectSlot = -1;
	bool flagIsIconStep = false;
	int iconIndex = -1;
	int selectSlotType = -1;
	GameBuildingSlot slotDescriptor = null;
	// 使用射线检查与slot, function slot和统计雕像的碰撞。
	bool hit1 = Physics.Raycast(ray, out hit);
	// A slot's collider sits two levels below the slot object, hence the grandparent compare; an
	// icon is matched by its own parent. Function slots are checked after ordinary ones and
	// override them, and alliance slots are checked last.
	if (hit1)
	{
		mHitPos = hit.collider.transform.position;

		var tTransform = hit.collider.transform.parent.parent;
		Transform tCTransform = hit.collider.transform;
		closerDistance = hit.distance;

		// 找到被选中的建筑物
		for (int i = 0; i < buildingSlots.Count; ++i)
		{
			if (tTransform == buildingSlots[i].transform)
			{
				selectSlotType = 0;
				firstSelectSlot = i;
				break;
			}
			else if (buildingSlots[i].FlagIconShowed)
			{
				if (tCTransform == buildingSlots[i].IconTransform.parent.transform)
				{
					selectSlotType = 0;
					iconIndex = i;
					flagIsIconStep = true;
					break;
				}
			}
		}

		// 再找政事堂和法庭等其他建筑物
		for (int i = 0; i < functionSlots.Count; ++i)
		{
			if (tTransform == functionSlots[i].transform)
			{
				selectSlotType = 1;
				firstSelectSlot = i;
				break;
			}
			else if (functionSlots[i].FlagIconShowed)
			{
				if (tCTransform == functionSlots[i].IconTransform.parent.transform)
				{
					selectSlotType = 1;
					iconIndex = i;
					flagIsIconStep = true;
					break;
				}
			}
		}

		if (mAllianceSlots != null)
		{
			for (int i = 0; i < mAllianceSlots.Count; ++i)
			{
				if (tTransform == mAllianceSlots[i].transform)
				{
					selectSlotType = 9;
					firstSelectSlot = i;
					break;
				}
			}
		}
	}

	// 统计雕像
// hit1==true: 射线击中了建筑物 
// hit2==true: 射线击中统计雕像
	float distance;
	// The statue box wins when its hit is closer than the collider hit, or when there was no
	// collider hit, since the distance starts at 65535.
	bool hit2 = mStatueBounds.IntersectRay(ray, out distance);
	if (hit2 && distance< closerDistance)
	{
		closerDistance = distance;
		firstSelectSlot = -1;
		iconIndex = -1;
		flagIsIconStep = false;
		selectSlotType = 2;
	}
	
	// An icon tap selects the slot that owns the icon.
	if (flagIsIconStep)
	{
		firstSelectSlot = iconIndex;
	};

	if (nowSelectedSlot != null)
	{
		if (nowSelectedSlot.BuildingPt == null)
		{
			nowSelectedSlot.UnselectBlankSlot();
		}
		else
		{
			nowSelectedSlot.BuildingPt.UnselectMe();
		}
	}

	// Only an occupied slot whose building accepts the click stays selected; a blank slot or a
	// refused click leaves nothing selected. The pick sound comes from the alliance table for type
	// 9 and from the building table otherwise.
	if (firstSelectSlot != -1)
	{
		if (selectSlotType == 0)
		{
			slotDescriptor = buildingSlots[firstSelectSlot];
		}
		else if (selectSlotType == 1)
		{
			slotDescriptor = functionSlots[firstSelectSlot];
		}
		else
		{
			slotDescriptor = mAllianceSlots[firstSelectSlot];
		}
			// 检查slot是否被占用。
			IGameBuilding building = slotDescriptor.BuildingPt;
			if (building == null)
			{
				slotDescriptor = null;
			}
			else
			{
				// The previous pick sound is stopped before the new one plays.
				if (ap != null)
				{
					ap.Stop();
				}
				ap = AudioManager.GetSEPlayer(slotDescriptor.gameObject);
				var type = building.BuildingType;
				SoundInfoC info = null;
				if (selectSlotType == 9)
				{
					var binfo = AlBuildingInfoC_Reader.getInstance().getInfo(type);
					if (binfo != null)
					{
						info = SoundInfoC_Reader.getInstance().getInfo(binfo.SfxID.GetValue());
					}
				}
				else
				{
					var binfo = BuildingSFxC_Reader.getInstance().getInfo(type);
					if (binfo != null)
					{
						info = SoundInfoC_Reader.getInstance().getInfo(binfo.PickSFX.GetValue());
					}
				}
				if (info != null)
				{
					ap.SetAudioClip((AudioClip)ResourceLoader.getInstance().Load(info.Path.GetValue(), ResourceLoader.ResType.wavAudio));
					ap.Play();
				}
				if (building.ClickMe())
				{
					building.SelectMe();
				}
				else
				{
					slotDescriptor = null;
				}
			}
		
	}

	// Assigning nowSelectedSlot reports the pick event.
	nowSelectedSlotType = selectSlotType;
	nowSelectedSlot = slotDescriptor;
	
	if (nowSelectedSlot == null)//You haven't selected a slot with a building
	{

		nowSelectedSlotIndex = -1;
		selectionEfxObj.gameObject.SetActive(false);
	

		UI_HomeLand_Manager.SetButtonList_Close(HomelandUIMnger.UiOwnerHomeLand);
	}
	else
	{

		nowSelectedSlotIndex = firstSelectSlot;
		selectionEfxObj.gameObject.SetActive(true);
		// The arrow target sits 4 units above the slot's action point. With camera follow on, the
		// camera moves to the slot over a third of a second.
		selectionTarPos = nowSelectedSlot.ActionPosition + new Vector3(0, 4, 0);
		Vector3 focusAt = nowSelectedSlot.Pos;
		if (flagFocusSlot)
		{
			mSelfMapCamera.MoveTo(focusAt, 0.333f, 0.333f);
		}
	}

	if (nowSelectedSlotType == 2)
	{
		// A statue tap opens the achievement UI.
		HomelandUIMnger.Push(UI_Manager.UI_ObjectType.ResObject_Achieve);
	}
}

public void showSysSettingUIDlg()
{
	// Creates the settings window once, then fills it. The camera-follow row is first reset by
	// SwitchCameraFollow(0) and then overwritten from flagFocusSlot, so the later call decides
	// what the row shows and makes its button call SetFlagFocusSlot. SDK-dependent buttons are
	// shown only when the SDK offers them.
	if (uiSysSettingUI == null)
	{
		uiSysSettingUI = HomelandUIMnger.GetGameObject(UI_Manager.UI_ObjectType.ResObject_Settings);
	}

	UI_Settings_Manager.Set_Setting_Music_Vol(uiSysSettingUI, AudioManager.GetBGMVolume());
	UI_Settings_Manager.Set_Setting_Sound_Vol(uiSysSettingUI, AudioManager.GetSEVolume());
	SwitchInitCameraPosition(0);
	SwitchCameraFollow(0);

	if (FCSDK.Instance.HasMemberCenter())
	{
		UI_Settings_Manager.SetButtonUserCenterActive(uiSysSettingUI, true);
		UI_Settings_Manager.Set_Button_UserCenter(uiSysSettingUI, gameObject, "OpenMemberCenter", 0);
	}
	else
	{
		UI_Settings_Manager.SetButtonUserCenterActive(uiSysSettingUI, false);
	}

	if (FCSDK.Instance.HasLogout())
	{
		UI_Settings_Manager.Set_Button_Logout_Active(uiSysSettingUI, true);
		UI_Settings_Manager.Set_Setting_Option_SwitchAccount_Button(uiSysSettingUI, gameObject, "ConfirmToExit", 0);
	}
	else
	{
		UI_Settings_Manager.Set_Button_Logout_Active(uiSysSettingUI, false);
	}
	UI_Settings_Manager.SetGiftCodeButton(uiSysSettingUI, uiSysSettingUI, "ShowGiftCodeUI", true);
	UI_Settings_Manager.Set_Setting_Option_SwitchAccount_PlayerName(uiSysSettingUI, GameManager.UserInfoMgr.usernameStr);
	if (flagFocusSlot)
	{
		UI_Settings_Manager.Set_Setting_Option_BuildingCameraFollow_State(uiSysSettingUI, UI_Type_Setting_BuildingCameraFollow.On);
		UI_Settings_Manager.Set_Setting_Option_BuildingCameraFollow_Button(uiSysSettingUI, gameObject, "SetFlagFocusSlot", 0);
	}
	else
	{
		UI_Settings_Manager.Set_Setting_Option_BuildingCameraFollow_State(uiSysSettingUI, UI_Type_Setting_BuildingCameraFollow.Off);
		UI_Settings_Manager.Set_Setting_Option_BuildingCameraFollow_Button(uiSysSettingUI, gameObject, "SetFlagFocusSlot", 1);
	}

	UI_Settings_Manager.Display(uiSysSettingUI);
}

void SwitchInitCameraPosition(int i)
{
	// Flips only the displayed initial camera height: each call shows one state and binds the
	// button to pass the other.
	if (i == 0)
	{
		UI_Settings_Manager.Set_Setting_Option_InitialCameraPosition_Button(uiSysSettingUI, gameObject, "SwitchInitCameraPosition", 1);
		UI_Settings_Manager.Set_Setting_Option_InitialCameraPosition_State(uiSysSettingUI, UI_Type_Setting_InitialCameraPosition.Low);
	}
	else
	{
		UI_Settings_Manager.Set_Setting_Option_InitialCameraPosition_Button(uiSysSettingUI, gameObject, "SwitchInitCameraPosition", 0);
		UI_Settings_Manager.Set_Setting_Option_InitialCameraPosition_State(uiSysSettingUI, UI_Type_Setting_InitialCameraPosition.High);
	}
}

void SwitchCameraFollow(int i)
{
	// Same toggle for the camera-follow row; showSysSettingUIDlg replaces its binding with
	// SetFlagFocusSlot.
	if (i == 0)
	{
		UI_Settings_Manager.Set_Setting_Option_BuildingCameraFollow_Button(uiSysSettingUI, gameObject, "SwitchCameraFollow", 1);
		UI_Settings_Manager.Set_Setting_Option_BuildingCameraFollow_State(uiSysSettingUI, UI_Type_Setting_BuildingCameraFollow.Off);
	}
	else
	{
		UI_Settings_Manager.Set_Setting_Option_BuildingCameraFollow_Button(uiSysSettingUI, gameObject, "SwitchCameraFollow", 0);
		UI_Settings_Manager.Set_Setting_Option_BuildingCameraFollow_State(uiSysSettingUI, UI_Type_Setting_BuildingCameraFollow.On);
	}
}

private void OpenMemberCenter()
{
	FCSDK.Instance.MemberCenter();
}

private void ConfirmToExit()
{
	// Yes on the confirm window calls SwitchAccount, which logs out through the SDK and restarts
	// the app on success.
	UI_ConfirmWnd_Data b = HomelandUIMnger.ShowConfirmWnd(EConfirmWndType.YesNoWnd, UIOpenOption.None, 4170, 4171, StringReader_Type_Enum.UserInterface);
	b.SetYNWndYesBtn(gameObject, "SwitchAccount", 0);
}
 
private void SwitchAccount()
{
	FCSDK.Instance.Logout(new FCSDK.SDKEvent(LogoutCallback));
}

void LogoutCallback(bool success)
{
	if (success)
	{
		FCUtils.Instance.RestartApp();
	}
}

public void Logout()
{
	// Closes the connection and returns to the login scene.
	GameManager.NetMgr.LogoutAndNetClose();
	GameManager.ChangeScene(GameStateEnum.GameState_GameLogin, LoadingUITypeEnum.Normal);
}

private void OpenFeedback()
{
}
private void CloseFeedback()
{
}
private void SendFeedback()
{
	
}

public void CloseSettingsUI()
{
	// Saves the audio settings and the camera-follow choice that Awake reads back.
	AudioManager.SaveConfig();
	PlayerPrefs.SetInt("FocusSlot", flagFocusSlot ? 1 : 0);
	PlayerPrefs.Save();
}

private void GoToMysteryUI()
{
}

public void PrepareAttack(bool isFromUI)
{
	HomelandUIMnger.Push(UI_Manager.UI_ObjectType.ResObject_Challenge, isFromUI, UIOpenOption.HideParent);
}

void CloseInformationBox()
{
	// Pops one UI level.
	mInfoBox = null;
	HomelandUIMnger.Pop(1);
}

public void OnResChanged(ResourceType_Enum type, bool isConsuming)
{
	// 附加到资源产量建筑
	if (mCurrentPerspective == HomelandViewerType.Owner)
	{
		// Owner view only. A consumed resource refreshes the icon of the first mine of that type,
		// and the first depot of the type is refreshed either way. The casts expect those
		// buildings to be ResBuilding and ResStorageBuilding.
		ResBuilding ress = null;
		ResStorageBuilding stor = null;
		if (type == ResourceType_Enum.ResourceType_Res1)
		{
			if (isConsuming)
			{
				ress = (ResBuilding)GetFirstBuildingByType(BuildingDetailType_Enum.BuildingDType_MineRes1);
			}
			stor = (ResStorageBuilding)GetFirstBuildingByType(BuildingDetailType_Enum.BuildingDType_DepotRes1);
		}
		else if (type == ResourceType_Enum.ResourceType_Res2)
		{
			if (isConsuming)
			{
				ress = (ResBuilding)GetFirstBuildingByType(BuildingDetailType_Enum.BuildingDType_MineRes2);
			}
			stor = (ResStorageBuilding)GetFirstBuildingByType(BuildingDetailType_Enum.BuildingDType_DepotRes2);
		}
		if (ress != null)
		{
			ress.UpdateSlotIcon();
		}
		if (stor != null)
		{
			stor.UpdateAddOnState();
		}
	}
}
#endregion

#region Battle Ruin

private void SetupVictismPunishment()
{
	// Ruin show for an attacked land: swaps the sky for its ruined version, spawns the airship
	// wreck variants and loads the explosion assets. Then it times the show: the fort at 0.5 s,
	// the mines at 1.2 s with camera control off, and the other buildings from 3 s with camera
	// control back on.
	ResourceLoader rl = ResourceLoader.getInstance();
	var sky = GameObject.Find("/PCM_Environment_A");

	// Replaced with the demolished one.
	GameObject objPrefab;
	if (sky != null)
	{
		Destroy(sky);
		objPrefab = rl.Load("Castle_Map/Environment/sky", ResourceLoader.ResType.prefab) as GameObject;
		Instantiate(objPrefab);
	}
	// ------------------------------------
	objPrefab = rl.Load("Castle_Map/Building/PCM_Airship_a/PCM_Airship_b", ResourceLoader.ResType.prefab) as GameObject;
	Instantiate(objPrefab);

	objPrefab = rl.Load("Castle_Map/Building/PCM_Airship_a/PCM_Airship_c", ResourceLoader.ResType.prefab) as GameObject;
	Instantiate(objPrefab);

	mExplosionPrefab = rl.Load("Efx/HomeLand/CollectResource/HomeLand_Rob_Ruins_Burst", ResourceLoader.ResType.prefab) as GameObject;
	mSmokePrefab = rl.Load("Efx/HomeLand/CollectResource/HomeLand_Rob_Ruins_Smk", ResourceLoader.ResType.prefab) as GameObject;

	mExplosionSE1 = rl.Load("Audio/Defense/Audio_Unit_SniperTower_Attack_1", ResourceLoader.ResType.wavAudio) as AudioClip;
	mExplosionSE2 = rl.Load("Audio/Defense/Audio_Unit_SniperTower_Attack_2", ResourceLoader.ResType.wavAudio) as AudioClip;

	Invoke("DemolishFort", 0.5f);
	Invoke("ReapMines", 1.2f);
	Invoke("Sabotage", 3f);
}

private void DemolishFort()
{
	// Plays an explosion sound, swaps the fort for its damaged model and spawns explosion and
	// smoke at it.
	var building = GetFirstBuildingByType(BuildingDetailType_Enum.BuildingDType_Fort);
	if (building != null)
	{
		ap = AudioManager.GetSEPlayer(building.Slot.gameObject);
		ap.SetAudioClip(mExplosionSE2);
		ap.Play();
		building.Slot.ChangeModel(BuildingModelHelper.GetBuildingDamagedModel(BuildingDetailType_Enum.BuildingDType_Fort));

		Instantiate(mExplosionPrefab, building.AttachedTransform.position, Quaternion.identity);
		Instantiate(mSmokePrefab, building.AttachedTransform.position, Quaternion.Euler(-90, 0, 0));
	}
}

private void ReapMines()
{
	// The first mine of each resource is robbed; the camera stays locked until Sabotage.
	mSelfMapCamera.OperationEnabled = false;
	ResBuilding rb1 = GetFirstBuildingByType(BuildingDetailType_Enum.BuildingDType_MineRes1) as ResBuilding;
	if (rb1 != null)
	{
		rb1.BeRobbed(mExplosionPrefab, mExplosionSE2);
	}

	ResBuilding rb2 = GetFirstBuildingByType(BuildingDetailType_Enum.BuildingDType_MineRes2) as ResBuilding;
	if (rb2 != null)
	{
		rb2.BeRobbed(mExplosionPrefab, mExplosionSE2);
	}
}

private void Sabotage()
{
	// Every building except the castle, fort, airship, embassy, mines and casino is inserted at a
	// random position to shuffle the order, then wrecked one by one by the coroutine.
	mSelfMapCamera.OperationEnabled = true;
	List<IGameBuilding> shuffleList = new List<IGameBuilding>();
	foreach (IGameBuilding building in buildings)
	{
		BuildingDetailType_Enum buildingType = building.BuildingTypeCode;
		if (buildingType == BuildingDetailType_Enum.BuildingDType_Castle
			|| buildingType == BuildingDetailType_Enum.BuildingDType_Fort
			|| buildingType == BuildingDetailType_Enum.BuildingDType_Airship
			|| buildingType == BuildingDetailType_Enum.BuildingDType_Embassy
			|| buildingType == BuildingDetailType_Enum.BuildingDType_MineRes1
			|| buildingType == BuildingDetailType_Enum.BuildingDType_MineRes2
			|| buildingType == BuildingDetailType_Enum.BuildingDType_GamblingHouse)
		{
			continue;
		}
		else
		{
			int randomInsertIndex = UnityEngine.Random.Range(0, shuffleList.Count);
			shuffleList.Insert(randomInsertIndex, building);
		}
	}
	StartCoroutine(SabotageCoroutine(shuffleList));
}

private IEnumerator SabotageCoroutine(List<IGameBuilding> list)
{
	// Each building gets one of two explosion sounds at even odds, its damaged model and an
	// explosion, plus smoke half the time, then a wait of 0.3 to 0.8 s.
	foreach (IGameBuilding building in list)
	{
		ap = AudioManager.GetSEPlayer(building.Slot.gameObject);
		if (UnityEngine.Random.value < 0.5f)
		{
			ap.SetAudioClip(mExplosionSE1);
		}
		else
		{
			ap.SetAudioClip(mExplosionSE2);
		}
		ap.Play();

		building.Slot.ChangeModel(BuildingModelHelper.GetBuildingDamagedModel(building.BuildingTypeCode));
		Instantiate(mExplosionPrefab, building.AttachedTransform.position, Quaternion.identity);
		if (UnityEngine.Random.value < 0.5f)
		{
			Instantiate(mSmokePrefab, building.AttachedTransform.position, Quaternion.Euler(-90, 0, 0));
		}
		yield return new WaitForSeconds(UnityEngine.Random.Range(0.3f, 0.8f));
	}
}
#endregion

#region Alliance Land
private List<GameBuildingSlot> mAllianceSlots;
private List<IGameBuilding> mAllianceBuildings;
private GameObject mAllianceLandRoot;

private GameBuildingSlot GetAllianceBuildingSlot(int index)
{
    // Takes the 1-based slot index from the alliance building table: 1 gives the first slot, and 0
    // or past the end gives null. mAllianceSlots must exist.
    if (index > 0 && index <= mAllianceSlots.Count)
    {
        return mAllianceSlots[index - 1];
    }
    return null;
}

public AllianceGameBuilding GetAllianceBuildingByType(ConfraternityStationType type)
{
	// Null until the alliance land has been set up, or when no station of that type exists.
	if (mAllianceBuildings == null || mAllianceBuildings.Count == 0)
	{
		return null;
	}

	foreach (AllianceGameBuilding building in mAllianceBuildings)
	{
		if (building.AllianceBuildingType == type)
		{
			return building;
		}
	}

	return null;
}

public void GotoAllianceLand()
{
    // Fades to black and, for a player in an alliance, sets up the alliance land in the fade's
    // callback; the secret ruin info request goes out either way.
    UserInfoManager.UserAllianceInfo uai = GameManager.UserInfoMgr.GetUserAllianceInfo();
    if (uai != null && uai.hasConfraternity)
    {
		CameraFade.StartAlphaFade(Color.black, false, 1f, 0.0f, AllianceLandToHomeland);
    }
    GameManager.UserInfoMgr.TryRequestSecretRuinInfo();
}

private void AllianceLandToHomeland()
{
	// Runs at full black: opens the alliance UI, sets up the land and raises the camera by
	// AllianceLandLocY before fading back in.
	HomelandUIMnger.ShowHomelandBaseUI();
	HomelandUIMnger.Push(UI_Manager.UI_ObjectType.ResObject_Alliance_Homeland, UIOpenOption.HideParent);
	TrySetupAllianceLand();
	mSelfMapCamera.LookAtPosition = mSelfMapCamera.OriginalLookAt + AllianceLandLocY * Vector3.up;

	CameraFade.StartAlphaFade(Color.black, true, 1f, 0.0f, null, true);
}

public void GotoHomeland()
{
	// Fades to black, then points the camera back at its original target.
	CameraFade.StartAlphaFade(Color.black, false, 1f, 0.0f, HomelandToAllianceLand);
}

private void HomelandToAllianceLand()
{
	HomelandUIMnger.ShowHomelandBaseUI();
	mSelfMapCamera.LookAtPosition = mSelfMapCamera.OriginalLookAt;

	CameraFade.StartAlphaFade(Color.black, true, 1f, 0.0f, null, true);
}

private void TrySetupAllianceLand()
{
    // First visit: instantiates the alliance land at AllianceLandLocY and registers slots from
    // A_001 upward, skipping names that are not found, so each slot's SlotIndex is its 0-based
    // position in mAllianceSlots. Later visits only re-enable the root and refresh the stations.
    if (mAllianceLandRoot != null)
    {
        mAllianceLandRoot.SetActive(true);
        // The stations of the alliance the player is in now.
        SetupAllianceBuildings();
    }
    else
    {
        var objPrefab = ResourceLoader.getInstance().Load("Castle_Map/Environment/UnionObj", ResourceLoader.ResType.prefab) as GameObject;
        if (objPrefab != null)
        {
            mAllianceLandRoot = Instantiate(objPrefab) as GameObject;
            var tr = mAllianceLandRoot.transform;
            tr.localPosition = AllianceLandLocY * Vector3.up;
            tr.localRotation = Quaternion.identity;
            tr.localScale = Vector3.one;

            mAllianceSlots = new List<GameBuildingSlot>();

            tr = tr.FindChild("PCM_B_BoxA_B");
            int count = tr.childCount;
            GameBuildingSlot tModel;
            Transform child;
            for (int i = 1; i <= count; ++i)
            {
                var childname = string.Format("A_{0,3:000}", i);
                child = tr.FindChild(childname);
                if (child == null)
                {
                    continue;
                }
                
                tModel = child.gameObject.AddComponent<GameBuildingSlot>();

                int newIndex = buildingSlots.Count;
                tModel.SlotIndex = mAllianceSlots.Count;
                tModel.WayPoint = null;
                mAllianceSlots.Add(tModel);
            }
            SetupAllianceBuildings();
        }
    }
}

private IGameBuilding CreateAllianceBuildingInstance(ConfraternityStationType cst)
{
	// Attaches a new station to the slot its table entry names; that slot must exist.
	IGameBuilding building = GameBuildingSlot.CreateAllianceBuildingInstance(cst);
	mAllianceBuildings.Add(building);

	ushort slotIndex = AlBuildingInfoC_Reader.getInstance().getInfo((int)cst).SlotIndex.GetValue();
	building.SlotIndex = slotIndex;

	GameBuildingSlot slot = GetAllianceBuildingSlot(slotIndex);
	slot.BuildingPt = building;
	return building;
}

private void SetupAllianceBuildings()
{
	// Rebuilds the stations from the alliance info. All slots are emptied, an instance is made and
	// set up for each station, and then every table entry whose slot stayed empty shows its
	// level-0 model, if one exists.
	if (mAllianceBuildings == null)
	{
		mAllianceBuildings = new List<IGameBuilding>();
	}
	else
	{
		mAllianceBuildings.Clear();
	}
    
    // Init all slots.
    foreach (var slot in mAllianceSlots)
    {
        slot.BuildingPt = null;
    }

    // Setup busy slots.
	BuildingInfo info = new BuildingInfo();
	// One record object is reused for every station, its fields refilled before each SyncMe and
	// SetupMe.
	var stationList = GameManager.UserInfoMgr.GetUserAllianceInfo().buildings;
	foreach (var station in stationList)
    {
		byte type = station.type.GetValue();
		IGameBuilding building = CreateAllianceBuildingInstance((ConfraternityStationType)type);
		info.type.SetValue(type);
		info.level.SetValue(station.level.GetValue());
		info.slotIndex.SetValue((ushort)building.SlotIndex);
		building.SyncMe(info);
		building.SetupMe(info, null);
    }
    
    // Reset empty slots.
	AlBuildingInfoC_Reader cr = AlBuildingInfoC_Reader.getInstance();
	var cKeys = cr.getData().Keys;
	AlBuildingInfoC infoC;
	foreach (int index in cKeys)
	{
		infoC = cr.getInfo(index);
		var slot = GetAllianceBuildingSlot(infoC.SlotIndex.GetValue());
		if (slot != null && slot.BuildingPt == null)
		{
			GameObject model = BuildingModelHelper.GetBuildingModel((ConfraternityStationType)index, 0);
			if (model != null)
			{
				slot.ChangeModel(model);
			}
		}
	}
}

/// <summary>
/// 请求建造或升级联盟建筑
/// </summary>
/// <param name="cst"></param>
/// <param name="nextLv">建筑下一等级</param>
public void ReqConstructAllianceBuilding(ConfraternityStationType cst, byte nextLv)
{
    P_CM_upgradeConfraternityBuilding_Req req = new P_CM_upgradeConfraternityBuilding_Req();
    req.buildingType.SetValue((byte)cst);
    req.level.SetValue(nextLv);
    GameManager.NetMgr.SendNetMessage(req, false, false);
}

/// <summary>
/// 所属联盟建筑升级完成广播
/// </summary>
/// <param name="lv">建筑等级</param>
public void OnAllianceBuildingUpgradeBrd(ConfraternityStationType cst, byte lv)
{
	// With the land never opened only the alliance's record changes; the land shows it when set up.
	if (mAllianceBuildings == null)
	{
		GameManager.UserInfoMgr.AllianceBuildingLvUp(cst);
		HomelandUIMnger.BroadCast("RefreshAllianceBuildingUI");
		return;
	}
	// A station not seen before is created on its slot; either way it is completed at once.
	IGameBuilding building = mAllianceBuildings.Find(b => ((AllianceGameBuilding)b).AllianceBuildingType == cst);
	if (building == null)
	{
		building = CreateAllianceBuildingInstance(cst);
	}

	building.BuildComplete(true);

	HomelandUIMnger.BroadCast("RefreshAllianceBuildingUI");
}
#endregion
}
