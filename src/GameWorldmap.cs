/*
 * Runs the world-map scene where the player picks dungeon instances. Awake loads the map prefab,
 * the lock effects, a walking unit and at most one tutorial component. Start reads the scene's
 * instance colliders and the children of "Instance" to build the per-level InstanceCtl and
 * target-position tables, locks every level past the player's progress, then places or walks the
 * unit and builds the info UI. A tap is raycast into the map and either shows a locked message or
 * pushes the instance-entry UI; entering stores the stamina cost and sends an enter-instance
 * message. The class also runs stamina purchases with a per-second countdown, the elite reward
 * category lists and the defeat guide that routes into home-land or quest-guider actions.
 */
using UnityEngine;
using System;
using System.Collections;
using System.Collections.Generic;
using inch.dramevo;
using FenreBex;

public class GameWorldmap : MonoBehaviour
{
    /// <summary>
    /// Only used as the starting capacity of TargetPos, so more levels than this still fit because
    /// the dictionary grows.
    /// </summary>
    private const int MAX_DUNGEON_LEVEL = 40;

	/// <summary>
	/// Root of the map, created in Awake at a fixed position and tilt.
	/// </summary>
	private GameObject mWorldMapObject = null;

    // Camera Follow
    private WorldMapCamera cameraObj = null;

    // Instance Objects
    private Dictionary<byte, Collider> AllInstanceDic = new Dictionary<byte, Collider>();
    /// <summary>
    /// Filled by Start, one entry per "Inst_NN" child. GetInstancePos, UpdateInstanceProgress,
    /// RoyPerformance and WalkToInstance index it directly, so every level id they use must have
    /// been registered.
    /// </summary>
    private Dictionary<byte, InstanceCtl> InstanceCtls = new Dictionary<byte, InstanceCtl>();

    // Level Efx Linker
    private List<Transform> LevelEfxLinker = new List<Transform>();

    // Lock
    private UnityEngine.Object mLock_A = null;
    /// <summary>
    /// Prefab for every tenth level; GetInstanceLock picks between this and mLock_A.
    /// </summary>
    private UnityEngine.Object mLock_B = null;
    /// <summary>
    /// Levels above the player's progress, rebuilt by UpdateInstanceProgress; FingerEventHandler
    /// refuses to open any level found here.
    /// </summary>
    private HashSet<byte> LockedLvSet = new HashSet<byte>();

    // Walking Roy..!
    private GameObject mWalkingRoy = null;
    /// <summary>
    /// Mover found under the walking unit. RoyPerformance teleports or walks it, and Update keeps
    /// the camera on it while flagFollowTheChess is set.
    /// </summary>
    private AgentFinder ProgressObject = null;

    // CameraMask
    private CameraMaskQuad cameraMask = null;
    
    // InstanceID Infos
    private Dictionary<byte, Vector3> TargetPos = null;

    private WorldMapCloud cloudObj;

    // WorldMapGuideInstance
    private GameObject instGuideArrow = null;

    /// <summary>
    /// Static so it outlives this component; InstGuide sets it and OnDestroy clears it, so it does
    /// not carry into the next load of the scene.
    /// </summary>
    public static bool isGuideInst = false;

    private bool flagIconAdded = false;
    
    private List<Transform> iconObjList = new List<Transform>();

	/// <summary>
	/// Static, so other scenes can read the instance being entered; InstanceEnter and
	/// HardInstanceEnter set it before sending the enter message.
	/// </summary>
	public static UInt32 NowInstanceID = 0;
    private static UInt32 NowEliteInstanceID = 0;

    /// <summary>
    /// Public switch that callers outside this class can set; nothing in this class reads it.
    /// </summary>
    public bool isShowCombatArmyTemplateUI = false;

    /// <summary>
    /// True while the unit walks to a new level. It is cleared by a touch drag in Update, by
    /// RoyReachPosition, or at once when RoyPerformance finds no walk is needed.
    /// </summary>
    private bool flagFollowTheChess = false;
    /// <summary>
    /// Set only by ShowBackMask, and nothing here resets it, so once set FingerEventHandler stops
    /// opening instance info for the rest of this component's life.
    /// </summary>
    private bool forceBackMask = false;              // whether to show back button mask or not in WorldMapScene

    /// <summary>
    /// Built once by ShowWorldmapInfoUI and set back to null by CloseWorldMapInfoUI, so the next
    /// ShowWorldmapInfoUI call builds it again.
    /// </summary>
    public GameObject UI_WorldmapInfo = null;
    /// <summary>
    /// Set by AddPveStamina. UpdateCoroutine and OnNewDay write to it, so both depend on
    /// AddPveStamina having run first.
    /// </summary>
    private UI_ConfirmWnd_Data mStaminaConfirmWnd = null;
    /// <summary>
    /// True from the moment PurchaseStamina sends the buy request until OnBuyStaminaSuccess charges
    /// the diamonds.
    /// </summary>
    private bool mIsSendBuyStaminaPro = false;
    /// <summary>
    /// Static UI objects that are created on first use by TheUI_WorldmapInstanceInfo and
    /// TheUI_WorldmapLostInfo and then reused.
    /// </summary>
    public static GameObject UI_WorldmapInstanceInfo = null;
    public static GameObject UI_WorldmapLostInfo = null;

    /// <summary>
    /// The static handle points at whichever instance ran Awake most recently.
    /// </summary>
    public static GameWorldmap gCtl = null;
    /// <summary>
    /// Holds -1 until the player taps an unlocked level; ShowWorldmapInstanceInfoUI then stores
    /// that level here.
    /// </summary>
    private int mChooseInstanceLv = -1;
    public int GetChooseInstanceLv()
    {
        return mChooseInstanceLv;
    }
    public void SetChooseInstanceLv(int val)
    {
        mChooseInstanceLv = val;
    }

    private static int totalTimeLeft = 0;
    /// <summary>
    /// Cleared whenever the info UI or the instance window closes.
    /// </summary>
    private static bool showEliteTime = false;
    // holds the amount of stamina consumption of current selected instance
    private int staminaCost = 0;

    private static UInt32 lastInstanceID = 0;
    private static UInt32 lastInstanceWinTime = 0;

    /// <summary>
    /// Assigned in Start, so it is null for any caller that runs before Start.
    /// </summary>
    public WorldMapCamera CameraObj
    {
        get
        {
            return cameraObj;
        }
    }

    /// <summary>
    /// Get instance position
    /// </summary>
    /// <param name="id"> id of instance </param>
    /// <returns> position of gameobject </returns>
    public Vector3 GetInstancePos(byte id)
    {
        // Only ids registered in Start are valid; any other id throws KeyNotFoundException.
        return InstanceCtls[id].transform.position;
    }

    public CameraMaskQuad CameraMaskInstance
    {
        get
        {
            return cameraMask;
        }
    }

    /// <summary>
    /// Resets the UI stack, registers the singleton and loads the scene objects. Then, unless
    /// Guide_Controller.IDONTNEEDIT is set, it checks the tutorial steps in order and adds the
    /// component for the first one left unfinished, so at most one tutorial component is added per
    /// load.
    /// </summary>
    void Awake()
    {
        // to reset all UIs to clear stack (in case of calamities)
        HomelandUIMnger.Reset();

        // singleton
        gCtl = this;

        // load world map prefab
		GameObject obj = ResourceLoader.getInstance().Load("Scene_Prefab/WorldMap", ResourceLoader.ResType.prefab) as GameObject;
		mWorldMapObject = (GameObject)GameObject.Instantiate(obj, new Vector3(-15.18864f, 2.0f, 0.0f), Quaternion.Euler(5.350006f, 0.0f, 0.0f));

        // load lock prefabs
        mLock_A = ResourceLoader.getInstance().Load("Efx/InstanceSelect/Locked/Locked_A", ResourceLoader.ResType.prefab);
        mLock_B = ResourceLoader.getInstance().Load("Efx/InstanceSelect/Locked/Locked_B", ResourceLoader.ResType.prefab);

        // walking chess
        UnityEngine.Object royPrefab = ResourceLoader.getInstance().Load("Unit/SimpleUnit/Crusader", ResourceLoader.ResType.prefab);
        // The AgentFinder is looked up in the children of this spawned unit, so the unit prefab
        // must carry one or every later move throws.
        mWalkingRoy = GameObject.Instantiate(royPrefab) as GameObject;
        ProgressObject = mWalkingRoy.GetComponentInChildren<AgentFinder>();

        // The single mask that the tutorial coroutines and CancelInstanceCameraMask all share.
        cameraMask = TutorialUtils.CreateMask();

        // 处理临时引导
        AchievementController acCtrl = AchievementController.GetInstance();
        if (!Guide_Controller.IDONTNEEDIT)
        {
            // Achievement 504 unfinished means the dungeon-1 guide is attached. Only when it is
            // finished do the skill-upgrade check and achievement 505 come into play.
            if (!acCtrl.IsTutorialAchievementFinished(504))
            {
                DungeonForceGuide fsc = this.gameObject.AddComponent<DungeonForceGuide>();
                fsc.SetDungeonID(1);
            }
            else if (!TutorialUtils.checkHeroHasUpgradedSkill()) ////////// only trigger after instance 1
            {
                this.gameObject.AddComponent<HeroUpgradeSkillTutorial>();
            }
            else if (!acCtrl.IsTutorialAchievementFinished(505)) ////// only need to guide instance 2
            {
                DungeonForceGuide fsc = this.gameObject.AddComponent<DungeonForceGuide>();
                fsc.SetDungeonID(2);
            }
        }
    }

    /// <summary>
    /// Highlight the back button with the camera mask and touch tips
    /// </summary>
    /// <returns></returns>
    IEnumerator ShowBackMask()
    {
        // The flag is set before the yield, so taps in the same frame are already blocked from
        // opening instance info.
        forceBackMask = true;
        // Waits to the end of the frame in which ShowWorldmapInfoUI started this coroutine, and
        // only then clears the tips and places the back-button mask.
        yield return new WaitForEndOfFrame();
        UITouchTipsManager touchMgr = UITouchTipsManager.getInstance();
        touchMgr.Clear_All_Tips();
        touchMgr.ShowTouchTips_WorldMap_Button_Back();
        TutorialUtils.ShowCameraMask_WorldMap_Button_Back(cameraMask, 0.2f, cameraMask.GetAspect());
    }

    void OnDestroy()
    {
        isGuideInst = false;
    }

    /// <summary>
    /// Collects the marker transforms in all the children of "Instance". Inactive ones are included
    /// because of the true argument, and nothing happens when that object is absent.
    /// </summary>
    private void InitLvlEfxLinker()
    {
        GameObject obj = GameObject.Find("Instance");
        if (obj != null)
        {
            Transform[] all = obj.GetComponentsInChildren<Transform>(true);
            foreach (Transform child in all)
            {
                if (child.name.Contains("Loc_"))
                {
                    LevelEfxLinker.Add(child);
                }
            }
        }
    }

    /// <summary>
    /// Spawns the arrow effect on first access and returns that same object afterwards.
    /// </summary>
    private GameObject InstGuideArrow
    {
        get
        {
            if (instGuideArrow == null)
            {
                instGuideArrow = (GameObject)Instantiate(ResourceLoader.getInstance().Load("Efx/HomeLand/SelectBuilding/HomeLand_Select_Arrow", ResourceLoader.ResType.prefab));
            }
            return instGuideArrow;
        }
    }

    /// <summary>
    /// In forced-guide mode the coroutine below does the masking. Otherwise the camera pans to the
    /// level and the arrow is put 20 units above it at scale 20.
    /// </summary>
    public void ShowArrowOnInstance(uint mapID)
    {
        // strange manual..!
        if (TutorialUtils.forceGuide)
        {
            StartCoroutine(InstanceCameraMask(mapID));
        }
        else
        {
            Vector3 pos = GetInstancePos((byte)mapID);
            CameraObj.MoveTo(pos, 0.12f);
            pos = new Vector3(pos.x, pos.y + 20f, pos.z);
            InstGuideArrow.transform.position = pos;
            // The backing field can be used directly here because the getter call on the line
            // above has already filled it.
            instGuideArrow.transform.localScale = Vector3.one * 20f;
            InstGuideArrow.SetActive(true);
        }
    }

    /// <summary>
    /// Need to lock the camera, since the camera seemed to move BIT after camera get reset to the position since AgentFinder.
    /// Even the script disabled.
    /// The reason seemed to be caused CameraController's Update() which
    ///     runs after this script's Update() ( update execution order seems to be CameraController then this script ) 
    ///     [ so agentfinder's teleportTo([last instance pos]) made frameskip ] ->
    ///     [ made it [new teleportedPos] + [old last instance pos] ]
    ///     [ switched back to the self by the CamController within 1 frame. ]
    /// To solve the problem, follow belows
    /// 1) Make this method invoke by coroutine ( this method runs after Update()! and lock the camera controller )
    /// 2) Unlock the camera controller after mask created
    /// </summary>
    /// <returns></returns>
    IEnumerator InstanceCameraMask(uint mapID)
    {
        yield return new WaitForSeconds(0.2f); // wait until chess moves
        // The camera stays locked until CancelInstanceCameraMask is called.
        CameraObj.Lock(true);
        Collider collider = AllInstanceDic[(byte)mapID];
        Vector3 Pos = collider.gameObject.transform.position;
        Camera camera = CameraObj.camera;
        Vector3 viewPortPos = camera.WorldToViewportPoint(Pos);  //camera relative viewport position of Pos
        Vector3 screenPos = camera.WorldToScreenPoint(Pos);      //camera relative screen position of Pos
        Vector2 maskPos;
        // Converts viewport coordinates (0 to 1) into the -1 to 1 range used by the mask; for
        // example, a viewport point of (0.75, 0.5) becomes (0.5, 0).
        maskPos.x = viewPortPos.x * 2 - 1;
        maskPos.y = viewPortPos.y * 2 - 1;
        UITouchTipsManager.getInstance().ShowTouchTips_WorldMap_Main(screenPos);
        TutorialUtils.ShowCamerMask(cameraMask, maskPos, 0.35f, cameraMask.GetAspect(), true);
    }

    /// <summary>
    /// Pairs with InstanceCameraMask: it unlocks the camera and removes the mask.
    /// </summary>
    public void CancelInstanceCameraMask()
    {
        CameraObj.Lock(false);
        TutorialUtils.CancelCameraMask(cameraMask);
    }

    /// <summary>
    /// The id is not used. The static isDungeonTutorial flag then turns on the tutorial branches in
    /// OnNormalInstanceCardChange, InstanceEnter and InstanceInfoClose.
    /// </summary>
    public static void InstGuide(uint InstID)
    {
        isGuideInst = true;
        GameAttack.isDungeonTutorial = true;
    }

    /// <summary>
    /// Instance initialize
    /// </summary>

    void Start()
    {
        // Order matters here: both id tables must be built before UpdateInstanceProgress and
        // RoyPerformance index them, and cameraObj must be set before RoyPerformance moves it.
        GameManager.GameState = GameStateEnum.GameState_GameWorldmap;

        cameraObj = (Camera.main.GetComponentInChildren<WorldMapCamera>());
        
   
        // FindObjectsOfType returns only active colliders. A name is kept only when it contains
        // "Inst" and the text after its first five characters parses fully as a byte, for example
        // "Inst_12" gives 12.
        Collider[] allInstanceCollider = (UnityEngine.Object.FindObjectsOfType(typeof(Collider))) as Collider[];
        for (int i = 0; i < allInstanceCollider.Length; i++)
        {
            if (!allInstanceCollider[i].name.Contains("Inst"))
                continue;

            string str = allInstanceCollider[i].name.Substring(5); // "Inst0001_XXXXX";
            byte tID;
            if (byte.TryParse(str, out tID))
            {
                // When two colliders share an id, the first one found is kept and the rest are
                // ignored.
                if (!AllInstanceDic.ContainsKey(tID))
                    AllInstanceDic.Add(tID, allInstanceCollider[i]);
            }
        }

        UserInfoManager mUIM = GameManager.UserInfoMgr;
        byte lvlSoFar = mUIM.GetInstanceLevelSoFar();

        // Keyed by level id; holds the world position of each level's Target_NNN child, the spot
        // the walking unit stands on.
        TargetPos = new Dictionary<byte, Vector3>(MAX_DUNGEON_LEVEL);

        Transform tInstRoot = GameObject.Find("Instance").transform;
        // Expects consecutively numbered children Inst_01, Inst_02 and so on. Any gap in the
        // numbering leaves tInst null and the loop throws.
        for (int i = 0; i < tInstRoot.childCount; i++)
        {
            //Inst
            string sInst = string.Format("Inst_{0,2:00}", (i + 1));
            Transform tInst = tInstRoot.FindChild(sInst);

            //Target
            string sTarget = string.Format("Target_{0,3:000}", (i + 1));
            Transform tTarget = tInst.FindChild(sTarget);
            GameObject tTargetObj = tTarget.gameObject;

            // "Target_001" gives "001", which parses to 1.
            string str = tTargetObj.name.Substring(7); // "Target_xxx"
            byte tID = 0;
            
            // If parsing fails or yields 0, tID stays 0 and no target position is stored, but the
            // InstanceCtl below is still added under key 0; a second such child makes the Add
            // throw on the duplicate key.
            if (byte.TryParse(str, out tID) && tID != 0)
            {
                if (!TargetPos.ContainsKey(tID))
                    TargetPos.Add(tID, tTargetObj.transform.position);
            }

            //Loc
            Transform tLoc = tInst.FindChild("Loc");
            // The controller lives on the Loc child, which is also where GetInstanceLock parents
            // the lock effect.
            InstanceCtl tInstCtl = tLoc.gameObject.AddComponent<InstanceCtl>();
            tInstCtl.instanceID = tID;

            GameObject tLock = GetInstanceLock(tID, tInst);
            tInstCtl.SetLock(tLock);
            tInstCtl.SetID(tID);
            tInstCtl.ShowPassStars();
            InstanceCtls.Add(tID, tInstCtl);
        }

        UpdateInstanceProgress();
        
		RoyPerformance();
    
		ShowWorldmapInfoUI();
        GameManager.BGMPlayer.Play(0.0f, 1.0f, true);
        
        flagIconAdded = false;
        UserInfoManager usrMgr = GameManager.UserInfoMgr;
        // The defeat window is checked first. The win window is checked separately and can open in
        // the same Start.
        if (usrMgr.GetIsFaildPassInstance())
        {
            ShowFaildPassInstanceUI();
        }

        // item get ui control
        if (usrMgr.GetInstanceLevelSoFar() != 1)
        {
            if (usrMgr.GetIsWinInstance())
            {
                ShowWinInstanceUI();
            }
        }
        else
        {
            usrMgr.preInstanceId = -1;
            usrMgr.SetIsWinInstance(false);
        }

        JokerEventSender.SendEnterWorldMap();
    }

    // ---------------------------- Initialize protocol ------------
    public static void OnLoadStart(System.Object o)
    {
        UserInfoManager mUserInfoMgr = GameManager.UserInfoMgr;
        if (!mUserInfoMgr.needUpdateRoleInstanceInfo)
        {
            P_CZ_LoadRoleInstanceInfo_Req Reg = new P_CZ_LoadRoleInstanceInfo_Req();

            GameManager.NetMgr.SendNetMessage(Reg, false, false);

    	    mUserInfoMgr.waitUpdateRoleInstanceInfo = true;
		}
    }

    /// <summary>
    /// Reports that loading is done only once waitUpdateRoleInstanceInfo has been cleared; it
    /// returns false while the request sent by OnLoadStart is still pending.
    /// </summary>
    public static bool OnLoadEnd(System.Object o)
    {
        UserInfoManager mUserInfoMgr = GameManager.UserInfoMgr;
        if(mUserInfoMgr.waitUpdateRoleInstanceInfo)
        {
            return false;
        }
        return true;
    }

    ////////////// input

    void OnEnable()
    {
        // Subscription is tied to the enabled state, so a disabled or destroyed map stops
        // receiving touches.
        InputManager.OnTouchEvent += FingerEventHandler;
    }

    void OnDisable()
    {
        InputManager.OnTouchEvent -= FingerEventHandler;
    }

    /// <summary>
    /// Levels divisible by 10 get the B lock and all others get A; for example 10 and 20 get B
    /// while 7 gets A. The effect is parented to the level's Loc child and takes its position and
    /// rotation.
    /// </summary>
    private GameObject GetInstanceLock(byte levelID, Transform instanceObjectT)
    {
        UnityEngine.Object mObj = (levelID % 10 != 0) ? mLock_A : mLock_B;
        GameObject tTempObj = (GameObject)Instantiate(mObj);
        
        Transform locParent = instanceObjectT;
        Transform tTarget = locParent.FindChild("Loc");
        tTempObj.transform.parent = tTarget;
        tTempObj.transform.position = tTarget.transform.position;

		Quaternion myQuaternion = tTarget.transform.rotation;
        tTempObj.transform.rotation = myQuaternion;

        tTempObj.name = "Locked_A";
        return tTempObj;
    }

    /// <summary>
    /// With progress lvlSoFar and level count N, levels 1 to lvlSoFar are unlocked and levels
    /// lvlSoFar+1 to N are locked and listed. For example, progress 3 of 5 unlocks 1 to 3 and locks
    /// 4 and 5. Every index in both ranges must exist in InstanceCtls.
    /// </summary>
    private void UpdateInstanceProgress()
    {
        UserInfoManager mUIM = GameManager.UserInfoMgr;
        byte lvlSoFar = mUIM.GetInstanceLevelSoFar();
        int instanceLvCount = mUIM.GetInstanceLvCount();
        LockedLvSet.Clear();
        for (byte i = 1; i <= lvlSoFar; i++)
        {
            InstanceCtls[i].SetLockEnable(false);

        }

        for (byte i = (byte)(lvlSoFar + 1); i <= instanceLvCount; i++)
        {
            LockedLvSet.Add(i);
            InstanceCtls[i].SetLockEnable(true);
        }
    }

    /// <summary>
    /// touch event handler
    /// </summary>

    void FingerEventHandler()
    {
        // Acts only on a finished tap that did not drag the camera, so panning the map never opens
        // a level.
        if (InputManager.FlagTouchAndUped && cameraObj.FlagTouchAndMoved == false)
        {
            Ray finger_ray = Camera.main.ScreenPointToRay(InputManager.OneNowDownPos);

            RaycastHit hit;
            // Taps are ignored while the army template UI is open.
            if (ArmyTemplateGUICtrl.ShowCombatArmyTemplateUI_IsShowing == false)
            {
                bool bIsHitObj = Physics.Raycast(finger_ray, out hit);
                if (bIsHitObj)
                {
                    // The id is taken from the hit object's name after the first five characters.
                    // Names that do not parse, or parse to 0, are ignored.
                    string str = hit.transform.name.Substring(5); //"Inst_xx Loc"
                    byte tInstID = 0;
                    if (byte.TryParse(str, out tInstID))
                    {
                        if (tInstID != 0)
                        {
                            // The pick event is sent before the lock check, so taps on locked
                            // levels are reported as well.
                            JokerEventSender.SendPickDungeon(tInstID);
                            if (LockedLvSet.Contains(tInstID))
                            {
                                String_Hits_Reader mRead = DataReaderClassEx<TextInfo, String_Hits_Reader>.getInstance();
                                String strText = null;
                                // Text entry 534 of the hits table is the message shown for a
                                // locked level.
                                strText = mRead.getInfo(534).content.GetValue();
                                GameManager._GMgr.ShowScreenErrorMessage(strText, 1.0f);
                            }
                            else if (!cameraObj.FlagTouchAndMoved
                                && !forceBackMask)
                            {
                                ShowWorldmapInstanceInfoUI(tInstID);
                            }
                        }
                    }
                }
            }
        }
    }

    /// <summary>
    /// Re-applies the lock states after fresh role-instance data has arrived.
    /// </summary>
    public void OnRoleInstanceInfoUpdate()
    {
        // Update Instance Progress
        UpdateInstanceProgress();
    }

    /// <summary>
    /// Update
    /// </summary>
    /// 
    void Update()
    {	
        // The stamina display is pushed every frame rather than on change.
        UserInfoManager mUIM = GameManager.UserInfoMgr;
        UI_WorldMap_Manager.getInstance().SetPveStamina(this.UI_WorldmapInfo, mUIM.PveStamina.CurrentValue, mUIM.PveStamina.MaxValue);
        
        if (flagFollowTheChess)
        {
            cameraObj.SetCamNowPos(ProgressObject.transform.position);

            // A drag by the first touch hands the camera back to the player and ends the follow
            // for this walk.
            if (InputManagerV2.TouchState(0) == TouchStep.Moving)
            {
                flagFollowTheChess = false;
            }
        }
        mUIM.UpdatePveStaminaData();
    }

    /// <summary>
    /// Worldmap info ui control
    /// </summary>

    public void ShowWorldmapInfoUI()
    {
        // The UI is built only when none exists. The quest-tip clearing and the show event below
        // run on every call.
        if (UI_WorldmapInfo == null)
        {
            UI_WorldmapInfo = UI_Manager.getInstance().Create_WorldMap();

            UI_WorldMap_Manager UIMgr = UI_WorldMap_Manager.getInstance();
            UserInfoManager UIMgrInfo = GameManager.UserInfoMgr;

            // The button handler is given by its method name as a string, so renaming
            // GoBackToHomeLand breaks the button without a compile error; the same holds for every
            // string-named handler in this class.
            UIMgr.SetButton_Back(UI_WorldmapInfo, this.gameObject, "GoBackToHomeLand", 0);

            // The back button stays disabled until achievement 505 is done. Between 505 and 506,
            // with guides allowed, the back-button mask is also shown.
            if (!AchievementController.GetInstance().IsTutorialAchievementFinished(505))
            {
                UIMgr.SetButton_Back_Enable(UI_WorldmapInfo, false);
            }
            else
            {
                if (!Guide_Controller.IDONTNEEDIT && AchievementController.GetInstance().IsTutorialAchievementFinished(505) &&
                    !AchievementController.GetInstance().IsTutorialAchievementFinished(506))
                {
                    StartCoroutine(ShowBackMask());
                }
                UIMgr.SetButton_Back_Enable(UI_WorldmapInfo, true);
            }

            // Counts the role-instance records whose config has an elite id above 0 and whose win
            // count is above 0.
            int passInstCount = 0;
            for (int i = 0; i < UIMgrInfo.RoleInstanceInfoList.Count; i++)
            {
                inch.dramevo.RoleInstanceInfo sData = UIMgrInfo.RoleInstanceInfoList[i];
                inch.dramevo.InstanceBaseInfoC mData = DataReaderClassEx<inch.dramevo.InstanceBaseInfoC, InstanceBaseInfoC_Reader>.getInstance().getInfo((int)sData.instanceID.GetValue());
                if (mData.EliteID.GetValue() > 0 && sData.winTimes.GetValue() > 0)
                {
                    passInstCount += 1;
                }
            }

            // chapter name: one chapter per 10 instances
            int lvlSoFar = UIMgrInfo.GetInstanceLevelSoFar();
            int chapterTextID = lvlSoFar / 10;
            if (lvlSoFar % 10 != 0)
            {
                chapterTextID++;
            }
            if (chapterTextID == 0)
            {
                chapterTextID = 1;
            }
            chapterTextID += 3000;
            string chapterName = String_Info_Manager.getInstance().getContent(StringReader_Type_Enum.Other_Text, chapterTextID);

            UIMgr.Setinfo_name(UI_WorldmapInfo, chapterName);
            UIMgr.Setinfo_Pass(UI_WorldmapInfo, passInstCount, UIMgrInfo.GetAllInstanceCount());


            UIMgr.SetPlayerInfo_Self_Res(UI_WorldmapInfo, UI_Type_Resources.Gold, UIMgrInfo.GetCastleData(CastleData.nowRes1), UIMgrInfo.GetCastleData(CastleData.StorageRes1Limit));
            UIMgr.SetPlayerInfo_Self_Res(UI_WorldmapInfo, UI_Type_Resources.Crystal, UIMgrInfo.GetCastleData(CastleData.nowRes2), UIMgrInfo.GetCastleData(CastleData.StorageRes2Limit));

            UIMgr.SetButton_AddStamina(UI_WorldmapInfo, this.gameObject, "AddPveStamina", 0);

            UIMgr.SetButton_Hero(UI_WorldmapInfo, this.gameObject, "ShowTavernUI", 0);

            // The hero and add-stamina buttons stay disabled until achievement 506 is done.
            if (!AchievementController.GetInstance().IsTutorialAchievementFinished(506))
            {
                UIMgr.SetButton_Hero_Enable(UI_WorldmapInfo, false);
                UIMgr.SetButton_AddStamina_Enable(UI_WorldmapInfo, false);
            }

            UIMgr.Display(UI_WorldmapInfo);
        }
        if (FenreBex.GuideInstance<QuestGuider>.getInstance().GetAcionQueue() > 0)
        {
            UITouchTipsManager mgr = UITouchTipsManager.getInstance();
            mgr.Clear_All_Tips();
        }
        JokerEventSender.SendShowUI(JokerEvent.SHOW_UI_TYPE.SUT_CHOOSEINSTANCE, true);
    }

    /// <summary>
    /// Re-sends the gold and crystal lines that ShowWorldmapInfoUI set, to the existing
    /// UI_WorldmapInfo.
    /// </summary>
    private void OnResourceUpdate()
    {
        UI_WorldMap_Manager UIMgr = UI_WorldMap_Manager.getInstance();
        UserInfoManager UIMgrInfo = GameManager.UserInfoMgr;

        UIMgr.SetPlayerInfo_Self_Res(UI_WorldmapInfo, UI_Type_Resources.Gold, UIMgrInfo.GetCastleData(CastleData.nowRes1), UIMgrInfo.GetCastleData(CastleData.StorageRes1Limit));
        UIMgr.SetPlayerInfo_Self_Res(UI_WorldmapInfo, UI_Type_Resources.Crystal, UIMgrInfo.GetCastleData(CastleData.nowRes2), UIMgrInfo.GetCastleData(CastleData.StorageRes2Limit));
    }

    /// <summary>
    /// Opens the hero UI on the stack with show type 0 and hero index 0.
    /// </summary>
    private void ShowTavernUI()
    {
        UI_Hero_Data.UI_Tavern_Param tTempParam = new UI_Hero_Data.UI_Tavern_Param();
        tTempParam.showType = 0;
        tTempParam.heroIndex = 0;

        HomelandUIMnger.Push(UI_Manager.UI_ObjectType.ResObject_Hero, tTempParam);
    }

    /// <summary>
    /// Purchases left equal the daily limit minus those made; for example a limit of 5 with 2
    /// bought leaves 3. The diamond price is read from items[buyCount] of daily entry 1, which is
    /// the price of the next purchase, so a buy count past the end of that list throws.
    /// </summary>
    private void AddPveStamina()
    {
        // dailyController to update the referenced data
        DailyController dailyCon = DailyController.GetInstance();
        int buyCount = dailyCon.GetStaminaBuyCount();
        int totalLimitedCount = dailyCon.GetMaxBuyCountById(1);
        int residualCount = totalLimitedCount - buyCount;

        DailyInfo itemPack = DataReaderClassEx<DailyInfo, DailyInfo_Reader>.getInstance().getInfo(1);
        int staminaCost = (int)itemPack.items[buyCount].cost.costDetails[0].body.diamond.count.GetValue();

        // recovery interval
        int staminaRegenCD = dailyCon.GetStaminaRegenCD();
        String_Interface_Reader mRead1 = DataReaderClassEx<TextInfo, String_Interface_Reader>.getInstance();
        string minute = mRead1.getInfo(85).content.GetValue();
        string strTotalTimeLeft = staminaRegenCD.ToString() + minute;

        // stamina price for purchase
        UInt16 tips = dailyCon.GetBuyStaminaCount(buyCount);

        // With no purchases left the window still opens, but the OK handler receives false and
        // shows a message instead of buying.
        bool canBuyStamina = (residualCount != 0); // if 0, can't buy
        mStaminaConfirmWnd = HomelandUIMnger.ShowConfirmWnd(EConfirmWndType.RecoverStaminaWnd);
        mStaminaConfirmWnd.SetStaminaPurchaseTipsCount(tips);
        mStaminaConfirmWnd.SetRecoverInterval(strTotalTimeLeft);
        mStaminaConfirmWnd.SetStaminaPurchaseLimit(residualCount, totalLimitedCount);
        mStaminaConfirmWnd.SetStaminaCost(staminaCost);
        mStaminaConfirmWnd.SetSpWndOKFunction(this.gameObject, "PurchaseStamina", canBuyStamina);

        // Started by name, so StopCoroutine("UpdateCoroutine") can stop it. The value passed in is
        // the regen interval read above.
        StartCoroutine("UpdateCoroutine", staminaRegenCD);
    }

    /// <summary>
    /// Refreshes the countdowns in the confirm window once per second and ends when stamina is
    /// full. staminaRegenCD must be nonzero or the division below throws.
    /// </summary>
    IEnumerator UpdateCoroutine(int staminaRegenCD)
    {
        UserInfoManager uim = GameManager.UserInfoMgr;
        while (true)
        {
            int curStamina = uim.PveStamina.CurrentValue;
            int maxStamina = uim.PveStamina.MaxValue;
            long lastRecTime = uim.PveStamina.LastRecTime;
            long nowTime = GameManager.TimeMgr.GetNowTime();
            string timeLeft;
            string totalTimeLeft;

            String_Interface_Reader mRead1 = DataReaderClassEx<TextInfo, String_Interface_Reader>.getInstance();
            string strS = mRead1.getInfo(85).content.GetValue();
            if (curStamina >= maxStamina)
            {
                totalTimeLeft = timeLeft = string.Format("{0}{1}", "0", strS);
                mStaminaConfirmWnd.SetNextRecoverTime(timeLeft);
                mStaminaConfirmWnd.SetTotalRecoverTime(totalTimeLeft);
                break;
            }

            // With an interval of 300 and 430 elapsed since the last regen: left = 1 and right =
            // 130, so the next point arrives in 170.
            long left = (nowTime - lastRecTime) / staminaRegenCD;
            long right = nowTime - lastRecTime - left * staminaRegenCD;

            timeLeft = BuildingInfoSpot.GetTimeString(staminaRegenCD - right);
            // Continuing that case with 7 of 10 stamina: (10 - 7 - 1) * 300 + 300 - 130 = 770
            // until full.
            long totalTime = (maxStamina - curStamina - 1) * staminaRegenCD + staminaRegenCD - right;
            totalTimeLeft = BuildingInfoSpot.GetTimeString(totalTime);

            mStaminaConfirmWnd.SetNextRecoverTime(timeLeft);
            mStaminaConfirmWnd.SetTotalRecoverTime(totalTimeLeft);

            yield return new WaitForSeconds(1.0f);
        }
    }


    /// <summary>
    /// Resets the shown limit to the full daily count; mStaminaConfirmWnd must already exist.
    /// </summary>
    private void OnNewDay()
    {
        DailyController mDailyController = DailyController.GetInstance();
        int totalLimitedCount = mDailyController.GetMaxBuyCountById(1);
        mStaminaConfirmWnd.SetStaminaPurchaseLimit(totalLimitedCount, totalLimitedCount);
        
    }

    public bool GetIsSendBuyStaminaPro()
    {
        return mIsSendBuyStaminaPro;
    }

    public void SetIsSendBuyStaminaPro(bool isSend)
    {
        mIsSendBuyStaminaPro = isSend;
    }

    /// <summary>
    /// The diamond check comes before the limit check, so the not-enough-diamonds warning wins even
    /// when no purchases are left. Diamonds are not taken here; OnBuyStaminaSuccess charges them.
    /// </summary>
    private void PurchaseStamina(bool canBuyStamina)
    {
        // dailyController to update the referenced data
        DailyController dailyCon = DailyController.GetInstance();
        int buyCount = dailyCon.GetStaminaBuyCount();
        DailyInfo itemPack = DataReaderClassEx<DailyInfo, DailyInfo_Reader>.getInstance().getInfo(1);
        int staminaCost = (int)itemPack.items[buyCount].cost.costDetails[0].body.diamond.count.GetValue();
        // diamond check
        UserInfoManager UIM = GameManager.UserInfoMgr;
        bool bHave = UIM.HaveMoney(staminaCost);
        if (!bHave)
        {
            GameManager._GMgr.ShowBuildingWarningInfo(HomelandMsgEnum.Content_GoToSpendMoney, 2.0f);
            return;
        }

        // The UI is popped only when the request was sent. Both failure branches return with the
        // window still open.
        if (canBuyStamina)
        {
            mIsSendBuyStaminaPro = true;
            GameManager.UserInfoMgr.UpdatePveStaminaData();
            Message.Message_Battle.BuyDailyItem(1, 0, 0);
        }
        else
        {
            String_Hits_Reader mRead = DataReaderClassEx<TextInfo, String_Hits_Reader>.getInstance();
            string strText = null;
            strText = mRead.getInfo(7005).content.GetValue();

            GameManager._GMgr.ShowScreenErrorMessage(strText, 2.0f);
            return;
        }

        HomelandUIMnger.Pop();

    }

    /// <summary>
    /// Charges the price at index buyCount - 1, the tier PurchaseStamina read at index buyCount
    /// while the count was one lower, and clears the pending flag.
    /// </summary>
    public void OnBuyStaminaSuccess()
    {
        // dailyController to update the referenced data
        DailyController dailyCon = DailyController.GetInstance();
        int buyCount = dailyCon.GetStaminaBuyCount() - 1;
        DailyInfo itemPack = DataReaderClassEx<DailyInfo, DailyInfo_Reader>.getInstance().getInfo(1);
        int staminaCost = (int)itemPack.items[buyCount].cost.costDetails[0].body.diamond.count.GetValue();

        UserInfoManager UIM = GameManager.UserInfoMgr;
        UIM.DiamondSpendNoCheck(staminaCost, true);
        mIsSendBuyStaminaPro = false;
    }

    /// <summary>
    /// Hides the info UI and drops the reference so ShowWorldmapInfoUI builds it again next time.
    /// </summary>
    public void CloseWorldMapInfoUI()
    {
        if (UI_WorldmapInfo != null)
        {
            UI_WorldMap_Manager mUIMgr = UI_WorldMap_Manager.getInstance();
            mUIMgr.Disappear(UI_WorldmapInfo);

            showEliteTime = false;

            UI_WorldmapInfo = null;
        }
    }

    void GoBackToHomeLand()
    {
        GameManager.ChangeScene(GameStateEnum.GameState_GameHomeLand, LoadingUITypeEnum.Normal, false);  //return to Home
    }

    /// <summary>
    /// Instance info ui
    /// </summary>
    /// 

    public static GameObject TheUI_WorldmapInstanceInfo
    {
        get
        {
            if (UI_WorldmapInstanceInfo == null)
            {
                UI_WorldmapInstanceInfo = UI_Manager.getInstance().Create_WorldMap_Info();
            }
            return UI_WorldmapInstanceInfo;
        }
    }

    private static GameObject TheUI_WorldmapLostInfo
    {
        get
        {
            if (UI_WorldmapLostInfo == null)
            {
                UI_WorldmapLostInfo = UI_Manager.getInstance().Create_WorldMap_Lost();
            }
            return UI_WorldmapLostInfo;
        }
    }

    /// <summary>
    /// GoToElitePage and GoToNormalPage each invert it rather than set it.
    /// </summary>
    private bool isNormal = true;
    /// <summary>
    /// Records the chosen level, then opens the entry UI on the stack with the level id boxed as
    /// its parameter.
    /// </summary>
    private void ShowWorldmapInstanceInfoUI(byte levelID)
    {
        mChooseInstanceLv = levelID;
        HomelandUIMnger.Push(UI_Manager.UI_ObjectType.ResObject_InstanceEntry, (object)levelID);

        if (FenreBex.GuideInstance<QuestGuider>.getInstance().GetAcionQueue() > 0)
        {
            UITouchTipsManager mgr = UITouchTipsManager.getInstance();
            mgr.Clear_All_Tips();
        }
        JokerEventSender.SendShowUI(JokerEvent.SHOW_UI_TYPE.SUT_CHOOSEINSTANCE, false);
        JokerEventSender.SendShowUI(JokerEvent.SHOW_UI_TYPE.SUT_CHOOSEWHICHINSTANCE, true);
    }

    /// <summary>
    /// The level id is not used; the page switch acts on the shared instance window.
    /// </summary>
    void GoToElitePage(int levelID)
    {
        isNormal = !isNormal;

        UI_WorldMap_Info_Manager mUIMgr = UI_WorldMap_Info_Manager.getInstance();
        mUIMgr.UI_MoveTo_Elitepage(TheUI_WorldmapInstanceInfo);
        JokerEventSender.SendShowUI(JokerEvent.SHOW_UI_TYPE.SUT_CHOOSEHARDBUTTON, true);
    }

    void GoToNormalPage(int levelID)
    {
        isNormal = !isNormal;
        UI_WorldMap_Info_Manager mUIMgr = UI_WorldMap_Info_Manager.getInstance();
        mUIMgr.UI_MoveTo_Normpage(TheUI_WorldmapInstanceInfo);
    }


    /// <summary>
    /// Does nothing outside the dungeon tutorial. front == 1 shows the card tip, and any other
    /// value shows the enter tip.
    /// </summary>
    void OnNormalInstanceCardChange(int front)
    {
        // 处理新手引导
        bool isNormal = (front == 1);
        if (!GameAttack.isDungeonTutorial)
        {
            return;
        }
        if (isNormal)
        {
            StartCoroutine(ShowNormalInstanceCard(1));
        }
        else
        {
            StartCoroutine(ShowNormalInstanceCardEnter(1));
        }
    }

    /// <summary>
    /// Waits to the end of the frame before removing the mask and showing tip index 1.
    /// </summary>
    IEnumerator ShowNormalInstanceCard(int index)
    {
        yield return new WaitForEndOfFrame();
        TutorialUtils.CancelCameraMask(cameraMask);
        UITouchTipsManager.getInstance().ShowTouchTips_NormalInstanceCard(index);
    }

    IEnumerator ShowNormalInstanceCardEnter(int index)
    {
        yield return new WaitForEndOfFrame();
        TutorialUtils.CancelCameraMask(cameraMask);
        UITouchTipsManager.getInstance().ShowTouchTips_NormalInstanceCardEnter(index);
    }

    /// <summary>
    /// Fills one elite card from the instance config: icon, lock state, pass state and challenge
    /// count. It returns true when the instance is unlocked. Win and challenge counts stay 0 when
    /// no role record matches the id.
    /// </summary>
    bool SetupHardInstanceCard(int index, UInt32 instanceID, UI_WorldMap_Info_Manager uiMgr)
    {
        UserInfoManager UIMgrInfo = GameManager.UserInfoMgr;
        InstanceBaseInfoC data = DataReaderClassEx<InstanceBaseInfoC, InstanceBaseInfoC_Reader>.getInstance().getInfo((int)instanceID);
        int icon = data.iconID.GetValue();
        bool locked = UIMgrInfo.CheckInstanceLockState(data) != InstanceLockState.ILS_OK;
        int winTimes = 0;
        int challengeTime = 0;
        int canPassTimes = data.MaxEnterNum.GetValue();

        foreach (RoleInstanceInfo temp in GameManager.UserInfoMgr.RoleInstanceInfoList)
        {
            InstanceBaseInfoC data2 = DataReaderClassEx<InstanceBaseInfoC, InstanceBaseInfoC_Reader>.getInstance().getInfo((int)temp.instanceID.GetValue());
            if (temp.instanceID.GetValue() == instanceID)
            {
                winTimes = (int)temp.winTimes.GetValue();
                challengeTime = (int)temp.challengeTimes.GetValue();
                break;
            }
        }
        uiMgr.Set_Elite_Card(GameWorldmap.TheUI_WorldmapInstanceInfo, index, icon, locked, winTimes > 0);
        uiMgr.Set_Elite_card_EnterButton(GameWorldmap.TheUI_WorldmapInstanceInfo, index, this.gameObject, "HardInstanceEnter", instanceID);
        uiMgr.Set_Elite_card_PassTime(GameWorldmap.TheUI_WorldmapInstanceInfo, index, challengeTime, canPassTimes);

        UInt16 disRewardID = data.FixRewardID.GetValue();
        UInt16 randomRewardID = data.RandomRewardID.GetValue();

        ShowHardReward(index, disRewardID, randomRewardID, uiMgr);
        return !locked;
    }

    /// <summary>
    /// Turns the int message code into a warning. Values with no case, such as 0, show nothing.
    /// </summary>
    private void ShowWarningMsg(int msg)
    {
        WordMapMessage msgType = (WordMapMessage)msg;
        switch (msgType)
        {
            case WordMapMessage.Msg_GetChallengeMaxNum:
                {
                    GameManager._GMgr.ShowBuildingWarningInfo(HomelandMsgEnum.GetMaxChanllengeNum, 1.0f);
                    break;
                }
            case WordMapMessage.Msg_PassNormalFirst:
                {
                    GameManager._GMgr.ShowBuildingWarningInfo(HomelandMsgEnum.PassNormalModelFirst, 1.0f);
                    break;
                }
            case WordMapMessage.Msg_CarbonNotOpen:
                {
                    GameManager._GMgr.ShowBuildingWarningInfo(HomelandMsgEnum.CarbonNotOpen, 1.0f);
                    break;
                }
            case WordMapMessage.Msg_NotGetCastleLv:
                {
                    GameManager._GMgr.ShowBuildingWarningInfo(HomelandMsgEnum.CarbonNotOpen, 1.0f);
                    break;
                }
        }
    }

    /// <summary>
    /// need the instance id to eliteInstance id.
    /// </summary>
    /// <param name="listIndex"></param>
    /// <param name="fixRewardID"></param>
    /// <param name="randomRewardID"></param>
    /// <param name="worldmapMgr"></param>
    private void ShowNormalReward(int listIndex, ushort fixRewardID, ushort randomRewardID, UI_WorldMap_Info_Manager worldmapMgr)
    {
        RewardCompoundInfo_Reader rewardCompoundInfoReader = DataReaderClassEx<RewardCompoundInfo, RewardCompoundInfo_Reader>.getInstance();
        RewardCompoundInfo rewardData = rewardCompoundInfoReader.getInfo(fixRewardID);

        RewardDetailInfo_Reader rewardDetailInfoReader = DataReaderClassEx<RewardDetailInfo, RewardDetailInfo_Reader>.getInstance();
        foreach (DWORD rewardDetailID in rewardData.rewards)
        {
            int i = 0;
            uint rewardDetailIDValue = rewardDetailID.GetValue();
            RewardDetailInfo rewardDetail = rewardDetailInfoReader.getInfo((int)rewardDetailIDValue);
            int count = rewardDetail.rewardDetails.Count;
            foreach (RewardContentInfo rewardContent in rewardDetail.rewardDetails)
            {
                RewardContentType type = (RewardContentType)rewardContent.rewardType.GetValue();
                if (type == RewardContentType.RCT_EXPERIENCE)
                {
                    count--;
                }
            }
            UI_Struct_ComplexItem[] complexItemList = new UI_Struct_ComplexItem[count];

            foreach (RewardContentInfo rewardContent in rewardDetail.rewardDetails)
            {
                RewardContentType type = (RewardContentType)rewardContent.rewardType.GetValue();
                if (type == RewardContentType.RCT_EXPERIENCE)
                {
                    continue;
                }
                complexItemList[i] = RewardUtils.Parse(rewardContent);
                i++;
            }
            worldmapMgr.Set_Nomarl_Trophie_F(TheUI_WorldmapInstanceInfo, listIndex, false, complexItemList);
        }

        RewardCompoundInfo randomRewardData = rewardCompoundInfoReader.getInfo(randomRewardID);
        foreach (DWORD rewardDetailID in randomRewardData.rewards)
        {
            int i = 0;
            uint rewardDetailIDValue = rewardDetailID.GetValue();
            RewardDetailInfo rewardDetail = rewardDetailInfoReader.getInfo((int)rewardDetailIDValue);
            int count = rewardDetail.rewardDetails.Count;
            foreach (RewardContentInfo rewardContent in rewardDetail.rewardDetails)
            {
                RewardContentType type = (RewardContentType)rewardContent.rewardType.GetValue();
                if (type == RewardContentType.RCT_EXPERIENCE)
                {
                    count--;
                }
            }
            UI_Struct_ComplexItem[] complexItemList = new UI_Struct_ComplexItem[count];
            foreach (RewardContentInfo rewardContent in rewardDetail.rewardDetails)
            {
                RewardContentType type = (RewardContentType)rewardContent.rewardType.GetValue();
                if (type == RewardContentType.RCT_EXPERIENCE)
                {
                    continue;
                }
                complexItemList[i] = RewardUtils.Parse(rewardContent);
                i++;
            }
            worldmapMgr.Set_Nomarl_Trophie_Ramdon(TheUI_WorldmapInstanceInfo, listIndex, complexItemList);
        }
    }

	public int GetStaminaCost() { return staminaCost; }
    /// <summary>
    /// Sets NowInstanceID and staminaCost before sending the enter message, so GetStaminaCost and
    /// other scenes can read them.
    /// </summary>
    private void InstanceEnter(int instanceID)
    {
        NowInstanceID = (uint)instanceID;
        if (GameAttack.isDungeonTutorial)
        {
            UITouchTipsManager tipsMgr = UITouchTipsManager.getInstance();
            tipsMgr.Clear_All_Tips();
        }

        InstanceBaseInfoC_Reader mRead = DataReaderClassEx<InstanceBaseInfoC, InstanceBaseInfoC_Reader>.getInstance();
        InstanceBaseInfoC mData = mRead.getInfo((int)instanceID);
        staminaCost = mData.staminaConsumption.GetValue();
        SendEnterInstance(instanceID);
        UI_WorldMap_Info_Manager mUIMgr = UI_WorldMap_Info_Manager.getInstance();
        mUIMgr.Disappear(TheUI_WorldmapInstanceInfo);

        /////////// judge whether being trigged by the quest guider and clear it.
        if (FenreBex.GuideInstance<QuestGuider>.getInstance().GetAcionQueue() > 0)
        {
            UITouchTipsManager mgr = UITouchTipsManager.getInstance();
            mgr.Clear_All_Tips();
        }

        JokerEventSender.SendShowUI(JokerEvent.SHOW_UI_TYPE.SUT_CHOOSEWHICHINSTANCE, false);
        JokerEventSender.SendShowUI(JokerEvent.SHOW_UI_TYPE.SUT_CHOOSE_INSTANCE_CARD, true);
    }

    /// <summary>
    /// Passed by value as the argument of a reward button and handed back to ShowHardRewardDetail.
    /// ShowHardReward sets buttonIndex and rewardType to the same value.
    /// </summary>
    private struct HardRewardPar
    {
        public int index;
        public int buttonIndex;
        public int instanceID; //reward compound ID
        public int rewardType;
    }


    /// <summary>
    /// reward categories of the hard instance reward buttons:
    /// equipment, resource, material, scroll
    /// </summary>
    private enum HardRewardTypeEnum
    {
        HRTE_EQUIPMENT = 0,
        HRTE_RESOURSE = 1,
        HRTE_MATERIAL = 2,
        HRTE_SCROLL = 3,
        HRTE_COUNT = 4,
    }

    /// <summary>
    /// Same steps as InstanceEnter, but without the tutorial tip clearing and without the
    /// choose-which-instance hide event.
    /// </summary>
    private void HardInstanceEnter(UInt32 instanceID)
    {
        InstanceBaseInfoC_Reader mRead = DataReaderClassEx<InstanceBaseInfoC, InstanceBaseInfoC_Reader>.getInstance();
        InstanceBaseInfoC mData = mRead.getInfo((int)instanceID);
        staminaCost = mData.staminaConsumption.GetValue();

        NowInstanceID = instanceID;
        SendEnterInstance((int)instanceID);
        UI_WorldMap_Info_Manager mUIMgr = UI_WorldMap_Info_Manager.getInstance();
        mUIMgr.Disappear(TheUI_WorldmapInstanceInfo);

        /////////// judge whether being trigged by the quest guider and clear it.
        if (FenreBex.GuideInstance<QuestGuider>.getInstance().GetAcionQueue() > 0)
        {
            UITouchTipsManager mgr = UITouchTipsManager.getInstance();
            mgr.Clear_All_Tips();
        }
        JokerEventSender.SendShowUI(JokerEvent.SHOW_UI_TYPE.SUT_CHOOSE_INSTANCE_CARD, true);
    }


    void SendEnterInstance(int instanceID)
    {
        Message.Message_Battle.EnterInstance((uint)instanceID);
    }

    /// <summary>
    /// Closes the instance window and sends hide events for both the hard button and the instance
    /// card.
    /// </summary>
    void InstanceInfoClose()
    {
        if (GameAttack.isDungeonTutorial)
        {
            UITouchTipsManager tipsMgr = UITouchTipsManager.getInstance();
            tipsMgr.Clear_All_Tips();
        }
        showEliteTime = false;

        UI_WorldMap_Info_Manager mUIMgr = UI_WorldMap_Info_Manager.getInstance();
        mUIMgr.Disappear(TheUI_WorldmapInstanceInfo);

        /////////// judge whether being trigged by the quest guider and clear it.
        if (FenreBex.GuideInstance<QuestGuider>.getInstance().GetAcionQueue() > 0)
        {
            UITouchTipsManager mgr = UITouchTipsManager.getInstance();
            mgr.Clear_All_Tips();
        }
        JokerEventSender.SendShowUI(JokerEvent.SHOW_UI_TYPE.SUT_CHOOSEHARDBUTTON, false);
        JokerEventSender.SendShowUI(JokerEvent.SHOW_UI_TYPE.SUT_CHOOSE_INSTANCE_CARD, false);
    }

    /// <summary>
    /// need the instance id to eliteInstance id.
    /// </summary>
    /// <param name="listIndex"></param>
    /// <param name="fixRewardID"></param>
    /// <param name="randomRewardID"></param>
    /// <param name="worldmapMgr"></param>
    private void ShowHardReward(int listIndex, ushort fixRewardID, ushort randomRewardID, UI_WorldMap_Info_Manager worldmapMgr)
    {
        RewardCompoundInfo_Reader rewardCompoundInfoReader = DataReaderClassEx<RewardCompoundInfo, RewardCompoundInfo_Reader>.getInstance();
        RewardCompoundInfo rewardData = rewardCompoundInfoReader.getInfo(fixRewardID);

        RewardDetailInfo_Reader rewardDetailInfoReader = DataReaderClassEx<RewardDetailInfo, RewardDetailInfo_Reader>.getInstance();
        foreach (DWORD rewardDetailID in rewardData.rewards)
        {
            int i = 0;
            uint rewardDetailIDValue = rewardDetailID.GetValue();
            RewardDetailInfo rewardDetail = rewardDetailInfoReader.getInfo((int)rewardDetailIDValue);
            int count = rewardDetail.rewardDetails.Count;
            foreach (RewardContentInfo rewardContent in rewardDetail.rewardDetails)
            {
                RewardContentType type = (RewardContentType)rewardContent.rewardType.GetValue();
                if (type == RewardContentType.RCT_EXPERIENCE)
                {
                    count--;
                }
            }
            UI_Struct_ComplexItem[] complexItemList = new UI_Struct_ComplexItem[count];
            foreach (RewardContentInfo rewardContent in rewardDetail.rewardDetails)
            {
                RewardContentType type = (RewardContentType)rewardContent.rewardType.GetValue();
                if (type == RewardContentType.RCT_EXPERIENCE)
                {
                    continue;
                }
                complexItemList[i] = RewardUtils.Parse(rewardContent);
                i++;
            }
            worldmapMgr.Set_Elite_Trophie_F(TheUI_WorldmapInstanceInfo, listIndex, false, complexItemList);
        }

        HardRewardPar par;
        par.index = listIndex;
        par.instanceID = (int)randomRewardID;
        for (int buttonIndex = 0; buttonIndex < (int)HardRewardTypeEnum.HRTE_COUNT; buttonIndex++)
        {
            par.buttonIndex = buttonIndex;
            par.rewardType = buttonIndex;
            worldmapMgr.Set_Elite_Trophie_Ramdon(TheUI_WorldmapInstanceInfo, listIndex, buttonIndex, (RewardContentType)buttonIndex, this.gameObject, "ShowHardRewardDetail", par);
            SetHardRewardButtonGray(par);
        }
    }



    /// <summary>
    /// Four lists indexed by HardRewardTypeEnum; each stays null until the first
    /// SetHardRewardButtonGray. They are shared by all cards, so they hold whatever the most recent
    /// rebuild produced.
    /// </summary>
    List<UI_Struct_ComplexItem>[] complexItemList = new List<UI_Struct_ComplexItem>[4];

    /// <summary>
    /// Sorts one reward into a category: diamond, crystal and gold go to resource; items with
    /// category 2 go to equipment, 1 to scroll and any other to material. All other reward types
    /// are dropped.
    /// </summary>
    private void GetRewardContentInfoList(RewardContentType type, UI_Struct_ComplexItem complexItem, List<UI_Struct_ComplexItem>[] complexItemList)
    {
        ItemInfo_Reader mRead = DataReaderClassEx<ItemInfo, ItemInfo_Reader>.getInstance();
        switch (type)
        {
            case RewardContentType.RCT_DIAMOND:
            case RewardContentType.RCT_CRYSTAL:
            case RewardContentType.RCT_GOLD:
                {
                    complexItemList[(int)(HardRewardTypeEnum.HRTE_RESOURSE)].Add(complexItem);
                    break;
                }
            case RewardContentType.RCT_ITEM:
                {
                    int itemID = complexItem.m_ID;
                    ItemInfo itemInfo = mRead.getInfo(itemID);
                    if (itemInfo.category.GetValue() == 2)
                    {
                        complexItemList[(int)(HardRewardTypeEnum.HRTE_EQUIPMENT)].Add(complexItem);
                    }
                    else if (itemInfo.category.GetValue() == 1)
                    {
                        complexItemList[(int)(HardRewardTypeEnum.HRTE_SCROLL)].Add(complexItem);
                    }
                    else
                    {
                        complexItemList[(int)(HardRewardTypeEnum.HRTE_MATERIAL)].Add(complexItem);
                    }
                    break;
                }
        }
    }

    /// <summary>
    /// Shows the item list for one category button of one card, using the argument ShowHardReward
    /// registered for that button.
    /// </summary>
    private void ShowHardRewardDetail(HardRewardPar par)
    {
        int listIndex = par.index; // UI_manager element index
        int buttonIndex = par.buttonIndex; // grid element index 
        int instanceID = par.instanceID; // reward compound ID
        int type = par.rewardType; // equipment resource material scroll
        UI_WorldMap_Info_Manager worldmapMgr = UI_WorldMap_Info_Manager.getInstance();
        SetHardRewardButtonGray(par);
        worldmapMgr.Show_ItemList(TheUI_WorldmapInstanceInfo, listIndex, buttonIndex);
        worldmapMgr.Set_ItemList_Item(TheUI_WorldmapInstanceInfo, complexItemList[buttonIndex].ToArray());
    }

    /// <summary>
    /// Rebuilds the shared per-category lists from the random reward compound and greys out the
    /// button when its category is empty. The lists are shared, so ShowHardRewardDetail calls
    /// this first to rebuild them from its own card's compound.
    /// </summary>
    private void SetHardRewardButtonGray(HardRewardPar par)
    {
        int listIndex = par.index; // UI_manager element index
        int buttonIndex = par.buttonIndex; // grid element index 
        int instanceID = par.instanceID; // reward compound ID
        int type = par.rewardType; // equipment resource material scroll

        UI_WorldMap_Info_Manager worldmapMgr = UI_WorldMap_Info_Manager.getInstance();
        RewardCompoundInfo_Reader rewardCompoundInfoReader = DataReaderClassEx<RewardCompoundInfo, RewardCompoundInfo_Reader>.getInstance();
        RewardCompoundInfo rewardData = rewardCompoundInfoReader.getInfo(instanceID);
        RewardDetailInfo_Reader rewardDetailInfoReader = DataReaderClassEx<RewardDetailInfo, RewardDetailInfo_Reader>.getInstance();

        // Empties existing lists and creates missing ones, so the rebuild never adds onto stale
        // items.
        for (int i = 0; i < (int)HardRewardTypeEnum.HRTE_COUNT; ++i)
        {
            if (complexItemList[i] != null)
                complexItemList[i].Clear();
            else
                complexItemList[i] = new List<UI_Struct_ComplexItem>();

        }

        foreach (DWORD rewardDetailID in rewardData.rewards)
        {
            uint rewardDetailIDValue = rewardDetailID.GetValue();
            RewardDetailInfo rewardDetail = rewardDetailInfoReader.getInfo((int)rewardDetailIDValue);
            int count = rewardDetail.rewardDetails.Count;
            foreach (RewardContentInfo rewardContent in rewardDetail.rewardDetails)
            {
                RewardContentType type2 = (RewardContentType)rewardContent.rewardType.GetValue();
                // RCT_NONE entries are skipped before parsing, so they never reach a category.
                if (type2 == RewardContentType.RCT_NONE)
                {
                    continue;
                }
                UI_Struct_ComplexItem complexItem = RewardUtils.Parse(rewardContent);
                GetRewardContentInfoList(type2, complexItem, complexItemList);
            }
        }

        // Only ever turns the reward flag off; a non-empty category leaves the button as it was.
        if (complexItemList[buttonIndex].Count <= 0)
        {
            worldmapMgr.Set_Elite_Trophie_Ramdon_HaveTrophie(GameWorldmap.TheUI_WorldmapInstanceInfo, listIndex, buttonIndex, false);
        }
    }

    /// <summary>
    /// If the stored start level equals progress, the unit is placed there. Otherwise it is placed
    /// at the start level and walks to progress. Both level ids must be keys of TargetPos and
    /// InstanceCtls.
    /// </summary>
    private void RoyPerformance()
    {
        UserInfoManager mUIM = GameManager.UserInfoMgr;
        byte spStartLevel = mUIM.GetStartLv();
        byte lvlSoFar = mUIM.GetInstanceLevelSoFar();

        if (spStartLevel == lvlSoFar)
        {
            ProgressObject.TeleportTo(TargetPos[lvlSoFar], this.gameObject, InstanceCtls[lvlSoFar]);
            flagFollowTheChess = false;
        }
        else
        {
            ProgressObject.TeleportTo(TargetPos[spStartLevel], this.gameObject, InstanceCtls[spStartLevel]);
            WalkToInstance(lvlSoFar);
        }

        SetCameraStartPos(mUIM);
    }

    /// <summary>
    /// Centres the camera on the level passed last when that value is nonzero, and on the current
    /// progress level when it is 0.
    /// </summary>
    private void SetCameraStartPos(UserInfoManager usrMgr)
    {
        byte targetLevel = usrMgr.GetInstanceLevelLastPass();//!=0  if last pass instance
        if (targetLevel == 0) //==0 first pass  
        {
            byte lvlSoFar = usrMgr.GetInstanceLevelSoFar();//!=0 
            cameraObj.SetCamNowPos(TargetPos[lvlSoFar]);
        }
        else //else no pass
        {
            cameraObj.SetCamNowPos(TargetPos[targetLevel]);
        }

    }


    /// <summary>
    /// Locks the destination while the unit walks and records it as the new start level, so the
    /// next load places the unit there instead of walking again.
    /// </summary>
    private void WalkToInstance(byte to)
    {   // from level port to level to
        UserInfoManager mUIM = GameManager.UserInfoMgr;
        byte lvlSoFar = mUIM.GetInstanceLevelSoFar();
        InstanceCtl tTo = InstanceCtls[to];
        tTo.SetLockEnable(true);

        ProgressObject.MoveTo(TargetPos[to], mWalkingRoy, tTo);
        GameManager.UserInfoMgr.SetStartLv(to);
        flagFollowTheChess = true;
    }

    public void RoyReachPosition() // AgentFinder
    {
        flagFollowTheChess = false;
    }

    /// <summary>
    /// The values match the int codes that ShowWarningMsg receives.
    /// </summary>
    private enum WordMapMessage
    {
        Msg_None = 0,
        Msg_GetChallengeMaxNum = 1,
        Msg_PassNormalFirst = 2,
        Msg_CarbonNotOpen = 3,
        Msg_NotGetCastleLv = 4,
    }

    /// <summary>
    /// when elite instace fail, this will show
    /// </summary>
    public void ShowFaildPassInstanceUI()
    {
        UserInfoManager mUIMgrInfo = GameManager.UserInfoMgr;

        mUIMgrInfo.SetIsFaildPassInstance(false);
        int index = 0;
        int lv = mUIMgrInfo.CastleLv;
        List<int> lvTips = new List<int>();
        UI_WorldMap_Lost_Manager uiMgr = UI_WorldMap_Lost_Manager.getInstance();
        IDictionaryEnumerator iter = DataReaderClassEx<UI_InstanceTipsInfo, UI_InstanceTipsInfo_Reader>.getInstance().getData().GetEnumerator();
        while (iter.MoveNext())
        {
            UI_InstanceTipsInfo temp = (UI_InstanceTipsInfo)iter.Value;
            if (lv >= temp.id.GetValue())
            {
                lvTips.Add((int)temp.id.GetValue());
            }
        }

        lvTips.Sort();
        UI_InstanceTipsInfo finalInfo = DataReaderClassEx<UI_InstanceTipsInfo, UI_InstanceTipsInfo_Reader>.getInstance().getInfo(lvTips[lvTips.Count - 1]);
        // SetLost_Desc runs for every tip, so the description shown is the last tip's. Each tip
        // fills the next intensify slot.
        for (int i = 0; i < finalInfo.tips.Count; i++)
        {
            UInt32 icon = finalInfo.tips[i].icon.GetValue();
            UInt32 title = finalInfo.tips[i].title.GetValue();
            UInt32 desc = finalInfo.tips[i].desc.GetValue();
            int guideMode = finalInfo.tips[i].guideMode.GetValue();
            uiMgr.SetLost_Desc(TheUI_WorldmapLostInfo, (int)desc);
            uiMgr.SetIntensifyInfo(TheUI_WorldmapLostInfo, index++, (int)icon, (int)title, (int)desc, this.gameObject, "GoToInstanceLostGuide", guideMode);
        }

        uiMgr.SetButton_Close(TheUI_WorldmapLostInfo, this.gameObject, "CloseInstanceLostGuideUI", 0);
        uiMgr.Display(TheUI_WorldmapLostInfo);
    }

    /// <summary>
    /// when elite instance success, this will show.
    /// </summary>
    private void ShowWinInstanceUI()
    {
        UserInfoManager mUserInfoMgr = GameManager.UserInfoMgr;
        if (mUserInfoMgr.preInstanceId != -1)
        {
            InstanceBaseInfoC instanceData = DataReaderClassEx<InstanceBaseInfoC, InstanceBaseInfoC_Reader>.getInstance().getInfo(mUserInfoMgr.preInstanceId);
            
            mUserInfoMgr.SetIsWinInstance(false);
            HomelandUIMnger.Push(UI_Manager.UI_ObjectType.ResObject_Progress, (InstanceDifficultyType)instanceData.InstanceType.GetValue());

            mUserInfoMgr.preInstanceId = -1;
        }
    }

    private void CloseInstanceLostGuideUI()
    {
        UI_WorldMap_Lost_Manager.getInstance().Disappear(TheUI_WorldmapLostInfo);
    }

    /// <summary>
    /// Empties the quest-guider queue first. Home-land cases change scene and set a guide flag for
    /// the home land; hero cases close this window and queue one quest-guider action.
    /// </summary>
    private void GoToInstanceLostGuide(int type)
    {
        if (GuideInstance<QuestGuider>.getInstance().GetAcionQueue() > 0)
        {
            GuideInstance<QuestGuider>.getInstance().ClearAllAction();
        }
        UserInfoManager uiMgrInfo = GameManager.UserInfoMgr;
        switch ((INST_GUIDE_TYPE)type)
        {
            case INST_GUIDE_TYPE.IGT_UPGRADECASTLE:
                {
                    GameManager.ChangeScene(GameStateEnum.GameState_GameHomeLand, LoadingUITypeEnum.Normal, false);
                    uiMgrInfo.SetGuideUpgradeCastle(true);
                    uiMgrInfo.SetIsInFaildPassInstance(true);
                    break;
                }
            case INST_GUIDE_TYPE.IGT_ENHANCEUNIT:
                {
                    GameManager.ChangeScene(GameStateEnum.GameState_GameHomeLand, LoadingUITypeEnum.Normal, false);
                    uiMgrInfo.SetGuideEnhanceUnit(true);
                    uiMgrInfo.SetIsInFaildPassInstance(true);
                    break;
                }
            case INST_GUIDE_TYPE.IGT_ENHANCEHERO:
                {
                    CloseInstanceLostGuideUI();
                    GuideInstance<QuestGuider>.getInstance().PushInstanceHeroEnhanceAction();
                    break;
                }
            case INST_GUIDE_TYPE.IGT_UPGRADEHERO:
                {
                    CloseInstanceLostGuideUI();

                    List<RoleInstanceInfo> roleInstList = GameManager.UserInfoMgr.RoleInstanceInfoList;
                    // Hero upgrade is queued only when a first role record exists with a win count
                    // above 0. Otherwise it returns with the window already closed and nothing
                    // queued.
                    if (roleInstList.Count < 1)
                    {
                        return;
                    }
                    else if (roleInstList[0].winTimes.GetValue() <= 0)
                    {
                        return;
                    }
                    else
                    {
                        GuideInstance<QuestGuider>.getInstance().PushInstanceHeroUpgradeAction();
                        break;
                    }
                }
            case INST_GUIDE_TYPE.IGT_GIFT:
                {
                    CloseInstanceLostGuideUI();
                    GuideInstance<QuestGuider>.getInstance().PushInstanceHeroGiftAction();
                    break;
                }
            case INST_GUIDE_TYPE.IGT_EVOLVE:
                {
                    CloseInstanceLostGuideUI();
                    GuideInstance<QuestGuider>.getInstance().PushInstanceHeroEvolveAction();
                    break;
                }
            case INST_GUIDE_TYPE.IGT_LEADERSHIP:
                {
                    CloseInstanceLostGuideUI();
                    GuideInstance<QuestGuider>.getInstance().PushInstanceHeroLeaderShipAction();
                    break;
                }
            case INST_GUIDE_TYPE.IGT_EQUIPMENT:
                {
                    GameManager.ChangeScene(GameStateEnum.GameState_GameHomeLand, LoadingUITypeEnum.Normal, false);
                    uiMgrInfo.SetGuideProduceEquipment(true);
                    uiMgrInfo.SetIsInFaildPassInstance(true);
                    break;
                }
            case INST_GUIDE_TYPE.IGT_ENHANCEEQUIP:
                {
                    GameManager.ChangeScene(GameStateEnum.GameState_GameHomeLand, LoadingUITypeEnum.Normal, false);
                    uiMgrInfo.SetGuideEnhanceEquip(true);
                    uiMgrInfo.SetIsInFaildPassInstance(true);
                    break;
                }
            case INST_GUIDE_TYPE.IGT_HEROSTARLVUP:
                {
                    CloseInstanceLostGuideUI();
                    GuideInstance<QuestGuider>.getInstance().PushInstanceHeroStarLvUp();
                    break;
                }
            case INST_GUIDE_TYPE.IGT_EXCLUSIVESKILL:
                {
                    CloseInstanceLostGuideUI();
                    GuideInstance<QuestGuider>.getInstance().PushInstanceExclusiveSkill();
                    break;
                }
            default:
                break;
        }
    }
}
