/*
 * Runs as a persistent scene object that starts the game's core services, ticks them every frame
 * and drives scene changes, background music and system dialogs. Awake builds the managers, audio
 * players and a black texture, then loads Lua. Update pumps the network, timers, delayed tasks,
 * scripts and audio, and shows any dialog queued through TryShowMessageWin or TryShowSkillMessage.
 * ChangeScene only records the target; the next OnGUI pass opens the loading scene, optionally
 * after a camera fade. Setting GameState swaps the background clip and mirrors the value into a
 * Lua table, while regulator timers polled in Update turn network trouble into connect, net-break
 * and relogin dialogs whose buttons route back here.
 */
using System;
using ICSharpCode.SharpZipLib.GZip;
using UnityEngine;
using inch.dramevo;
using Harmonic;
using UniLua;
using ObraDor;

public class GameManager : MonoBehaviour
{
    /// <summary>
    /// Size of the UI sound pool; PlayUISFX can have at most this many UI clips sounding at once.
    /// </summary>
    private const int PreDefineUIFXPlayer = 3;
    public static AudioPlayer BGMPlayer = null;
    /// <summary>
    /// Filled in Awake by InitUISFXPlayer; each slot is reused whenever its player is idle.
    /// </summary>
    public static AudioPlayer[] UISFXPlayer = new AudioPlayer[PreDefineUIFXPlayer];
    /// <summary>
    /// Set in Awake to the live instance so static code, such as the net-break branch in Update,
    /// can reach the instance dialogs.
    /// </summary>
    public static GameManager	_GMgr;
    private  AudioListener GameEar;
    private static UserInfoManager _UserInfoMgr;
    private static AdSdkManager _AdSdkMgr;
    private static NetConnectCheck _netCntCheck;
    private static TimeManager _timeMgr;
    private Timer m_sysTimer;
    /// <summary>
    /// Backing field for GameState; shown code writes it only through the setter, so the BGM clip
    /// and the Lua copy stay in step with it.
    /// </summary>
    private static GameStateEnum _gameState;
    public static bool isInLoadingScene;

    /// <summary>
    /// Set by ChangeScene and cleared by OnGUIFunc when it requests the loading scene, so each
    /// ChangeScene call leads to one load.
    /// </summary>
    static bool isChangeScene;
    /// <summary>
    /// When true the scene change fades to black before loading, and DrawBlackScreen paints its
    /// overlay.
    /// </summary>
    static bool _flagIsFadeIn;
	/// <summary>
	/// Target state recorded by ChangeScene and read back through loadNextGameState.
	/// </summary>
	static GameStateEnum _loadNextGameState;
	/// <summary>
	/// Target scene name recorded by ChangeScene and read back through loadNextSceneName.
	/// </summary>
	static string _loadNextSceneName;
	/// <summary>
	/// Indexed by the integer value of GameStateEnum, so the entries must stay in the order given
	/// by the trailing comments; the GameLoading entry matches the scene name OnGUIFunc loads.
	/// </summary>
	static string[] sceneName = new string[] 
	{
		"GameLogin",		//	GameState_GameLogin
		"GameMain",			//	GameState_GameMain,
        "GameHomeland",		//	GameState_GameHomeland,
        "GameAttack",		//	GameState_GameAttack,
        "GameDefence",		//	GameState_GameDefence,
		"GameWorldmap",		//	GameState_GameWorldmap,
		"GameEnd",		    //	GameState_GameEnd,

		"GameLoading",					//LoadingUITypeEnum.Normal
        "Tutorial",                      // no use
	};
    /// <summary>
    /// Background clip resource paths, indexed by GameStateEnum in the same order as sceneName; an
    /// empty entry makes StageChange keep whatever clip BGMPlayer already holds.
    /// </summary>
    static string[] BGM = new string[]
    {
		"Audio/BGM/background_Login",   //	GameState_GameLogin
        string.Empty,                   //	GameState_GameMain,
        "Audio/BGM/background_homeland",//	GameState_GameHomeland,
        "Audio/BGM/background_battle_ready",//	GameState_GameAttack,
        string.Empty,                   //	GameState_GameDefence,
        "Audio/BGM/background_WorldMap_1",                   //	GameState_GameWorldmap,
		string.Empty,                   //	GameState_GameEnd,

		string.Empty                    //LoadingUITypeEnum.Normal
	};

    /// <summary>
    /// State that was current when ChangeScene was last called, exposed as LastGameState.
    /// </summary>
    private static GameStateEnum lastGameState;

	/// <summary>
	/// Force-exit handshake: TryForceExitLoading arms this flag, the repeat-login handler turns it
	/// into isForceExitLoading, and Update returns to login once isForceExitLoadingOk is set true.
	/// </summary>
	public bool isTryForceExitLoading;
	public bool isForceExitLoading;
	public bool isForceExitLoadingOk;

	/// <summary>
	/// Loading UI type chosen by the last ChangeScene call or set through LoadingUiType.
	/// </summary>
	static LoadingUITypeEnum _loadingUiType = LoadingUITypeEnum.Normal;
        /// <summary>
        /// Realtime stamp taken by StartBlackScreenLoading; static so other code can measure
        /// elapsed time against it.
        /// </summary>
        public static float ChangeSceneStartTime;
        private float ChangeSceneBlackScreenOffsetTime;
        /// <summary>
        /// One-pixel black texture made in Awake and stretched across the screen by
        /// DrawBlackScreen.
        /// </summary>
        private static Texture2D ChangeSceneDot;

    [HideInInspector]
    public GameObject		UI_InformationBox = null;
    public GameObject UI_InformationBox_Sys = null;
    /// <summary>
    /// Pending dialog request written by TryShowMessageWin and TryShowSkillMessage and consumed by
    /// Update; a MsgDlgShowState of GameState_None means it may show in any state.
    /// </summary>
    bool	isTryShowMsgDlg;
    MsgDlgType_Enum	MsgDlgType;
    GameStateEnum MsgDlgShowState;

    /// <summary>
    /// Cache behind the UI_ScreenMessage property.
    /// </summary>
    GameObject mScreenMessageUI = null;

	private string			MessageShow_Str = null;
	/// <summary>
	/// Gate for ClsHintMsg; the hint is dismissed only while this is true.
	/// </summary>
	bool	flagNeedTurnOffHint;

    /// <summary>
    /// Delays the connecting spinner; polled every frame in Update.
    /// </summary>
    Regulator m_regulatorConnectDlg = null;

    /// <summary>
    /// Brings up the net-break dialog when its timeout elapses; ClsMsgConnectDlg cancels it.
    /// </summary>
    Regulator m_regulatorNetBreakDlg = null;
    /// <summary>
    /// Connecting spinner, created once by ShowMsgConnectDlg and then shown or hidden.
    /// </summary>
    GameObject mConnectDlg = null;
    /// <summary>
    /// Holds the relogin box from ShowMsgAutoReLoginDlg; the net dialog close handlers dismiss
    /// whatever it refers to.
    /// </summary>
    GameObject UI_NetCnt = null;
    static string m_gameVer = "0.4.3";

    #region 初始化
    /// <summary>
    /// Attaches a sound-effect player to o for every slot of UISFXPlayer.
    /// </summary>
    void InitUISFXPlayer(GameObject o)
    {
        for (int i = 0; i < PreDefineUIFXPlayer; i++)
        {
            UISFXPlayer[i] = AudioManager.GetSEPlayer(o);
        }
    }

    /// <summary>
    /// Scans the pool in order and gives the clip to the first player that is not playing, then
    /// stops; if all three are busy the clip is dropped, e.g. a fourth click while three clips
    /// still sound is never heard.
    /// </summary>
    public void PlayUISFX(AudioClip clip, float delay, float volume)
    {
        for (int i = 0; i < PreDefineUIFXPlayer; i++)
        {
            AudioPlayer p = UISFXPlayer[i];
            if (!p.IsPlaying())
            {
                p.SetAudioClip(clip);
                p.Play(delay, volume, false);
                break;
            }
        }
    }

    //--------------------------------
    void Awake()
    {
        MyDebug.FmLogW("GameManager:Awake");

        // Published first so static accessors and later calls in Awake can reach this instance.
        _GMgr = this;

        // Keeps this object, and the audio players and listener added to it, alive across the
        // LoadLevel calls in OnGUIFunc.
        DontDestroyOnLoad(gameObject.transform.gameObject);

        _AdSdkMgr = AdSdkManager.Init(gameObject);

        // ExitGame is added here only when no object named ExitGame exists yet.
        GameObject exitGameObject = GameObject.Find("ExitGame");
        if (exitGameObject == null)
        {
            gameObject.transform.gameObject.AddComponent<ExitGame>();
        }
        ResourceLoader.getInstance().Init();
        _UserInfoMgr = UserInfoManager.Init(gameObject);
        _timeMgr = new TimeManager();
        // The System timer's clock is zeroed here and advanced in Update by Time.deltaTime;
        // SysTimer exposes it.
        m_sysTimer = _timeMgr.GetTimer(TimeMarkEnum.System);
        m_sysTimer.TimeSinceStart = 0;

        isChangeScene = false;
        _netCntCheck = NetConnectCheck.Init(gameObject);
        // netCntCheck reads the static field set on the line above, so Init must run first.
        netCntCheck.MyReset();
        flagNeedTurnOffHint = false;

        Application.targetFrameRate = 60;
        Screen.sleepTimeout = (int)SleepTimeout.NeverSleep;

        // A black pixel, applied so the GPU copy matches before DrawBlackScreen uses it.
        ChangeSceneDot = new Texture2D(1, 1);
        ChangeSceneDot.SetPixel(0, 0, Color.black);
        ChangeSceneDot.Apply();

        // The listener lives on this persistent object, so sound keeps a listener through scene
        // loads.
        GameEar = gameObject.AddComponent<AudioListener>();

        // Audio config is read before BGMPlayer and the UI sound pool are requested from
        // AudioManager.
        AudioManager.TryInitConfig();
        BGMPlayer = AudioManager.GetBGMPlayer(gameObject);
        InitUISFXPlayer(gameObject);
        // Lua is loaded last; while LuaManager has no state, the GameState setter logs an error
        // instead of updating Lua.
        LuaManager.SharedInstance.LoadLua();
    }
    #endregion

    #region 访问GameManager的属性、实例
    /// <summary>
    /// Looks the network singleton up on every access rather than caching it.
    /// </summary>
    public static NetManager NetMgr { get { return NetManager.getInstance(); } }

    public static UserInfoManager UserInfoMgr { get { return _UserInfoMgr; } }

    public static AdSdkManager AdSdkMgr { get { return _AdSdkMgr; } }

    public static NetConnectCheck netCntCheck { get { return _netCntCheck; } }

    public static TimeManager TimeMgr { get { return _timeMgr; } }

    public Timer SysTimer { get { return m_sysTimer; } }

    public static GameStateEnum GameState 
    { 
        get { return _gameState; }
        // Every assignment, even of the value already held, calls StageChange and pushes the value
        // to Lua.
        set
        {
            _gameState = value;
            GameManager.StageChange(value);
            MyDebug.FmLog("GameState :{0}", _gameState);
            // Fetches the Lua global GameManager; when it is not nil, sets its gameState field to
            // the enum's integer value.
            UniLua.ILuaState l = LuaManager.SharedInstance.LuaState;
            if (l != null)
            {
                l.GetGlobal("GameManager");
                if (l.IsNil(-1))
                {
                    // Pops the nil so the Lua stack is left as it was found.
                    l.Pop(1);
                    return;
                }
                else
                {
                    l.PushString("gameState");
                    l.PushNumber((int)_gameState);
                    // SetTable(-3) stores the value under the key in the table three slots down
                    // and pops both, so a single Pop(1) removes the table and rebalances the
                    // stack.
                    l.SetTable(-3);
                    l.Pop(1);
                }
            }
            else
            {
                Debug.LogError("LuaManager not started");
            }
        }
    }

    public static bool FlagIsFadeIn
    {
        get { return _flagIsFadeIn; }
    }

	public static GameStateEnum loadNextGameState
	{
		get{ return _loadNextGameState; }
	}
	
	public static string loadNextSceneName
	{
		get { return _loadNextSceneName; }
	}

    public static GameStateEnum LastGameState { get { return lastGameState; } }
    #endregion

    #region 公开接口
    public static void OnLoadStart(System.Object o)
    {
        MyDebug.FmLogW("GameLogin:OnLoadStart");
    }

    public static void OnLoadEnd(System.Object o)
    {
        MyDebug.FmLogW("GameLogin:OnLoadEnd");
    }

    /// <summary>
    /// Only arms the flag; the force exit happens if the repeat-login handler later runs.
    /// </summary>
    public void TryForceExitLoading()
    {
        isTryForceExitLoading = true;
    }

    /// <summary>
    /// Clears the ok flag so Update does nothing until other code sets isForceExitLoadingOk.
    /// </summary>
    public void ForceExitLoading()
    {
        isForceExitLoading = true;
        isForceExitLoadingOk = false;
    }

	/// <summary>
	/// Records the target and leaves the loading to OnGUIFunc on the next OnGUI call, which opens
	/// the GameLoading scene, not the target itself; the target is published through
	/// loadNextGameState and loadNextSceneName, and GameState is not changed here.
	/// </summary>
	public static void ChangeScene(GameStateEnum gstate, LoadingUITypeEnum uiType = LoadingUITypeEnum.Normal, bool FadeIn = false)
	{
        // Outside the login and loading states, a set LocalDataChange flag is reset to false.
        if (GameState != GameStateEnum.GameState_GameLogin && GameState != GameStateEnum.GameState_GameLoading)
        {
            if (UserInfoMgr.LocalDataChange == true)
            {
                UserInfoMgr.LocalDataChange = false;
            }
        }

        // Captures the state being left before the new target is stored, for LastGameState.
        lastGameState = _gameState;

        _loadNextGameState = gstate;
        // The integer value of gstate picks the scene name from sceneName.
        _loadNextSceneName = sceneName[(int)gstate];

        isChangeScene = true;
        _flagIsFadeIn = FadeIn;

        _loadingUiType = uiType;

        // Only a playing track is faded, with 0.2 passed to ForceFadeOut.
        if (BGMPlayer.IsPlaying())
        {
            BGMPlayer.ForceFadeOut(0.2f);
        }

        // Stops running perform tasks and empties the effect pool before the scene is left.
        ClearEfxInScene();
	}

    public static LoadingUITypeEnum LoadingUiType { get { return _loadingUiType;} set { _loadingUiType = value; } }

    /// <summary>
    /// Stamps the start with realtimeSinceStartup, which is not affected by Time.timeScale.
    /// </summary>
    public void StartBlackScreenLoading(float offsetTime)
    {
        GameManager.ChangeSceneStartTime = Time.realtimeSinceStartup;
        ChangeSceneBlackScreenOffsetTime = offsetTime;
    }
    #endregion

    #region 公开方法
    /// <summary>
    /// Looks up the state's clip path and only sets it on BGMPlayer as an mp3 resource; an empty
    /// path leaves the current clip.
    /// </summary>
    private static void StageChange(GameStateEnum state){
		string clipName = BGM[(int)state];
        if (!clipName.Equals(string.Empty))
        {
            BGMPlayer.SetAudioClip(clipName, ResourceLoader.ResType.mp3Audio);
        }
	}

    private static void ClearEfxInScene()
    {
        PerformHandler.StopAllTasks();
        EfxResPool.getInstance().Clear();
    }

    //-------------------------
    void Update()
    {
        // The flag is cleared first so the close and scene change run once, not on every frame.
        if (isForceExitLoadingOk)
        {
            isForceExitLoadingOk = false;
            NetMgr.NetForceClose(true);
            ChangeScene(GameStateEnum.GameState_GameLogin);
        }

        // The network is pumped before queued dialogs are considered in the same frame.
        if (NetMgr != null)
        {
            NetMgr.NetUpdate();
        }

        if (Input.touchCount <= 0 && Input.GetMouseButtonUp(0))
        {
            
        }

        // A request tied to a state waits across frames until _gameState equals it; GameState_None
        // shows at once. E.g. TryShowMessageWin(X, GameState_GameHomeland) made during loading
        // stays pending until the homeland state is set.
        if (isTryShowMsgDlg && MsgDlgType != MsgDlgType_Enum.MsgDlgType_None)
        {
            if (MsgDlgShowState == GameStateEnum.GameState_None ||
                (MsgDlgShowState != GameStateEnum.GameState_None && MsgDlgShowState == _gameState))
            {
                MyDebug.FmLogW("_gameState:" + _gameState);
                ShowWarningDlg(MsgDlgType);
                isTryShowMsgDlg = false;
                MsgDlgType = MsgDlgType_Enum.MsgDlgType_None;
                MsgDlgShowState = GameStateEnum.GameState_None;
            }
        }

        // A request whose type is None still reaches ShowWarningDlg, which overwrites the screen
        // message with a single space.
        if (isTryShowMsgDlg && MsgDlgType == MsgDlgType_Enum.MsgDlgType_None)
        {
            ShowWarningDlg(MsgDlgType);
            isTryShowMsgDlg = false;
            MsgDlgType = MsgDlgType_Enum.MsgDlgType_None;
            MsgDlgShowState = GameStateEnum.GameState_None;
        }

        // Delayed tasks are frozen while in GameState_GameAttack; scripts, timers and audio keep
        // ticking.
        if (GameState != GameStateEnum.GameState_GameAttack)
        {
            DelayTaskMgr.getInstance().Tick(Time.deltaTime);
        }
        QScriptExecuter.Instance.Execute(Time.deltaTime);
        TimeMgr.TickTime(Time.deltaTime);
        m_sysTimer.TimeSinceStart += Time.deltaTime;
        AudioManager.Tick(Time.deltaTime);

        // The connect regulator is not cleared here, so ShowMsgConnectDlg may run on every ready
        // frame; it only displays the spinner when it is inactive, so repeats do not stack.
        if (m_regulatorConnectDlg != null && m_regulatorConnectDlg.isReady())
        {
            ShowMsgConnectDlg();
            MyDebug.FmLogW("m_regulatorConnectDlg is ready");
        }

        // ClsMsgConnectDlg nulls both regulators, so this branch runs once per arming. The dialog
        // is queued with GameState_None and shows on the next Update, because the queue was
        // already checked this frame; auto reconnect is switched off, login gets NetUnusual and
        // every other state NetIsBreak.
        if (m_regulatorNetBreakDlg != null && m_regulatorNetBreakDlg.isReady())
        {
            _GMgr.ClsMsgConnectDlg();
            NetMgr.SetIsAutoReconnectSrv(false);
			if (GameState == GameStateEnum.GameState_GameLogin) {
				_GMgr.TryShowSkillMessage(MsgDlgType_Enum.MsgDlgType_NetUnusual, GameStateEnum.GameState_None);
            }
            else
            {
                _GMgr.TryShowSkillMessage(MsgDlgType_Enum.MsgDlgType_NetIsBreak, GameStateEnum.GameState_None);
            }
            MyDebug.FmLogW("m_regulatorNetBreakDlg is ready");
        }
    }
	#endregion

	#region Draw Function

    /// <summary>
    /// Draws only when the pending change asked for a fade; the tint c is applied and GUI.color
    /// reset to white so later GUI draws are not tinted. The rect starts 10 pixels above and left
    /// of the screen.
    /// </summary>
    public static void DrawBlackScreen(Color c)
    {
        if (_flagIsFadeIn)
        {
            GUI.color = c;
            GUI.DrawTexture(new Rect(-10, -10, Screen.width + 10, Screen.height + 10), ChangeSceneDot);
            GUI.color = Color.white;
        }
    }

    /// <summary>
    /// Handles a pending ChangeScene once: the flag is cleared before the load is requested.
    /// </summary>
    void OnGUIFunc()
    {
        float diff = Time.realtimeSinceStartup;

        if (isChangeScene)
        {
            if (_flagIsFadeIn)
            {
                isChangeScene = false;

                MyDebug.FmLogW("CameraFade.StartAlphaFade");

                // Fades to black over 2.0 and loads GameLoading from the completion callback.
                CameraFade.StartAlphaFade(Color.black, false, 2.0f, 0.0f, delegate()
                {
                    Application.LoadLevel("GameLoading");
                }, true);
                return;
            }
            else
            {
                isChangeScene = false;
                Application.LoadLevel("GameLoading");
            }
        }
    }
    #endregion

    /// <summary>
    /// Logs the version string, the loaded level name and the caller's text together.
    /// </summary>
    public void PrintGameVer(string s)
    {
        MyDebug.FmLog("m_gameVer:" + m_gameVer + "\nLevel:" + Application.loadedLevelName + "\n" + s);
    }

    //OnDestroy was called when you switch scene,
    //  while OnDisable not.
    void OnDisable()
    {
        //清除计时器资源
        MyDebug.FmLog("GameManager OnDisable...");
        // Stops the system timers, then logs out and closes the network, then closes the log
        // files.
        m_sysTimer.StopAllTimers();

        NetMgr.LogoutAndNetClose();
        //关闭日志文件
        FileLogDebug.CloseLogFiles();
    }

    //common message dialog
    public GameObject UI_ScreenMessage
    {
        // Created and activated on first access, then reused from the cache.
        get
        {
            if (mScreenMessageUI == null)
            {
                mScreenMessageUI = UI_Manager.getInstance().Create_ScreenMessage();
                mScreenMessageUI.SetActive(true);
            }
            return mScreenMessageUI;
        }
    }

	/// <summary>
	/// The enum value is used directly as the text ID, shown with error styling for 2 by default.
	/// </summary>
	public void ShowBuildingWarningInfo(HomelandMsgEnum typeEnum, float sec = 2f)
	{
        ScreenMessage_Error(UI_ScreenMessage, string.Empty, (int)typeEnum, sec);
    }

    /// <summary>
    /// Resolves the login text by the enum value from the Login_Text table, then shows it as an
    /// error.
    /// </summary>
    public void ShowLoginWarningInfo(LoginMsgEnum typeEnum, float sec)
    {
        string msg = String_Info_Manager.getInstance().getContent(StringReader_Type_Enum.Login_Text, (int)typeEnum);
        UI_ScreenMessage_Manager.getInstance().Set_Error_Text(UI_ScreenMessage, msg, sec);
    }

	public void ShowBuildingHint(HomelandMsgEnum typeEnum, float sec)
	{
        ScreenMessage_Info(UI_ScreenMessage, string.Empty, (int)typeEnum, sec);
	}

    /// <summary>
    /// Returns without showing anything when TextID has no entry in the hint table.
    /// </summary>
    public void Show_ScreenMessage_Hint(int TextID, float Duration)
    {
        inch.dramevo.TextInfo mHintInfo = DataReaderClassEx<inch.dramevo.TextInfo, String_Hits_Reader>.getInstance().getInfo(TextID);
        if (mHintInfo == null)
        {
            return;
        }
        UI_ScreenMessage_Manager.getInstance().Set_Hint_Text(UI_ScreenMessage, mHintInfo.content.GetValue(), Duration);
    }

    public void ShowScreenErrorMessage(string text, float duration)
    {
        UI_ScreenMessage_Manager.getInstance().Set_Error_Text(UI_ScreenMessage, text, duration);
    }

    public void ShowScreenHintMessage(string text, float duration)
    {
        UI_ScreenMessage_Manager.getInstance().Set_Hint_Text(UI_ScreenMessage, text, duration);
    }

    /// <summary>
    /// Dismisses any open information box first, then maps the type to a text ID with error, hint
    /// or info styling and a duration; some types show nothing, and the network types open confirm
    /// windows or the connect and relogin dialogs.
    /// </summary>
    private void ShowWarningDlg(MsgDlgType_Enum type)
    {
        if (UI_InformationBox != null)
        {
            ClsWarningDlg();
        }

        switch (type)
        {
            case MsgDlgType_Enum.MsgDlgType_ScreenMessage_1:
                {
                    break;
                }
            case MsgDlgType_Enum.MsgDlgType_ScreenMessage_2:
                {
                    ScreenMessage_Error(UI_ScreenMessage, string.Empty, 516, 2f);
                    break;
                }
            case MsgDlgType_Enum.MsgDlgType_ScreenMessage_3:
                {
                    ScreenMessage_Error(UI_ScreenMessage, string.Empty, 514, 1f);
                    break;
                }
            case MsgDlgType_Enum.MsgDlgType_ScreenMessage_4:
                {
                    ScreenMessage_Error(UI_ScreenMessage, string.Empty, 515, 1f);
                    break;
                }
            case MsgDlgType_Enum.MsgDlgType_ScreenMessage_5:
                {
                    ScreenMessage_Error(UI_ScreenMessage, string.Empty, 521, 1f);
                    break;
                }
            case MsgDlgType_Enum.MsgDlgType_ScreenMessage_6:
                {
                    ScreenMessage_Hint(UI_ScreenMessage, string.Empty, 519, 2f);
                    break;
                }
            case MsgDlgType_Enum.MsgDlgType_ScreenMessage_7:
                {
                    ScreenMessage_Error(UI_ScreenMessage, string.Empty, 505, 1f);
                    break;
                }
            case MsgDlgType_Enum.MsgDlgType_ScreenMessage_8:
                {
                    ScreenMessage_Hint(UI_ScreenMessage, string.Empty, 506, 2f);
                    break;
                }
            case MsgDlgType_Enum.MsgDlgType_ScreenMessage_9:
                {
                    ScreenMessage_Error(UI_ScreenMessage, string.Empty, 523, 1f);
                    break;
                }
            case MsgDlgType_Enum.MsgDlgType_ScreenMessage_10:
                {
                    ScreenMessage_Error(UI_ScreenMessage, string.Empty, 518, 1f);
                    break;
                }
            case MsgDlgType_Enum.MsgDlgType_ScreenMessage_11:
                {
                    ScreenMessage_Error(UI_ScreenMessage, string.Empty, 522, 1f);
                    break;
                }
            case MsgDlgType_Enum.MsgDlgType_ScreenMessage_12:
                {
                    ScreenMessage_Error(UI_ScreenMessage, string.Empty, 552, 1f);
                    break;
                }
            case MsgDlgType_Enum.MsgDlgType_BarrackIsUpgrading:
                {
                    ScreenMessage_Error(UI_ScreenMessage, string.Empty, 2027, 1f);
                    break;
                }
            case MsgDlgType_Enum.MsgDlgType_HeroIsRest:
                {
                    ScreenMessage_Error(UI_ScreenMessage, string.Empty, 539, 1f);
                    break;
                }
            case MsgDlgType_Enum.MsgDlgType_NoneUnitCanFight:
                {
                    ScreenMessage_Error(UI_ScreenMessage, string.Empty, 505, 1f);
                    break;
                }
            case MsgDlgType_Enum.MsgTrainingComplete:
                {
                    ScreenMessage_Hint(UI_ScreenMessage, string.Empty, 2018, 2f);
                    break;
                }
            case MsgDlgType_Enum.MsgDlgType_DefenceSaved:
                {
                    ScreenMessage_Hint(UI_ScreenMessage, string.Empty, 524, 2f);
                    break;
                }
            case MsgDlgType_Enum.MsgDlgType_SelectNoArmy:
                {
                    ScreenMessage_Error(UI_ScreenMessage, string.Empty, 505, 1f);
                    break;
                }
            // A literal text with ID 0, so only the text branch of ScreenMessage_Error runs.
            case MsgDlgType_Enum.MsgDlgType_BuildingError1:
                {
                    ScreenMessage_Error(UI_ScreenMessage, "Building error1", 0, 1f);
                    break;
                }
            case MsgDlgType_Enum.MsgDlgType_BuildingError2:
                {
                    ScreenMessage_Error(UI_ScreenMessage, "Building error2", 0, 1f);
                    break;
                }
            case MsgDlgType_Enum.MsgDlgType_BeingAtkMsg:
                {
                    break;
                }
            case MsgDlgType_Enum.MsgDlgType_AttackTemplateSaved:
                {
                    ScreenMessage_Info(UI_ScreenMessage, string.Empty, 506, 2f);
                    break;
                }
            case MsgDlgType_Enum.MsgDlgType_AttackTemplatePopFull:
                {
                    ScreenMessage_Error(UI_ScreenMessage, string.Empty, 535, 2f);
                    break;
                }
            case MsgDlgType_Enum.MsgDlgType_EnterAttackRobUI:
                {
                    ScreenMessage_Info(UI_ScreenMessage, string.Empty, 508, 0f);
                    break;
                }
            case MsgDlgType_Enum.MsgDlgType_AttackHeroNumFull:
                {
                    ScreenMessage_Error(UI_ScreenMessage, string.Empty, 529, 1f);
                    break;
                }
            case MsgDlgType_Enum.MsgDlgType_AttackHeroIsDead:
                {
                    ScreenMessage_Error(UI_ScreenMessage, string.Empty, 517, 1f);
                    break;
                }
            case MsgDlgType_Enum.MsgDlgType_NoRobRes:
                {
                    ScreenMessage_Error(UI_ScreenMessage, string.Empty, 507, 1f);
                    break;
                }
            case MsgDlgType_Enum.MsgDlgType_HeroIsInEvolution:
                {
                    ScreenMessage_Error(UI_ScreenMessage, string.Empty, 536, 1f);
                    break;
                }
            case MsgDlgType_Enum.MsgDlgType_HeroIsInSummon:
                {
                    ScreenMessage_Error(UI_ScreenMessage, string.Empty, 543, 1f);
                    break;
                }
            case MsgDlgType_Enum.MsgDlgType_HeroIsInRestore:
                {
                    ScreenMessage_Error(UI_ScreenMessage, string.Empty, 537, 1f);
                    break;
                }
            case MsgDlgType_Enum.MsgDlgType_HeroIsInDefence:
                {
                    ScreenMessage_Error(UI_ScreenMessage, string.Empty, 538, 1f);
                    break;
                }
            case MsgDlgType_Enum.MsgDlgType_ComingSoon:
                {
                    ScreenMessage_Info(UI_ScreenMessage, string.Empty, 3029, 1f);
                    break;
                }
            case MsgDlgType_Enum.MsgDlgType_NeedCastleLevelToUnlock:
                {
                    ScreenMessage_Error(UI_ScreenMessage, string.Empty, 2026, 1f);
                    break;
                }
            case MsgDlgType_Enum.MsgDlgType_BattleTemplateError:
                {
                    Debug.LogError("Battle Template Error");
                    break;
                }
            case MsgDlgType_Enum.MsgDlgType_UserNotExist:
                {
                    ScreenMessage_Error(UI_ScreenMessage, string.Empty, 219, 1f);
                    break;
                }
            case MsgDlgType_Enum.MsgDlgType_ErrorUserOrPass:
                {
                    ScreenMessage_Error(UI_ScreenMessage, string.Empty, 220, 1f);
                    break;
                }
            case MsgDlgType_Enum.MsgDlgType_ErrorVersion:
                {
                    ScreenMessage_Error(UI_ScreenMessage, string.Empty, 221, 3f);
                    break;
                }
            case MsgDlgType_Enum.MsgDlgType_UserHasExist:
                {
                    ScreenMessage_Error(UI_ScreenMessage, string.Empty, 222, 1f);
                    break;
                }
            case MsgDlgType_Enum.MsgDlgType_NotEnoughRes:
                {
                    ScreenMessage_Error(UI_ScreenMessage, string.Empty, 2001, 1f);
                    break;
                }
            case MsgDlgType_Enum.MsgDlgType_UserAlreadyVendetta:
                {
                    ScreenMessage_Error(UI_ScreenMessage, string.Empty, 239, 1f);
                    break;
                }
            case MsgDlgType_Enum.MsgDlgType_UserIsOnline:
                {
                    ScreenMessage_Error(UI_ScreenMessage, string.Empty, 237, 1f);
                    break;
                }
            case MsgDlgType_Enum.MsgDlgType_MailNotExist:
                {
                    ScreenMessage_Error(UI_ScreenMessage, string.Empty, 240, 1f);
                    break;
                }
            case MsgDlgType_Enum.MsgDlgType_UserNameInVaild:
                {
                    ScreenMessage_Error(UI_ScreenMessage, string.Empty, 223, 1f);
                    break;
                }
            case MsgDlgType_Enum.MsgDlgType_PasswordInVaild:
                {
                    ScreenMessage_Error(UI_ScreenMessage, string.Empty, 224, 1f);
                    break;
                }
            case MsgDlgType_Enum.MsgDlgType_2PassswordNotMatch:
                {
                    ScreenMessage_Error(UI_ScreenMessage, string.Empty, 225, 1f);
                    break;
                }
            case MsgDlgType_Enum.MsgDlgType_Digit_FirstLetter:
                {
                    ScreenMessage_Error(UI_ScreenMessage, string.Empty, 227, 1f);
                    break;
                }
            case MsgDlgType_Enum.MsgDlgType_CommonErrorDlg:
                {
                    break;
                }
            case MsgDlgType_Enum.MsgDlgType_CommonErrorMsg:
            {
                break;
            }
            // Clears the spinner and regulators first; the OK button calls ClsNetUnusualDlg by
            // method name on this object, so renaming that method unhooks the button.
            case MsgDlgType_Enum.MsgDlgType_NetUnusual:
                {
                    // 异常
                    ClsMsgConnectDlg();
                    UI_ConfirmWnd_Data uIData = HomelandUIMnger.ShowConfirmWnd(EConfirmWndType.OkWnd, UIOpenOption.None, 204, 205, StringReader_Type_Enum.Hints);
                    uIData.SetOKWndOkBtn(gameObject, "ClsNetUnusualDlg", 0);
                    break;
                }
            case MsgDlgType_Enum.MsgDlgType_NetUnusualInBattle:
                {
                    // 异常
                    ClsMsgConnectDlg();
                    UI_ConfirmWnd_Data uIData2 = HomelandUIMnger.ShowConfirmWnd(EConfirmWndType.OkWnd, UIOpenOption.None, 204, 205, StringReader_Type_Enum.Hints);
                    uIData2.SetOKWndOkBtn(gameObject, "ClsNetUnusualDlg", 0);
                    break;
                }
            case MsgDlgType_Enum.MsgDlgType_RepeatLogin:
                {
                    // The OK button routes to ClsWarningDlg_MsgDlgType_RepeatLogin, which
                    // force-closes the network and returns to login.
                    UI_ConfirmWnd_Data uIData3 = HomelandUIMnger.ShowConfirmWnd(EConfirmWndType.OkWnd, UIOpenOption.None, 200, 201, StringReader_Type_Enum.Hints);
                    uIData3.SetOKWndOkBtn(gameObject, "ClsWarningDlg_MsgDlgType_RepeatLogin", 0);
                    break;
                }
            case MsgDlgType_Enum.MsgDlgType_TryReConnect:
                {
                    // This window and the next get no OK handler from this code.
                    UI_ConfirmWnd_Data uIData4 = HomelandUIMnger.ShowConfirmWnd(EConfirmWndType.OkWnd, UIOpenOption.None, 204, 205, StringReader_Type_Enum.Hints);
                    break;
                }
            case MsgDlgType_Enum.MsgDlgType_CanntConnectSrv:
                {
                    UI_ConfirmWnd_Data uIData5 = HomelandUIMnger.ShowConfirmWnd(EConfirmWndType.OkWnd, UIOpenOption.None, 243, 244, StringReader_Type_Enum.Hints);
                    break;
                }
            case MsgDlgType_Enum.MsgDlgType_NetIsBreak:
                {
                    ShowNetIsBreakDlg();
                    break;
                }
            case MsgDlgType_Enum.MsgDlgType_NetConnecting:
                {
                    ShowMsgConnectDlg();
                    break;
                }
            case MsgDlgType_Enum.MsgDlgType_ReAutoLogin:
                {
                    ShowMsgAutoReLoginDlg();
                    break;
                }
            case MsgDlgType_Enum.MsgDlgType_None:
                {
                    // Text of one space with ID -1: the text branch runs and the ID branch is
                    // skipped, replacing the current message.
                    ScreenMessage_Info(UI_ScreenMessage, " ", -1, 0f);
                    break;
                }

            default:
                break;
        }
    }

    //-----------------------
    void ScreenMessage_Hint(GameObject TargetObject, string Text, int TextID, float Duration)
    {
        if (Text.Length > 0)
        {
            UI_ScreenMessage_Manager.getInstance().Set_Hint_Text(TargetObject, Text, Duration);
        }
        if (TextID > 0)
        {
            UI_ScreenMessage_Manager.getInstance().Set_Hint_Text(TargetObject, TextID, Duration);
        }
    }
    /// <summary>
    /// Same text and ID rule as ScreenMessage_Hint, using the hint-tip style.
    /// </summary>
    void ScreenMessage_Hint_Tip(GameObject TargetObject, string Text, int TextID, float Duration)
    {
        if (Text.Length > 0)
            UI_ScreenMessage_Manager.getInstance().Set_Hint_Tip_Text(TargetObject, Text, Duration);

        if (TextID > 0)
            UI_ScreenMessage_Manager.getInstance().Set_Hint_Tip_Text(TargetObject, TextID, Duration);
    }
    /// <summary>
    /// Same text and ID rule as ScreenMessage_Hint, using error styling.
    /// </summary>
    void ScreenMessage_Error(GameObject TargetObject, string Text, int TextID, float Duration)
    {
        if (Text.Length > 0)
            UI_ScreenMessage_Manager.getInstance().Set_Error_Text(TargetObject, Text, Duration);

        if (TextID > 0)
            UI_ScreenMessage_Manager.getInstance().Set_Error_Text(TargetObject, TextID, Duration);
    }
    /// <summary>
    /// Same text and ID rule as ScreenMessage_Hint, using info styling.
    /// </summary>
    void ScreenMessage_Info(GameObject TargetObject, string Text, int TextID, float Duration)
    {
        if (Text.Length > 0)
            UI_ScreenMessage_Manager.getInstance().Set_Info_Text(TargetObject, Text, Duration);

        if (TextID > 0)
            UI_ScreenMessage_Manager.getInstance().Set_Info_Text(TargetObject, TextID, Duration);
    }

    /// <summary>
    /// Only queues the request for Update; a second call before that frame replaces the first.
    /// </summary>
    public void TryShowMessageWin(MsgDlgType_Enum type, GameStateEnum state)
    {
        isTryShowMsgDlg = true;
        MsgDlgType = type;
        MsgDlgShowState = state;
    }

    /// <summary>
    /// Queues the dialog and also stores showStr in MessageShow_Str.
    /// </summary>
    public void TryShowMessageWin(MsgDlgType_Enum type, GameStateEnum state, string showStr)
    {
        TryShowMessageWin(type, state);
        TryShowMessageWin_Str(showStr);
    }

    public void TryShowMessageWin_Str(string s)
    {
        MessageShow_Str = s;
    }

    /// <summary>
    /// Writes the same queue fields as TryShowMessageWin.
    /// </summary>
    public void TryShowSkillMessage(MsgDlgType_Enum type, GameStateEnum state)
    {
        isTryShowMsgDlg = true;
        MsgDlgType = type;
        MsgDlgShowState = state;
    }

    public void ClsHintMsgImmediate(float delay = 0f)
    {
        UI_ScreenMessage_Manager.getInstance().Set_Hint_DisappearImmediate(UI_ScreenMessage);
    }

    /// <summary>
    /// Dismisses the hint after delay only while the flag is set, then clears it so each setting
    /// leads to one dismissal.
    /// </summary>
    public void ClsHintMsg(float delay = 0f)
    {
        if (flagNeedTurnOffHint)
        {
            UI_ScreenMessage_Manager.getInstance().Set_Hint_Disappear(UI_ScreenMessage, delay);
            flagNeedTurnOffHint = false;
        }
    }

    /// <summary>
    /// Closes the box and force-closes the network; if a force exit was armed it becomes
    /// ForceExitLoading and Update finishes the job, otherwise the game changes to the login scene.
    /// </summary>
    void ClsWarningDlg_MsgDlgType_RepeatLogin()
    {
        if (UI_InformationBox != null)
        {
            UI_InformationBox_Manager.Disappear(UI_InformationBox, true);
        }

        NetMgr.NetForceClose(true);

		if(isTryForceExitLoading)
		{
			isTryForceExitLoading = false;
			ForceExitLoading();
		}
		else
		{
        	ChangeScene(GameStateEnum.GameState_GameLogin);
		}
    }

    /// <summary>
    /// Continue choice: hides the UI_NetCnt box, closes the network and tells netCntCheck the
    /// dialog was closed.
    /// </summary>
    void ClsWarningDlg_MsgDlgType_NetIsBreak_Continue()
    {
        if (UI_NetCnt != null)
        {
            UI_InformationBox_Manager.Disappear(UI_NetCnt, true);
        }
        NetMgr.NetClose();
        netCntCheck.OnCloseNetBreakDlg();
    }

    /// <summary>
    /// Logs out and closes the network before quitting the application.
    /// </summary>
    void ExitGameAndRepeatLogin()
    {
        if (UI_InformationBox != null)
        {
            UI_InformationBox_Manager.Disappear(UI_InformationBox, true);
        }

        NetMgr.LogoutAndNetClose();

        Application.Quit();
    }

    void ClsWarningDlg()
    {
        if (UI_InformationBox != null)
        {
            UI_InformationBox_Manager.Disappear(UI_InformationBox, true);
        }
    }

    void ClsScreenMessage()
    {
        if (UI_ScreenMessage != null)
        {
            UI_ScreenMessage_Manager.getInstance().Disappear(UI_ScreenMessage, true);
        }
    }

    public void ClsInfomationDlg()
    {
        if (UI_InformationBox != null)
        {
            UI_InformationBox_Manager.Disappear(UI_InformationBox, true);
        }
    }

    /// <summary>
    /// OK handler for the unusual-network window: hides UI_NetCnt, pops the confirm window and
    /// tells netCntCheck.
    /// </summary>
    public void ClsNetUnusualDlg()
    {
        if (UI_NetCnt != null)
        {
            UI_InformationBox_Manager.Disappear(UI_NetCnt, true);
        }
        HomelandUIMnger.Pop(UI_Manager.UI_ObjectType.ResObject_Confirm_Wnd);
        netCntCheck.OnCloseUnusualDlg();
    }

    /// <summary>
    /// Resolves the body from the hint table; an ID of -1 or a missing entry gives an empty string,
    /// which the string overload treats as leave unset.
    /// </summary>
    void ShowInfomationBox(ref GameObject UI_Obj, string TitleStr, int BodyID, UI_Type_Message type, string funcName)
    {
        string bodyStr = string.Empty;
        String_Hits_Reader sHitReader = DataReaderClassEx<inch.dramevo.TextInfo, String_Hits_Reader>.getInstance();
        if (sHitReader != null && BodyID != -1)
        {
            inch.dramevo.TextInfo textInfo = sHitReader.getInfo((int)BodyID);
            if (textInfo != null)
            {
                bodyStr = textInfo.content.GetValue();
            }
        }

        ShowInfomationBox(ref UI_Obj, TitleStr, bodyStr, type, funcName);
    }

    /// <summary>
    /// Same lookup as above, applied to the title instead of the body.
    /// </summary>
    void ShowInfomationBox(ref GameObject UI_Obj, int TitleID, string BodyStr, UI_Type_Message type, string funcName)
    {
        string titleStr = string.Empty;
        String_Hits_Reader sHitReader = DataReaderClassEx<inch.dramevo.TextInfo, String_Hits_Reader>.getInstance();
        if (sHitReader != null && TitleID != -1)
        {
            inch.dramevo.TextInfo textInfo = sHitReader.getInfo((int)TitleID);
            if (textInfo != null)
            {
                titleStr = textInfo.content.GetValue();
            }
        }

        ShowInfomationBox(ref UI_Obj, titleStr, BodyStr, type, funcName);
    }

    /// <summary>
    /// Resolves title and body separately, each falling back to an empty string.
    /// </summary>
    void ShowInfomationBox(ref GameObject UI_Obj, int TitleID, int BodyID, UI_Type_Message type, string funcName)
    {
        string titleStr = string.Empty;
        string bodyStr = string.Empty;
        String_Hits_Reader sHitReader = DataReaderClassEx<inch.dramevo.TextInfo, String_Hits_Reader>.getInstance();
        if (sHitReader != null)
        {
            inch.dramevo.TextInfo textInfo;
            if (TitleID != -1)
            {
                textInfo = sHitReader.getInfo((int)TitleID);
                if (textInfo != null)
                {
                    titleStr = textInfo.content.GetValue();
                }
            }

            if (BodyID != -1)
            {
                textInfo = sHitReader.getInfo((int)BodyID);
                if (textInfo != null)
                {
                    bodyStr = textInfo.content.GetValue();
                }
            }
        }

        ShowInfomationBox(ref UI_Obj, titleStr, bodyStr, type, funcName);
    }

    /// <summary>
    /// Creates a fresh box into UI_Obj for BM, YN or Msg without dismissing the previous one;
    /// buttons call methods on this object by name, and the YN second button always calls
    /// ClsWarningDlg_MsgDlgType_RepeatLogin. Any other type leaves UI_Obj unchanged, and empty
    /// title or body leaves the box's own text.
    /// </summary>
    void ShowInfomationBox(ref GameObject UI_Obj, string TitleStr, string BodyStr, UI_Type_Message type, string funcName)
    {
        if (type == UI_Type_Message.BM)
        {
            UI_Obj = UI_Manager.getInstance().CreateUI(UI_Manager.UI_ObjectType.ResObject_InformationBox);
            UI_InformationBox_Manager.SetType(UI_Obj, type);
            if (funcName.Length > 0)
            {
                UI_InformationBox_Manager.Set_BM_ButtonFunction(UI_Obj, gameObject, funcName);
            }

            if (TitleStr.Length > 0)
            {
                UI_InformationBox_Manager.Set_BM_TitleText(UI_Obj, TitleStr);
            }
            if (BodyStr.Length > 0)
            {
                UI_InformationBox_Manager.Set_BM_Text(UI_Obj, BodyStr);
            }
            UI_InformationBox_Manager.Display(UI_Obj);
        }
        else if (type == UI_Type_Message.YN)
        {
            UI_Obj = UI_Manager.getInstance().CreateUI(UI_Manager.UI_ObjectType.ResObject_InformationBox);
            UI_InformationBox_Manager.SetType(UI_Obj, type);
            if (funcName.Length > 0)
            {
                UI_InformationBox_Manager.Set_YN_ButtonFunction(UI_Obj, gameObject, funcName, "ClsWarningDlg_MsgDlgType_RepeatLogin");
            }

            if (TitleStr.Length > 0)
            {
                UI_InformationBox_Manager.Set_YN_TitleText(UI_Obj, TitleStr);
            }
            if (BodyStr.Length > 0)
            {
                UI_InformationBox_Manager.Set_YN_Text(UI_Obj, BodyStr);
            }
            UI_InformationBox_Manager.Display(UI_Obj);
        }
        else if (type == UI_Type_Message.Msg)
        {
            UI_Obj = UI_Manager.getInstance().CreateUI(UI_Manager.UI_ObjectType.ResObject_InformationBox);
            UI_InformationBox_Manager.SetType(UI_Obj, type);
            if (BodyStr.Length > 0)
            {
                UI_InformationBox_Manager.Set_Msg_Text(UI_Obj, BodyStr);
            }
            UI_InformationBox_Manager.Display(UI_Obj);
        }
    }

    /// <summary>
    /// Dismisses the box already in UI_Obj, creates the new one, writes it back through ref and
    /// also returns it; YN wires buttons only when both actions are given, and Msg ignores the
    /// title and actions.
    /// </summary>
    public GameObject ShowInfomationBox(ref GameObject UI_Obj, string TitleStr, string BodyStr, UI_Type_Message type, System.Action<object> ActYes, System.Object yesParam, System.Action<object> ActNo = null, System.Object noParam = null)
    {
        if (UI_Obj != null)
        {
            UI_InformationBox_Manager.Disappear(UI_Obj, true);
        }

        if (type == UI_Type_Message.BM)
        {
            UI_Obj = UI_Manager.getInstance().CreateUI(UI_Manager.UI_ObjectType.ResObject_InformationBox);
            UI_InformationBox_Manager.SetType(UI_Obj, type);
            if (ActYes != null)
            {
                UI_InformationBox_Manager.Set_BM_ButtonFunction(UI_Obj, ActYes, yesParam);
            }
            if (TitleStr.Length > 0)
            {
                UI_InformationBox_Manager.Set_BM_TitleText(UI_Obj, TitleStr);
            }
            if (BodyStr.Length > 0)
            {
                UI_InformationBox_Manager.Set_BM_Text(UI_Obj, BodyStr);
            }
            UI_InformationBox_Manager.Display(UI_Obj);
        }
        else if (type == UI_Type_Message.YN)
        {
            UI_Obj = UI_Manager.getInstance().CreateUI(UI_Manager.UI_ObjectType.ResObject_InformationBox);
            UI_InformationBox_Manager.SetType(UI_Obj, type);
            if (ActYes != null && ActNo != null)
            {
                UI_InformationBox_Manager.Set_YN_ButtonFunction(UI_Obj, ActYes, yesParam, ActNo, noParam);
            }
            if (TitleStr.Length > 0)
            {
                UI_InformationBox_Manager.Set_YN_TitleText(UI_Obj, TitleStr);
            }
            if (BodyStr.Length > 0)
            {
                UI_InformationBox_Manager.Set_YN_Text(UI_Obj, BodyStr);
            }
            UI_InformationBox_Manager.Display(UI_Obj);
        }
        else if (type == UI_Type_Message.Msg)
        {
            UI_Obj = UI_Manager.getInstance().CreateUI(UI_Manager.UI_ObjectType.ResObject_InformationBox);
            UI_InformationBox_Manager.SetType(UI_Obj, type);
            if (BodyStr.Length > 0)
            {
                UI_InformationBox_Manager.Set_Msg_Text(UI_Obj, BodyStr);
            }
            UI_InformationBox_Manager.Display(UI_Obj);
        }
        return UI_Obj;
    }

    /// <summary>
    /// Optionally arms the net-break timer with TimeToShowNetBreakDlg (default 15*1000 = 15000),
    /// then shows the spinner now or arms a regulator of 500 that Update polls.
    /// </summary>
    public void TryShowConnectDlg(bool isImmediately = false, bool isNeedNetBreakDlg = false, int TimeToShowNetBreakDlg = 15*1000)
    {
        if (isNeedNetBreakDlg == true)
        {
            m_regulatorNetBreakDlg = new Regulator((long)TimeToShowNetBreakDlg, true);
            m_regulatorNetBreakDlg.StartRegulator();
        }

        if(isImmediately == true)
        {
            ShowMsgConnectDlg();
        }
        else
        {
            m_regulatorConnectDlg = new Regulator(500, true);
            m_regulatorConnectDlg.StartRegulator();
        }
    }

    /// <summary>
    /// Creates the spinner once and reuses it; it is displayed only when inactive, so repeated
    /// calls leave one spinner.
    /// </summary>
    private void ShowMsgConnectDlg()
    {
        if (mConnectDlg == null)
        {
            mConnectDlg = UI_Manager.getInstance().Create_Connecting();
        }
        if (mConnectDlg.activeSelf == false)
        {
            UI_Connecting_Manager.getInstance().Display(mConnectDlg);
        }
    }

    /// <summary>
    /// Cancels and drops both regulators so Update stops polling them, then hides the spinner if it
    /// is showing.
    /// </summary>
    public void ClsMsgConnectDlg()
    {
        if(m_regulatorNetBreakDlg != null)
        {
            m_regulatorNetBreakDlg.CancelRegulator();
            m_regulatorNetBreakDlg = null;
        }

        if(m_regulatorConnectDlg != null)
        {
            m_regulatorConnectDlg.CancelRegulator();
            m_regulatorConnectDlg = null;
        }

        if (mConnectDlg != null)
        {
            if (mConnectDlg.activeSelf == true)
            {
                UI_Connecting_Manager.getInstance().Disappear(mConnectDlg);
            }
        }
    }

    /// <summary>
    /// False when the spinner has never been created.
    /// </summary>
    public bool IsMsgConnectDlgActive()
    {
        if (mConnectDlg != null)
        {
            return mConnectDlg.activeSelf;
        }
        return false;
    }

    /// <summary>
    /// Falls back to fixed text when the ID has no entry, so dialogs always receive a string.
    /// </summary>
    private string GetStringByID(int id)
    {
        TextInfo ti = DataReaderClassEx<inch.dramevo.TextInfo, String_Hits_Reader>.getInstance().getInfo(id);
        if (ti != null)
        {
            return ti.content.GetValue();
        }

        return "~_~ Error";
    }

    public void TaskErrorReLogin(uint taskID, ushort errCode)
    {
    }

    /// <summary>
    /// Clears the open box and the spinner first; the button calls ClsMsgAutoReLoginDlg by method
    /// name.
    /// </summary>
    public void ShowMsgAutoReLoginDlg()
    {
        ClsInfomationDlg();
        ClsMsgConnectDlg();

        UI_NetCnt = UI_Manager.getInstance().CreateUI(UI_Manager.UI_ObjectType.ResObject_InformationBox);
        UI_InformationBox_Manager.SetType(UI_NetCnt, UI_Type_Message.BM);
        UI_InformationBox_Manager.Set_BM_ButtonFunction(UI_NetCnt, gameObject, "ClsMsgAutoReLoginDlg");
        UI_InformationBox_Manager.Set_BM_TitleText(UI_NetCnt, GetStringByID(213));
        UI_InformationBox_Manager.Set_BM_Text(UI_NetCnt, GetStringByID(214));
        UI_InformationBox_Manager.Display(UI_NetCnt);
    }

    /// <summary>
    /// Logs out and returns to login through ChangeScene, so the loading scene, BGM fade and effect
    /// cleanup all run.
    /// </summary>
    public void ClsMsgAutoReLoginDlg()
    {
        if (UI_NetCnt != null)
        {
            UI_InformationBox_Manager.Disappear(UI_NetCnt, true);
        }
        NetMgr.LogoutAndNetClose();
        ChangeScene(GameStateEnum.GameState_GameLogin);
    }

    /// <summary>
    /// Yes dismisses the box and continues through ClsWarningDlg_MsgDlgType_NetIsBreak_Continue; No
    /// dismisses it and takes the repeat-login path back to login. Neither lambda reads its
    /// parameter.
    /// </summary>
    public void ShowNetIsBreakDlg()
    {
        UI_InformationBox = ShowInfomationBox(ref UI_InformationBox, GetStringByID(207), GetStringByID(208), UI_Type_Message.YN,
           new System.Action<object>(x =>
           {
               if (UI_InformationBox != null)
               {
                   UI_InformationBox_Manager.Disappear(UI_InformationBox, true);
               }
               ClsWarningDlg_MsgDlgType_NetIsBreak_Continue();
           }), string.Empty,
           new System.Action<object>(x =>
           {
               if (UI_InformationBox != null)
               { UI_InformationBox_Manager.Disappear(UI_InformationBox, true); }
               ClsWarningDlg_MsgDlgType_RepeatLogin();
           }), null);
    }

    /// <summary>
    /// Yes logs out and loads GameLogin directly with Application.LoadLevel rather than through
    /// ChangeScene; No only closes. UI_InformationBox_Sys is shared with QuitGameDlg, so opening
    /// either dismisses the other.
    /// </summary>
    public void GoBackToLoginDlg()
    {
        UI_InformationBox_Sys = ShowInfomationBox(ref UI_InformationBox_Sys, GetStringByID(209), GetStringByID(210), UI_Type_Message.YN,
     new System.Action<object>(x =>
     {
         if (UI_InformationBox_Sys != null)
         {
             UI_InformationBox_Manager.Disappear(UI_InformationBox_Sys, true);
         }

         NetMgr.LogoutAndNetClose();
         Application.LoadLevel("GameLogin");
     }), string.Empty,
     new System.Action<object>(x =>
     {
         if (UI_InformationBox_Sys != null)
         { UI_InformationBox_Manager.Disappear(UI_InformationBox_Sys, true); }
     }), null);
    }

    /// <summary>
    /// Yes quits the application; No only closes the box.
    /// </summary>
    public void QuitGameDlg()
    {
        UI_InformationBox_Sys = ShowInfomationBox(ref UI_InformationBox_Sys, GetStringByID(211), GetStringByID(212), UI_Type_Message.YN,
       new System.Action<object>(x =>
       {
           if (UI_InformationBox_Sys != null)
           {
               UI_InformationBox_Manager.Disappear(UI_InformationBox_Sys, true);
           }
           Application.Quit();
       }), string.Empty,
       new System.Action<object>(x =>
       {
           if (UI_InformationBox_Sys != null)
           { UI_InformationBox_Manager.Disappear(UI_InformationBox_Sys, true); }
       }), null);
    }

    /// <summary>
    /// 显示服务器正在维护的对话框
    /// </summary>
    public void ShowMsgServerIsMaintainDlg()
    {
        // An OK confirm window built from hint text IDs, with no handler attached here.
        HomelandUIMnger.ShowConfirmWnd(EConfirmWndType.OkWnd, UIOpenOption.None, 231, 235, StringReader_Type_Enum.Hints);
    }

    /// <summary>
    /// Flags for the pause and focus handshake below; OnEnable resets both.
    /// </summary>
    bool isGamePause = false;
    bool isGameFocus = false;
    bool toggleBool;

    void OnEnable()
    {
        isGamePause = false;
        isGameFocus = false;
    }

    /// <summary>
    /// The first pause logs GamePauseTime and sets isGamePause; a pause arriving while already
    /// paused sets isGameFocus instead.
    /// </summary>
    void OnApplicationPause()
    {
        FileLogDebug.WriteLog(FLTEnum.SysLog, "OnApplicationPause:{0}", Time.realtimeSinceStartup);

        if (!isGamePause)
        {
            GamePauseTime();
        }
        else
        {
            isGameFocus = true;
        }
        isGamePause = true;
    }

    /// <summary>
    /// Trace: pause sets isGamePause; the next focus finds isGameFocus false and sets it true; the
    /// focus or pause after that completes the cycle, and only a focus event runs GameResumeList
    /// and clears both flags.
    /// </summary>
    void OnApplicationFocus()
    {
        FileLogDebug.WriteLog(FLTEnum.SysLog, "OnApplicationFocus:{0}", Time.realtimeSinceStartup);

        if (isGameFocus)
        {
            GameResumeList();
            isGamePause = false;
            isGameFocus = false;
        }

        if (isGamePause)
        {
            isGameFocus = true;
        }
    }

    void GamePauseTime()
    {
        FileLogDebug.WriteLog(FLTEnum.SysLog, "GamePauseTime:{0}", Time.realtimeSinceStartup);
    }

    void GameResumeList()
    {
        FileLogDebug.WriteLog(FLTEnum.SysLog, "GameResumeList:{0}", Time.realtimeSinceStartup);
    }

    /// <summary>
    /// Unity may call OnGUI several times per frame; OnGUIFunc clears isChangeScene on the first
    /// pass, so the loading scene is requested once.
    /// </summary>
    void OnGUI()
    {
        OnGUIFunc();
    }
}
