/*
 * Runs the login scene. Awake fetches a remote key=value config over HTTP(S) that fills static
 * SDK, patch and URL fields, initialises the SDKs and hooks NetManager connection-failure events.
 * Start resets network and user state, builds the login scene, then shows either the patch page
 * (when Patcher reports a new version) or the login UI. Patch callbacks only set fields, and
 * Update polls them each frame to drive the upgrade page, reloading level 0 when patching ends.
 * Login runs through FCSDK.Login, LoginCallback and PlatformLogin; zone buttons carry indices into
 * gameZoneInfoList; and the static try2CGLoginMsg flag is consumed in Update to start the
 * gate-server login.
 */
using System.Collections.Generic;
using System.Text;
using System;
using System.IO;
using System.Security.Cryptography;
using UnityEngine;
using System.Collections;
using inch.dramevo;
using Message;

using ICSharpCode.SharpZipLib.Zip;


using inch.mobile.utils;
using ObraDor;

public class GameLogin : MonoBehaviour
{
	/// <summary>
	/// One-shot auto-login switch: Update calls PortalLogin the first time fcSDKInited is true,
	/// then clears this so it never fires again on this instance.
	/// </summary>
	private bool fcSDKAutoLogin = true;

	/// <summary>
	/// Fallback config server, used only when FCUtils.Instance.GetConfServerAddr returns null or an
	/// empty string.
	/// </summary>
	private const string REMOTE_SERVER = "http://203.0.113.5:80";

	/// <summary>
	/// Last path segment of the config URL, which is built as "&lt;server&gt;/&lt;local
	/// version&gt;/config".
	/// </summary>
	private const string REMOTE_DIR = "config";

	/// <summary>
	/// Assigned in Awake; the static PlatformLogin dereferences it, so it must not be called before
	/// a GameLogin instance has woken.
	/// </summary>
	public static GameLogin _gLogin;

	public static CntInfo CntInfo_Select;

	public static CntInfo CntInfo_Last;

	private static bool msManualZone = false;

	public static void OnLoadStart(object o)
	{
		MyDebug.FmLogW("GameLogin:OnLoadStart");
	}
	
	public static void OnLoadEnd(object o)
	{
		MyDebug.FmLogW("GameLogin:OnLoadEnd");
	}
	
	/// <summary>
	// 是否显示游戏区
	/// </summary>
	public static bool isShowGameZoneList = false;
	
	/// <summary>
	/// Filled outside this class. ShowAllZoneList binds each button to an index into this list and
	/// SelectZone_Req reads that index back, so the list must keep its order between display and
	/// selection.
	/// </summary>
	public static List<GameZoneInfo> gameZoneInfoList = new List<GameZoneInfo>();
	
	public static List<GateServerInfo> gateSrvInfoList = new List<GateServerInfo>();
	
	/// <summary>
	/// Starts true and is set false by ChangePage_UpdatePage; PatchDone sets it true again, and
	/// Update only reads it while patchUIVisible is set.
	/// </summary>
	private bool patchDone = true;
	
	private bool PatchServerReachable;

	void Awake()
	{
		// The config fetch is synchronous and runs before the SDK setup, so the static agent
		// addresses and URLs are in place before Start or any login flow reads them.
		PatchServerReachable = GetLoginAndPatchSrvAddr();
		
		_gLogin = this;
		// Reuses an existing "_GameManager" object or creates one carrying a GameManager
		// component; both SDK Init calls below attach to it.
		GameObject gameManager = GameObject.Find("_GameManager");
		
		if(gameManager == null)
		{
			gameManager = new GameObject();
			gameManager.AddComponent<GameManager>();
			gameManager.name = "_GameManager";
		}
		
		//初始化SDK
		SelrivikSDK.Init(gameManager);
		//初始化中心SDK
		FCSDK.Init(gameManager);
		// InitCallback only records success; the actual automatic login happens later, in Update.
		FCSDK.Instance.SDKInit(InitCallback);
		// These are static events, so OnDestroy removes the same three handlers; otherwise the
		// events would keep calling into a destroyed component.
		NetManager.OnLoginSessionConnectFailed += HandleOnLoginSessionConnectFailed;
		NetManager.OnLoginSessionDisconnected += HandleOnLoginSessionDisconnected;
		NetManager.OnGameSessionConnectFailed += HandleOnGameSessionConnectFailed;
	}
	
	
	//wait for frame updating...have to use coroutine!
	IEnumerator ResetWhenFrameEnd()
	{
		// The reset steps run in this order: reread the local version, reset data readers, dat
		// locations, localisation and loaders, then reload level 0. The new scene therefore starts
		// from freshly patched data.
		yield return new WaitForEndOfFrame();
		
		Patcher.FetchLocalVersion();

		ActiveDataReaders.Reset();
		ResourceLoader.getInstance().ResetDatLoc();
		LocalizationManager.Instance.Reset();
		ResourceLoader.getInstance().Reset();
		Application.LoadLevel(0);
	}
	
	void OnDestroy()
	{
		NetManager.OnLoginSessionConnectFailed -= HandleOnLoginSessionConnectFailed;
		NetManager.OnLoginSessionDisconnected -= HandleOnLoginSessionDisconnected;
		NetManager.OnGameSessionConnectFailed -= HandleOnGameSessionConnectFailed;
		
		MyDebug.FmLogW("GameLogin OnDestroy()");
		UI_Manager.getInstance().ReleaseUI(UI_Type_Scene.GameLogin);
	}

	/// <summary>
	/// Retry counters for the two session types; ConnectToLoginServer resets both to zero before
	/// every explicit connect.
	/// </summary>
	int mReconnectCntLogin = 0;
	int mReconnectCntGame = 0;
	const int ConnectMaxRetry_Login = 3;
	const int ConnectMaxRetry_Game = 0;
	/// <summary>
	/// Set by ConnectToLoginServer and cleared in Update just before the gate-server connect.
	/// </summary>
	bool mLoginConnectConcerned = false;

	void HandleOnLoginSessionConnectFailed()
	{
		// Post-increment check. With a limit of 3, failures seen while the count is 0, 1 and 2
		// each trigger Reconnect; the fourth failure finds 3 > 3 false and stops.
		if (ConnectMaxRetry_Login > mReconnectCntLogin++) {

			GameManager.NetMgr.Reconnect ();
		}
	}
	
	void HandleOnLoginSessionDisconnected()
	{
		if (mLoginConnectConcerned) {
		}
	}

	void HandleOnGameSessionConnectFailed()
	{
		// The limit is 0, so 0 > 0 is already false on the first failure and the game session is
		// never reconnected here; the counter still increments.
		if (ConnectMaxRetry_Game > mReconnectCntGame++) {

			GameManager.NetMgr.Reconnect ();
		}
	}
	
	void Start()
	{
		GameManager.GameState = GameStateEnum.GameState_GameLogin;
		
		LoadLoginScene();
		
		UpdateUI = Login_Manager.getInstance().Create_LoginUI();
		UI_Udgr = UI_LoginUpdate_Manager.getInstance();
		
		ClearSceneRes();
		
		AI.AIControl.init();
		
		// Closes any previous connection and clears message IDs, protocol, send/receive state and
		// user info, so a new login cannot reuse a prior session.
		GameManager.NetMgr.NetForceClose(true);
		GameManager.NetMgr.ResetTaskMsgSendID();
		GameManager.NetMgr.SetProtoType(NetManager.LoginProtoEnum.Proto_None);
		GameManager.NetMgr.Reset_SendRevMsgState(0,true);
		GameManager.UserInfoMgr.AllInfoReset();
		GameManager.NetMgr.isRepeatLogin = false;

		GameManager.BGMPlayer.SetAudioClip ("Audio/BGM/background_Login", ResourceLoader.ResType.mp3Audio);
		GameManager.BGMPlayer.Play (0f,1.0f,true);
		
		// Either the upgrade page, whose flags make Update take over, or the normal login page.
		if (Patcher.HasNewVersion()) {
			ChangePage_UpdatePage();
		} else {
			ShowLoginUI();
		}
	}

	void LoadLoginScene()
	{
		// Scene info row 301 supplies the prefab, camera and lightmap names used below.
		int SceneInfoIndex = 301;
		SceneInfo_Reader temp_reader = SceneInfo_Reader.getInstance();
		inch.dramevo.SceneInfo SceneInfo = temp_reader.getInfo((ushort)SceneInfoIndex);
		
		if (SceneInfo != null)
		{
			if (SceneInfo.sceneObjName.GetValue().Length > 0)
			{
				//LoadLoginScene
				UnityEngine.Object SceneObj = Instantiate(ResourceLoader.getInstance().Load("Scene_Prefab/"+SceneInfo.sceneObjName.GetValue(), ResourceLoader.ResType.prefab));
				GameObject LoginSceneObj = SceneObj as GameObject;
				
				// Width-to-height ratio divided by 1.5. For 1920x1080 it is 3840/3240 ≈ 1.185, so
				// the prefab is stretched on X for screens wider than 3:2 and squeezed for
				// narrower ones.
				float screenAspect = (float)(Screen.width*2.0) / (float)(Screen.height*3.0f);
				LoginSceneObj.transform.localScale = new Vector3(screenAspect,1,1);
			}
			
			if (SceneInfo.sceneCamName.GetValue().Length > 0)
			{
				//LoadCameraObject
				UnityEngine.Object CameraObj = Instantiate(ResourceLoader.getInstance().Load("Camera/"+SceneInfo.sceneCamName.GetValue(), ResourceLoader.ResType.prefab));
			}
			
			if (SceneInfo.SceneLMInfo.Count > 0)
			{
				// One LightmapData per listed entry, loaded from "SceneLM/<sceneObjName>/<entry>".
				// Only lightmapFar is set, and the result replaces the global lightmap array.
				LightmapData[] TempLightMaps1 = new LightmapData[SceneInfo.SceneLMInfo.Count];
				for(int i=0;i<SceneInfo.SceneLMInfo.Count;i++)
				{
					TempLightMaps1[i] = new LightmapData();
					
					string keyString = "SceneLM/"+SceneInfo.sceneObjName.GetValue()+"/"+SceneInfo.SceneLMInfo[i].GetValue();
					
					TempLightMaps1 [i].lightmapFar = ResourceLoader.getInstance ().Load (keyString, ResourceLoader.ResType.exrTex) as Texture2D;
				}
				
				LightmapSettings.lightmaps = TempLightMaps1;
			}
		}
	}

	
	//init the login ui  ***
	void InitLoginUI()
	{
		// Builds the login UI once; ShowLoginUI and ChangeToServerList call this only while
		// LoginUI is null.
		LoginUI = UI_Manager.getInstance().Create_LoginSDK();
		UI_LoginMgr = UI_LoginSDK_Manager.getInstance();
		
		UI_LoginMgr.Change_To_LoginPage(LoginUI);
		
		UI_LoginMgr.LoginPage_Set_Page_LoginMode(LoginUI);
		UI_LoginMgr.LoginPage_SetActive_ZoneSelectComplex(LoginUI, false);
		UI_LoginMgr.LoginPage_SetActive_LoginAccountInfo(LoginUI, false);
		UI_LoginMgr.LoginPage_SetActive_GoAccountButton(LoginUI, false);
		
		//登陆按钮
		UI_LoginMgr.LoginPage_SetButton_Login(LoginUI, gameObject, "PortalLogin", 0);
		LoginUI.GetComponent<UI_LoginSDK_Data>().LoginPage_SetButton_Register(gameObject, "ChangePage_Register", 0);
		
		UI_LoginMgr.LoginPage_SetVersions_Label(LoginUI, Patcher.LocalVersion);
		
		//选择大区
		UI_LoginMgr.ServerPage_SetButton_Back(LoginUI, gameObject, "ChangePage_Login", 0);
		
		//显示公告
		Announcement.ShowOutterAnnouncement();
		
		
		
	}

	void PortalLogin()
	{
		FCSDK.Instance.Login(LoginCallback);
	}

	void InitCallback(bool success)
	{
		if (success) {
			// A failed init leaves fcSDKInited false, so the automatic login in Update never
			// fires.
			fcSDKInited = true;
		}
	}

	void LoginCallback(bool success, string userId, string token)
	{
		if (success) {
			
			// The SDK's userId and token go straight to PlatformLogin as a portal login.
			PlatformLogin(userId, token, PlatformType.PT_FC_PORTAL);
		}
	}

	/// <summary>
	/// Static, so it stays true across the level reload. A new GameLogin instance starts with
	/// fcSDKAutoLogin true and will auto-login on its first Update.
	/// </summary>
	private static bool fcSDKInited = false;

	void ShowLoginUI()
	{
		if(LoginUI == null)
		{
			InitLoginUI();
		}
		UI_LoginMgr.Display(LoginUI);
	}

	void ChangePage_Trial()
	{
		GameManager._GMgr.TryShowMessageWin(MsgDlgType_Enum.MsgDlgType_ComingSoon, GameStateEnum.GameState_None);	
	}

	/// <summary>
	/// 切换到注册界面
	/// </summary>
	void ChangePage_Register()
	{
		//change to register page
		UI_LoginMgr.Change_To_RegisterPage(LoginUI);
		// The register button calls RegisterMsgReq by name.
		UI_LoginMgr.RegisterPage_SetButton_Register(LoginUI, gameObject, "RegisterMsgReq", 0);
		
		
	}
	
	string reg_Name;
	string reg_Pwd1;

	/// <summary>
	/// Registers the message req.
	/// </summary>
	void RegisterMsgReq()
	{
		reg_Name = UI_LoginMgr.RegisterPage_Get_Player_name(LoginUI);
		reg_Pwd1 = UI_LoginMgr.RegisterPage_Get_Player_Password(LoginUI);
		string reg_Pwd2 =UI_LoginMgr.RegisterPage_Get_Player_ReputPassword(LoginUI);
		
		if (ValidateRegister(reg_Name, reg_Pwd1, reg_Pwd2)) {

			// Registration goes to the agent address parsed from the config's LOGIN line, not to
			// the portal agent.
			NetManager.SetNewLoginIpAndPort(SelrivikSDK.SelrivikAgentIp, SelrivikSDK.SelrivikAgentPort);
			
			// The registration request is sent only if the login-server connect call reports
			// success.
			if (ConnectToLoginServer())
				Message_Login.Send_RegistMember_Req(reg_Name, reg_Pwd1);
		}
		// Runs whether or not validation passed, resetting the login-request state to not-OK.
		isRegist = false;
		GameManager.NetMgr.Reset_SendRevMsgState((ushort)GameMsgEnum.msg_cl_login_req, false);
		
	}
	/// <summary>
	/// 判断是新规的还是返回
	/// </summary>
	public void RegisterUIToLoginUI()
	{
		if(LoginUI != null)
		{
		}
		ChangePage_Login();
	}
	
	///////////////
	/// <summary>
	/// 切换登录界面
	/// </summary>
	public void ChangePage_Login()
	{
		// Hides the zone list flag, clears all message send states and asks the SDK to log in
		// again.
		isShowGameZoneList = false;
		GameManager.NetMgr.Reset_SendRevMsgState(0, true);
		
		UI_LoginMgr.Change_To_LoginPage(LoginUI);
		FCSDK.Instance.Login(LoginCallback);
	}
	
	/// <summary>
	/// 切换到升级界面
	/// </summary>
	void ChangePage_UpdatePage()
	{	
		UI_Udgr.Display(UpdateUI);
		UI_Udgr.Change_To_UpgradePage(UpdateUI);
		
		UI_Udgr.UpgradePage_Set_Label_Upgrade_Info_Title(UpdateUI, "title");
		UI_Udgr.UpgradePage_Set_Label_Upgrade_Info_Main(UpdateUI, "title");
		UI_Udgr.UpgradePage_Set_Label_Upgrade_Info_introduce(UpdateUI, "title");
		
		UI_Udgr.UpgradePage_SetButton_Upgrade(UpdateUI, gameObject, "DownloadGamePatch", 0);
		UI_Udgr.UpgradePage_SetButton_Upgrade_Text(UpdateUI, "Patch");
		UI_Udgr.UpgradePage_Set_Page_isDownloading(UpdateUI, false);
		
		// Arms Update's patch polling; while patchUIVisible is true, Update skips all login work.
		patchDone = false;
		patchError = false;
		patchUIVisible = true;
		// Prompts for a store update when Major or Minor is behind. For example, local 1.2 against
		// remote 1.3 prompts, but a difference only beyond Minor does not.
		if (Patcher.LocalVer.Major < Patcher.RemoteVer.Major
			|| Patcher.LocalVer.Minor < Patcher.RemoteVer.Minor)
		{
			// Hint strings 241 and 242 fill the dialog; OK opens the store URL taken from the
			// config's ASURL line.
			UI_ConfirmWnd_Data confirmData = HomelandUIMnger.ShowConfirmWnd(EConfirmWndType.OkWnd, UIOpenOption.None, 241,242, StringReader_Type_Enum.Hints);
			confirmData.SetOKWndOkBtn(this.gameObject, "GotoAppStore", 0);
		}
	}

	void GotoAppStore()
	{
		SelrivikSDK.OpenWebUrl(SelrivikSDK.AppStoreAppUrl);
	}
	
	/// <summary>
	/// 下载游戏补丁
	/// </summary>
	void DownloadGamePatch()
	{
		// The four callbacks only store values and flags; all UI changes for them happen in
		// Update.
		Patcher.DownloadPatch(SetProgress, DownloadDone, UnpackDown, PatchDone);

		UI_Udgr.UpgradePage_Set_Page_isDownloading(UpdateUI, true);
		UI_Udgr.UpgradePage_Set_Label_Download_FileInfo(UpdateUI, string.Empty);
		UI_Udgr.UpgradePage_Set_Label_Download_SpeedInfo(UpdateUI, string.Empty);
	}

	/// <summary>
	/// Last values reported by SetProgress, read by RefreshPatchProgress every frame.
	/// </summary>
	long patcherDownloadedBytes = 0;
	long patcherTotalBytes = 0;
	void SetProgress(long downloadedBytes, long totalBytes)
	{
		patcherDownloadedBytes = downloadedBytes;
		patcherTotalBytes = totalBytes;
	}

	void DownloadDone(bool flag)
	{
		if (flag) {
			// Stage 1 means downloaded and stage 2 means unpacked. patchStageChanged makes Update
			// refresh the file-info label once per change.
			patchStage = 1;
			patchStageChanged = true;
		} else {
			patchError = true;
		}
	}

	void UnpackDown(bool flag)
	{
		if (flag) {
			patchStage = 2;
			patchStageChanged = true;
		} else {
			patchError = true;
		}
	}
	void RefreshPatchProgress()
	{
		// Multiplying by 1.0 forces double division, because long division would give 0 until
		// completion. For 512 of 2048 bytes the bar shows 0.25; a total of 0 shows 0 instead of
		// dividing by zero.
		float filled = patcherTotalBytes > 0 ? (float)(patcherDownloadedBytes * 1.0/ patcherTotalBytes) : 0f;
		UI_Udgr.UpgradePage_Set_Bar_Filled (this.UpdateUI, filled);
		UI_Udgr.UpgradePage_Set_Label_Download_MainInfo (this.UpdateUI, string.Format("{0}/{1}", patcherDownloadedBytes, patcherTotalBytes));
	}
	
	/// <summary>
	/// 补丁下载完成回调
	/// </summary>
	/// <param name="flag">Whether the patch succeeded.</param>
	void PatchDone(bool flag)
	{
		if (flag) {
			patchDone = true;
		} else {
			patchError = true;
		}
	}

	void OnUpdateError()
	{
		// Login text strings 28 and 29; OK calls OnUpdateErrorConfirm by name.
		UI_ConfirmWnd_Data confirmData = HomelandUIMnger.ShowConfirmWnd(EConfirmWndType.OkWnd, UIOpenOption.None, 28,29, StringReader_Type_Enum.Login_Text);
		confirmData.SetOKWndOkBtn(this.gameObject, "OnUpdateErrorConfirm", 0);
		
	}

	void OnUpdateErrorConfirm(int dummy)
	{
		// Closes the dialog, then rebuilds the upgrade page, which clears patchError and re-arms
		// polling so the user can press Upgrade again.
		HomelandUIMnger.Pop(1);

		ChangePage_UpdatePage();
	}

	/// <summary>
	/// 改变至服务器列表
	/// </summary>
	public void ChangeToServerList(bool isPlatformLogin = false)
	{
		// Does nothing unless isShowGameZoneList is set; ChangePage_Login clears that flag.
		if (isShowGameZoneList) {
			if (LoginUI == null) {
				InitLoginUI();
			}
			UI_LoginMgr.Display (LoginUI);
			UI_LoginMgr.Change_To_ServerPage (LoginUI);
			ShowAllZoneList ();
		}
	}

	public static ushort Zone_Last = 0;

    /// <summary>
    /// 显示所有服务器列表
    /// </summary>
    void ShowAllZoneList()
    {
        // Every non-null zone gets a list button whose parameter is its index. The zone whose ID
        // equals Zone_Last also fills the top slot, and if one matched, the full list starts
        // collapsed.
        bool bHaveLastZone = false;

        for (int i = 0; i < gameZoneInfoList.Count; i++)
        {
            GameZoneInfo ZoneInfo = gameZoneInfoList[i];
            if (ZoneInfo == null)
                continue;

            // Zone_Last defaults to 0, so only a zone with ID 0 matches until it is changed
            // elsewhere.
            if (Zone_Last == ZoneInfo.zoneID.GetValue())
            {// set first as last port

                UI_LoginMgr.ServerPage_Set_FristServer_Button(LoginUI, gameObject, "SelectZone_Req", i);
                UI_LoginMgr.ServerPage_Set_FristServer_Info(LoginUI, ZoneInfo.desc.GetValue(), ZoneInfo.zoneID.GetValue().ToString(), string.Empty, false);

                bHaveLastZone = true;
            }

            {
                UI_LoginMgr.ServerPage_Set_ServerList_Button(LoginUI, i, gameObject, "SelectZone_Req", i);
                UI_LoginMgr.ServerPage_Set_ServerList_Button_Info(LoginUI, i, ZoneInfo.desc.GetValue(), ZoneInfo.zoneID.GetValue().ToString(), string.Empty, false);
            }
        }

        if (bHaveLastZone)
        {
            Hide_ServerList();
        }
        else
        {
            Show_ServerList();
        }

        // The show and hide buttons call the private methods below by name.
        UI_LoginMgr.ServerPage_SetButton_ShowSeverList(LoginUI, gameObject, "Show_ServerList", 0);
        UI_LoginMgr.ServerPage_SetButton_HideSeverList(LoginUI, gameObject, "Hide_ServerList", 0);
    }
	
	private void Show_ServerList()
	{
		UI_LoginMgr.ServerPage_show_all_ServerList(LoginUI);
	}
	private void Hide_ServerList()
	{
		UI_LoginMgr.ServerPage_Hide_all_ServerList(LoginUI);
	}
	
	public static ushort currZone = 0;
	
	public static int Time_Last = 0;

    /// <summary>
    /// 请求选择一个区
    /// </summary>
    /// <param name="index"></param>
    void SelectZone_Req(int index)
    {
        // Acts only when the previous select-zone request state is Send_Recv_OK; otherwise the
        // click is ignored.
        if (GameManager.NetMgr.Get_SendRevMsgState((ushort)GameMsgEnum.msg_cl_selectzone_req) == NetManager.MsgSendInfoEnum.Send_Recv_OK)
        {
            GameZoneInfo ZoneInfo = gameZoneInfoList[index];
            if (ZoneInfo != null)
            {
                Message_Login.Send_CL_SelectZone_Req(ZoneInfo);

                GameManager._GMgr.TryShowConnectDlg(true, false, 15000);

                // The zone's description is saved under the "LastZone" preference, while currZone
                // keeps its numeric ID.
                PlayerPrefs.SetString("LastZone", ZoneInfo.desc.GetValue());
                currZone = ZoneInfo.zoneID.GetValue();
				FCSDK.Instance.SetRoleInfo(string.Empty, string.Empty, -1, -1, ZoneInfo.zoneID.GetValue().ToString(), ZoneInfo.desc.GetValue());
            }
        }
    }
	
	
	/// <summary>
	/// 清除内存无用的
	///  *** 目前能释放(muscle、action)
	/// </summary>
	void ClearSceneRes()
	{
		// Destroy your later unloaded assets.
		Resources.UnloadUnusedAssets();
		// Destroy the pending .NET objects
		System.GC.Collect();
	}
	
	void SaveUser()
	{
		if(LoginUI == null)
		{
			return;
		}
	}

	void DeleteUser()
	{
		// Removes the four stored login preference keys.
		PlayerPrefs.DeleteKey("playerName");
		PlayerPrefs.DeleteKey("password");
		PlayerPrefs.DeleteKey("ip_Str");
		PlayerPrefs.DeleteKey("portNum");
	}
	
    void LoadUserNameAndPwd()
    {
        if (LoginUI == null)
        {
            return;
        }

        UserInfoManager UserMgr = GameManager.UserInfoMgr;

        string pwdStr = string.Empty;
		UserMgr.pwdMd5Str = GameManager.NetMgr.IsUseMD5Password ? GameHelper.GetMd5Hash(pwdStr) : pwdStr;

        MyDebug.FmLogW("username:{0},userid:{1},password:{2}", UserMgr.usernameStr, UserMgr.UserID, pwdStr);
    }
	
    public void NewLogin()
    {
		
    }

	void Update()
	{
		// While the patch page is up, the order is done, then error, then progress, and the return
		// skips all login handling below.
		if (patchUIVisible) {
			if (patchDone) {
				// Cleared before starting the coroutine so the reload is scheduled only once.
				patchUIVisible = false;
				StartCoroutine(ResetWhenFrameEnd());
			} else if (patchError) {
				OnUpdateError();
				// Cleared after showing the dialog so it opens once per error.
				patchError = false;
			} else {
				RefreshPatchProgress();
				if (patchStageChanged) {
					patchStageChanged = false;
					string content;
					if (patchStage == 1) {
						// Login text 26 after the download stage and 27 after unpacking.
						content = DataReaderClassEx<TextInfo, String_Login_Reader>.getInstance().getInfo(26).content.GetValue();
					} else if (patchStage == 2) {
						content = DataReaderClassEx<TextInfo, String_Login_Reader>.getInstance().getInfo(27).content.GetValue();
					} else {
						content = string.Empty;
					}
					UI_Udgr.UpgradePage_Set_Label_Download_FileInfo (UpdateUI, content);
				}
			}
			return;
		}

		if (fcSDKInited && fcSDKAutoLogin) {
			fcSDKAutoLogin = false;
			PortalLogin();
		}

		if (LoginUI != null) {
			
			// Maps Unity's reachability to the Wifi, 3G or no-network icon every frame.
			if (Application.internetReachability == NetworkReachability.ReachableViaLocalAreaNetwork) {
				UI_LoginMgr.LoginPage_SetNetInfo(LoginUI, UI_Type_NetType.Wifi);
			} else if (Application.internetReachability == NetworkReachability.ReachableViaCarrierDataNetwork) {
				UI_LoginMgr.LoginPage_SetNetInfo(LoginUI, UI_Type_NetType.threeG);
			} else {
				UI_LoginMgr.LoginPage_SetNetInfo(LoginUI, UI_Type_NetType.None);
			}
		}

		// The static flag, set outside this class, is handled here once. It clears the
		// login-disconnect concern, connects to the gate server and sends the gate login request.
		if (try2CGLoginMsg) {

			try2CGLoginMsg = false;
			mLoginConnectConcerned = false; 
			GameManager.NetMgr.ConnectToGateServer();
			Message_Login.Send_CG_Login_Req();
		}
	}
	
    /// <summary>
    /// 验证注册
    /// </summary>
    /// <param name="username"></param>
    /// <param name="password"></param>
    /// <param name="passwordCheck"></param>
    /// <returns></returns>
    public static bool ValidateRegister(string username, string password, string passwordCheck)
    {
        // Checks run in order: empty name, leading digit, name pattern, passwords equal, then
        // password pattern. The first failure shows its message and returns false. A null password
        // throws NullReferenceException at Equals.
        if (string.IsNullOrEmpty(username))
        {// 不能为空
            GameManager._GMgr.TryShowMessageWin(MsgDlgType_Enum.MsgDlgType_UserNameInVaild, GameStateEnum.GameState_None);
            
            return false;
        }
        else if (GameHelper.CheckUserNameFirstLetterIsDigit(username))
        {// 首字母非数字
            GameManager._GMgr.TryShowMessageWin(MsgDlgType_Enum.MsgDlgType_Digit_FirstLetter, GameStateEnum.GameState_None);
            
            return false;
        }
        else if (!GameHelper.CheckIsUserNameMatch(username))
        {// 输入不合法

            GameManager._GMgr.TryShowMessageWin(MsgDlgType_Enum.MsgDlgType_UserNameInVaild, GameStateEnum.GameState_None);
            
            return false;
        }
        else if (password.Equals(passwordCheck))
        {
            if (GameHelper.CheckIsPwdMatch(password))
            {
                return true;
            }
            else
            {
                GameManager._GMgr.TryShowMessageWin(MsgDlgType_Enum.MsgDlgType_PasswordInVaild, GameStateEnum.GameState_None);
                return false;
            }
        }
        else
        {
            GameManager._GMgr.TryShowMessageWin(MsgDlgType_Enum.MsgDlgType_2PassswordNotMatch, GameStateEnum.GameState_None);

            return false;
        }
    }

	/// <summary>
	/// Gets the login and patch server address.
	/// </summary>
	/// <returns><c>true</c> if this instance get login and patch server address; otherwise, <c>false</c>.</returns>
	public bool GetLoginAndPatchSrvAddr()
	{
		StreamReader sr = null;
		Stream stream = null;
		System.Net.HttpWebResponse response = null;
		
		try
		{
			string remoteServer = FCUtils.Instance.GetConfServerAddr();
			if (remoteServer == null || remoteServer.Length == 0) {
				Debug.Log("remoteServer empty");
				remoteServer = REMOTE_SERVER;
			}
			Debug.Log("remoteServer : " + remoteServer);
			Patcher.FetchLocalVersion();
			// Forms "<server>/<LocalVersion>/config", so each client version reads its own config.
			string update = remoteServer + '/' + Patcher.LocalVersion + '/' + REMOTE_DIR;
			System.Net.HttpWebRequest request = (System.Net.HttpWebRequest)System.Net.WebRequest.Create(update);
			// The addresses are taken only from an answer that no one on the network can alter:
			// HTTPS (its certificate checked), or plain HTTP from this machine.
			if (request.RequestUri.Scheme != Uri.UriSchemeHttps && !request.RequestUri.IsLoopback)
				return false;
			// At most 4 redirects; the header limit is in kilobytes, per HttpWebRequest.
			request.MaximumAutomaticRedirections = 4;
			request.MaximumResponseHeadersLength = 4;
			request.Credentials = System.Net.CredentialCache.DefaultCredentials;
			response = (System.Net.HttpWebResponse)request.GetResponse();
			stream = response.GetResponseStream();
			sr = new StreamReader(stream, Encoding.UTF8);
			// Each line is passed to ProcessConfig in order, so a later duplicate key overwrites
			// an earlier one.
			while (!sr.EndOfStream) {
				//read line and parse
				string line = sr.ReadLine();
				ProcessConfig(line);
			}
			sr.Close();
			stream.Close();
			response.Close();

			// Announcement content is requested only after a complete successful read.
			Announcement.ReqContent(); //append announecment

			return true;
		}
		catch(Exception)
		{
		}
		finally
		{
			if (sr != null) sr.Close();
			if (stream != null) stream.Close();
			if (response != null) response.Close();
		}
		// Any exception ends up here. Fields set by lines already processed keep their values, and
		// the rest stay as they were.
		return false;
	}

	void ProcessConfig(string line)
	{
		// Splits at the first '=', so values may contain '=': "PATCH = a=b" gives type "PATCH" and
		// value "a=b". Lines without '=' and unknown keys are ignored.
		int idx = line.IndexOf('=');
		if (idx < 0) {
			return; // hold for internal use
		}
		string type = line.Substring(0, idx).Trim();
		string url = line.Substring(idx+1).Trim();
		switch (type) {
		case "PATCH":
			Debug.Log("Patch Addr : " + url);
			Patcher.PatchServerAddr = url;
			break;
		case "LOGIN":
			Debug.Log("selrivik agent : " + url);

			// Splits "host:8000" at the first ':' into "host" and "8000". A value with no ':'
			// makes Substring(0, -1) throw, which aborts the whole config read in
			// GetLoginAndPatchSrvAddr.
			idx = url.IndexOf(':');
			SelrivikSDK.SelrivikAgentIp = url.Substring(0, idx);
			SelrivikSDK.SelrivikAgentPort = url.Substring(idx+1);
			break;
		case "SELRIVIK":
			Debug.Log("selrivik center : " + url);
			SelrivikSDK.SetSelrivikUrl(url);
			break;
		case "IAPAGENT":
			Debug.Log("iapUrl : " + url);
			SelrivikSDK.AppStorePaymentNotifyUrl = url;
			break;
		case "GGAGENT":
			Debug.Log("googleUrl : " + url);
			FCSDK.GoogleNotifyUrl = url;
			break;
		case "FBAGENT":
			Debug.Log("facebook agent : " + url);

			idx = url.IndexOf(':');
			SelrivikSDK.FacebookAgentIp = url.Substring(0, idx);
			SelrivikSDK.FacebookAgentPort = url.Substring(idx+1);
			break;
		case "NOTICE1":
			Debug.Log("outterAnoucemtURL : " + url);
			Announcement.OutterUrl = url;
			break;
		case "NOTICE2":
			Debug.Log("innerAnoucemtURL : " + url);
			Announcement.InnerUrl = url;
			break;
		case "ASURL":
			Debug.Log("AppStoreUrl : " + url);
			SelrivikSDK.AppStoreAppUrl = url;
			break;
		case "FORUMURL":
			Debug.Log("Forum Url : " + url);
			SelrivikSDK.ForumUrl = url;
			break;
		case "FBURL":
			Debug.Log("facebook url : " + url);
			SelrivikSDK.FBUrl = url;
			break;
		case "FBSHAREPIC":
			Debug.Log("facebook share pic : " + url);
			SelrivikSDK.SharePic = url;
			break;
		case "PORTALAGENT":
			Debug.Log("portal agent : " + url);
			idx = url.IndexOf(':');
			FCSDK.PortalAgentIp = url.Substring(0, idx);
			FCSDK.PortalAgentPort = url.Substring(idx+1);
			break;
		case "FASTRECHARGE":
			Debug.Log("fast recharge: " + url);
			// Only the exact value "1" turns the fast-recharge button on; any other value turns it
			// off.
			UI_HomeLand_Data.FlagShowFastRechargeBtn = url == "1" ? true : false;
			break;
		case "ADDESCRIPTION":
			Debug.Log("ad description: " + url);
			FCSDK.Advertise_Description = url;
			break;
		}
	}

	public static bool try2CGLoginMsg = false;

	/// <summary>
	/// 切换到门平台登陆
	/// </summary>
	public static void PlatformLogin(string uid, string token, inch.dramevo.PlatformType platform)
	{
		Debug.Log(string.Format("uid : {0}, platform : {1}", uid, platform.ToString()));
		
		// Portal logins use the address from the PORTALAGENT config line.
		NetManager.SetNewLoginIpAndPort(FCSDK.PortalAgentIp, FCSDK.PortalAgentPort);
		
		if (_gLogin.ConnectToLoginServer())
		{
			Message_Login.Send_CL_PlatformLogin_Req(uid, token, platform);
		}
	}

	bool ConnectToLoginServer()
	{
		// Every explicit connect gets a fresh retry budget and marks the login session as one
		// whose disconnect matters.
		mReconnectCntLogin = mReconnectCntGame = 0;
		mLoginConnectConcerned = true;
		return GameManager.NetMgr.ConnectToLoginServer();
	}

	void ShowDestinationUnreachable()
	{
		GameManager._GMgr.TryShowMessageWin(MsgDlgType_Enum.MsgDlgType_CanntConnectSrv, GameStateEnum.GameState_None);
	}
	/// <summary>
	/// 用户登陆
	/// </summary>
	public void UserLogin()
	{
		// Returns unless the last login-request state is Send_Recv_OK.
		if(GameManager.NetMgr.Get_SendRevMsgState((ushort)GameMsgEnum.msg_cl_login_req) != NetManager.MsgSendInfoEnum.Send_Recv_OK)
		{
			//网络链接未成功
			//不做任何操作
			return;
		}		
		
		
		SaveUser();
		
		MyDebug.FmLog("Login...playerName:{0}", playerName);
		
		// With no network, an unreachable-server message is shown instead of logging in.
		if (Application.internetReachability == NetworkReachability.NotReachable)
		{
			ShowDestinationUnreachable();
		}
		else
		{
			if(LoginUI != null)
			{
				NewLogin();
			}
		}
	}
	
	/// <summary>
	/// Patch state shared between the Patcher callbacks and Update: visibility, stage,
	/// stage-changed and error flags.
	/// </summary>
	private bool patchUIVisible = false;

	int patchStage;

	bool patchStageChanged = false;

	bool patchError = false;
	
    private string playerName;

    private string password;

    private bool bSoundOnOff = false;
    private float fSoundVolume = 1.0f;

    private UI_LoginSDK_Manager UI_LoginMgr;
    private GameObject LoginUI = null;
	
	private GameObject UpdateUI = null;

    private UI_LoginUpdate_Manager UI_Udgr;
	private bool isRegist = false;
    private bool SoundOnOff
    {
        set
        {
            if (bSoundOnOff != value)
            {
                bSoundOnOff = value;
            }
        }
        get
        {
            return this.bSoundOnOff;
        }
    }
    private float SoundVolume
    {
        set
        {
            if (!GameHelper.IsFloatEqual(fSoundVolume, value))
            {
                fSoundVolume = value;
            }
        }
        get
        {
            return this.fSoundVolume;
        }
    }

}
