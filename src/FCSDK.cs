/*
 * Bridges the game to a native Android account, payment and analytics layer through static calls
 * on an AndroidJavaClass, and routes the results back through one message handler. Init finds or
 * adds the component on a GameObject and keeps it as the static instance; SDKInit passes that
 * object's name and "onFinish" to the native side so results can be delivered back to that method.
 * Each request method that expects an answer first stores its delegate in a static slot, then
 * makes the native call. onFinish parses the JSON reply, reads errCode and invokes the matching
 * stored delegate. A separate store purchase path runs GooglePay, then onGooglePayFinish, then a
 * coroutine that posts the receipt to GoogleNotifyUrl and shows a reward or failure window.
 */
using UnityEngine;
using System;
using System.Text;
using System.Collections;
using System.Collections.Generic;

/// <summary>
/// 游戏SDK接口调用，单例模式，使用前需要先使用Init进行初始化。
/// </summary>
public class FCSDK : MonoBehaviour {
	/// <summary>
	/// The default of false means a handler invoked with no argument reports failure.
	/// </summary>
	public delegate void SDKEvent(bool success = false);
	public delegate void LoginEvent(bool success, string userId, string token);
	public delegate void PayEvent(bool success, string gameOrderNO, string sdkOrderNO);
	/// <summary>
	/// SDKInit always sends the landscape value; the portrait constant is not passed anywhere in
	/// this class.
	/// </summary>
	public const int SCREEN_ORIENTATION_PORTRAIT = 1;
	public const int SCREEN_ORIENTATION_LANDSCAPE = 0;

	public static string PortalAgentIp;
	public static string PortalAgentPort;

	//广告的类型
	public const string AdType_Tapjoy_Offwall = "Tapjoy_Offerwall"; // 墙
	public const string AdType_AdColony_Video = "Adcolony_v4vc"; // 视频
	public static string Advertise_Description = "Watch video to get free diamond!";

	/// <summary>
	/// Every native call in the class goes to this class, except GooglePay, which uses its own
	/// class.
	/// </summary>
	private const string SDK_CLASS_NAME = "com.selrivik.platform.core.unity.FCUnityManager";
	/// <summary>
	/// Keys read from the JSON object that the native side sends to onFinish.
	/// </summary>
	private const string FC_ERROR_CODE = "errCode";
	private const string FC_USER_ID = "userId";
	private const string FC_TOKEN = "token";
	private const string FC_ORDERNO = "orderNO";
	private const string FC_SDK_ORDERNO = "sdkOrderNO";
	private const string FC_ERR_DESC = "errDesc";

	/// <summary>
	/// Result codes compared against errCode in onFinish; the hundreds digit groups them by
	/// operation (1xx init, 2xx login, 3xx logout, 4xx exit, 5xx pay, 6xx bind, 7xx share).
	/// </summary>
	private const int FC_INIT_SUCCESS = 100;
	private const int FC_INIT_ERROR = 101;

	private const int FC_LOGIN_SUCCESS = 200;
	private const int FC_LOGIN_CANCEL = 201;
	private const int FC_LOGIN_ERROR = 202;

	private const int FC_LOGOUT_SUCCESS = 300;
	private const int FC_LOGOUT_ERROR = 301;

	private const int FC_EXIT_SUCCESS = 400;
	private const int FC_EXIT_CANCEL = 401;
	private const int FC_EXIT_ERROR = 402;

	private const int FC_PAY_SUCCESS = 500;
	private const int FC_PAY_CANCEL = 501;
	private const int FC_PAY_ERROR = 502;

	/// <summary>
	/// Bind has only a success code, so a bind handler is only ever called with true.
	/// </summary>
	private const int FC_BIND_SUCCESS = 600;

	private const int FC_SHARE_SUCCESS = 700;
	private const int FC_SHARE_ERROR = 701;

	public const int NGAMES_CONNECTION_ID = 18;

	/// <summary>
	/// One slot per operation. A new request overwrites the previous delegate, and slots are never
	/// cleared after firing, so any later result with the same code reaches whichever delegate was
	/// registered last.
	/// </summary>
	private static SDKEvent mCurrInitEvent;
	private static LoginEvent mCurrLoginEvent;
	private static PayEvent mCurrPayEvent;
	private static SDKEvent mCurrLogoutEvent;
	private static SDKEvent mCurrExitEvent;
	private static SDKEvent mCurrBindEvent;
	private static SDKEvent mCurrShareEvent;

	/// <summary>
	/// User id of the first accepted login; onFinish compares later logins against it to spot an
	/// account switch.
	/// </summary>
	private static string sdkUserId;
		
	/// <summary>
	/// Set only by Init; Instance returns null until Init has run.
	/// </summary>
	private static FCSDK _instance;
    /// <summary>
    /// Filled by GooglePay for the purchase in progress. CompleteIAPCoroutine reads
    /// mCurrentVirtualCurrency to size the diamond reward, so a second GooglePay started before the
    /// first completes changes the reward of both.
    /// </summary>
    private string mCurrentProductKey;
    private string mCurrentOrderId;
    private double mCurrentCurrency;
    private uint mCurrentVirtualCurrency;
    private uint mCurrentCharId;
    /// <summary>
    /// Endpoint that CompleteIAPCoroutine posts purchase data to; it must be assigned before a
    /// store purchase completes.
    /// </summary>
    public static string GoogleNotifyUrl;

	/// <summary>
	/// 禁止实例化构造函数
	/// </summary>
	private FCSDK() {
	}

	/// <summary>
	/// 取得FCSDK实例，使用前需要先进性初始化。
	/// </summary>
	/// <value>The instance.</value>
	public static FCSDK Instance {
		// Null until Init has been called.
		get {
			return _instance;
		}
	}

	/// <summary>
	/// SDK环境初始化
	/// </summary>
	public static FCSDK Init(GameObject gCtl)
	{
        // Reusing an existing component keeps repeated Init calls on the same object from adding
        // duplicates. Calling Init on a different object moves the static instance there, so later
        // callback targets use that object's name.
        _instance = gCtl.GetComponent<FCSDK> ();

        if (_instance == null) 
		{
			_instance = gCtl.AddComponent<FCSDK> ();
        }

        return _instance;
	}

    #region SDK
    /// <summary>
    /// 初始化SDK
    /// </summary>
    /// <param name="initEvent">初始化结果回调</param>
    public void SDKInit(SDKEvent initEvent) {
		try {
			// The delegate is stored before the native call so that an immediate reply still finds
			// it.
			mCurrInitEvent = initEvent;
			AndroidJavaClass jc = new AndroidJavaClass(SDK_CLASS_NAME);
			// The GameObject name and the method name "onFinish" tell the native side where to
			// deliver results; the trailing empty string fills the last parameter.
			jc.CallStatic("init", _instance.name, "onFinish", SCREEN_ORIENTATION_LANDSCAPE, string.Empty);
        }
        catch (Exception e) {
            // If the native call throws, for example when the Java class is missing, the error is
            // only logged and the stored delegate never fires.
            Debug.LogException(e);
        }
    }

    /// <summary>
    /// 登录
    /// </summary>
    public void Login(LoginEvent loginEvent) {
        try {
			mCurrLoginEvent = loginEvent;
            AndroidJavaClass jc = new AndroidJavaClass(SDK_CLASS_NAME);
			jc.CallStatic("login", string.Empty);
        }
        catch (Exception e) {
            Debug.LogException(e);
        }
    }

    /// <summary>
    /// 充值接口
    /// </summary>
    /// <param name="orderNO">自己的订单号</param>
    /// <param name="productId">充值商品Id</param>
    /// <param name="productName">充值商品名称</param>
    /// <param name="productDesc">充值商品描述</param>
    /// <param name="price">充值价格</param>
    /// <param name="amount">道具数量</param>
	/// <param name="connection">是否需要在充值之前跳到Web（若connection等于reward id，那么点击订单完成按钮时无法进入reward界面 ，其他值则可以）</param>
    /// <param name="payEvent">回调方法</param>
    public void Pay(string orderNO, string productId, string productName, string productDesc, double price, int amount, int connection, PayEvent payEvent) {
        try {
			mCurrPayEvent = payEvent;
			// Example: connection 18 gives {"currency" : "USD", "connection" : 18}; a connection
			// of 0 or less sends only the currency. Currency is always USD.
			string ext = "{\"currency\" : \"USD\"}";
			if (connection > 0) {
				ext = "{\"currency\" : \"USD\", \"connection\" : " + connection + "}";
			}
            AndroidJavaClass jc = new AndroidJavaClass(SDK_CLASS_NAME);
			// Price and amount go to the native call as given; the result arrives in onFinish
			// under codes 500–502.
			jc.CallStatic("pay", orderNO, productId, productName, productDesc, price, amount, ext);
        }
        catch (Exception e) {
            Debug.LogException(e);
        }
    }
	
    /// <summary>
    /// 会员中心
    /// </summary>
    public void MemberCenter() {
        try {
			AndroidJavaClass jc = new AndroidJavaClass(SDK_CLASS_NAME);
			// No delegate is stored, so nothing reports back from the member center.
			jc.CallStatic("memberCenter", string.Empty);
		}
		catch (Exception e) {
			Debug.LogException(e);
		}		
	}

    /// <summary>
    /// 退出登录
    /// </summary>
    public void Logout(SDKEvent logoutEvent) {
        try {
			// Only a logout failure reaches this delegate; on success onFinish restarts the app
			// instead of calling it.
			mCurrLogoutEvent = logoutEvent;
			AndroidJavaClass jc = new AndroidJavaClass(SDK_CLASS_NAME);
			jc.CallStatic("logout", string.Empty);
		}
		catch (Exception e) {
			Debug.LogException(e);
		}
    }

    /// <summary>
    /// 退出游戏
    /// </summary>
    public void Exit(SDKEvent exitEvent) {
        try {
			// Exit success calls the delegate with true; both cancel and error call it with false.
			mCurrExitEvent = exitEvent;
            AndroidJavaClass jc = new AndroidJavaClass(SDK_CLASS_NAME);
			jc.CallStatic("exit", string.Empty);
		}
		catch (Exception e) {
			Debug.LogException(e);
		}
    }

    /// <summary>
    /// 分享
    /// </summary>
    public void Share(string title, string content, string url, SDKEvent shareEvent) {
        try {
			mCurrShareEvent = shareEvent;
			AndroidJavaClass jc = new AndroidJavaClass(SDK_CLASS_NAME);
			// The two trailing empty strings fill native parameters that this wrapper never sets.
			jc.CallStatic("share", title, content, url, string.Empty, string.Empty);
		}
		catch (Exception e) {
			Debug.LogException(e);
		}
	}

	/// <summary>
	/// 标记用户数据，当用户角色相关数据发生变化时，需要调用该方法。
	/// 接入检查项，这些数据纳入SDK数据分析系统，以便用于运营分析。
	/// 游戏后台开发文档 4.1 将游戏角色数据上报SDK开发文档
	/// </summary>
	/// <param name="roleId">角色ID（游戏自主生成，运营支持方整理）</param>
	/// <param name="roleName">角色名称（游戏自主生成，运营支持方整理）</param>
	/// <param name="roleLevel">角色等级</param>
	/// <param name="vipLevel">角色vip等级</param>
	/// <param name="serverId">区服id</param>
	/// <param name="serverName">区服名称</param>
	public void SetRoleInfo(string roleId, string roleName, int roleLevel, int vipLevel, string serverId, string serverName)
	{
		try
		{
			AndroidJavaClass jc = new AndroidJavaClass(SDK_CLASS_NAME);
			// Forwards the role snapshot with no callback; call it again whenever any of these
			// values change.
			jc.CallStatic("onRoleInfoLoaded", roleId, roleName, roleLevel, vipLevel, serverId, serverName, string.Empty);
		}
		catch (Exception e)
		{
			Debug.LogException(e);
		}
	}

	/// <summary>
	/// 获取登录的平台ID
	/// FCPlatform.PLATFORM_GUEST = 0
	/// FCPlatform.PLATFORM_FACEBOOK = 3
	/// </summary>
	/// <returns>The plat form identifier.</returns>
	public int GetLoginedPlatformId()
	{
		// -1 is what callers get when the native call throws, which no real platform id in the doc
		// comment uses.
		int id = -1;
		try
		{
			AndroidJavaClass jc = new AndroidJavaClass(SDK_CLASS_NAME);
			id = jc.CallStatic<int>("getLoginedPlatformId", string.Empty);
		}
		catch (Exception e)
		{
			Debug.LogException(e);
		}
		return id;
	}
	
	/// <summary>
	/// 获取Netease Match对应的渠道
	/// </summary>
	/// <returns>The net ease play_channel.</returns>
	public string GetNetEaseAppChannel()
	{
		// Returns an empty string if the native call fails; the three getters below follow the
		// same pattern.
		string playChannel = string.Empty;
		try
		{
			AndroidJavaClass jc = new AndroidJavaClass(SDK_CLASS_NAME);
			playChannel = jc.CallStatic<string>("getNetEaseAppChannel", string.Empty);
		}
		catch (Exception e)
		{
			Debug.LogException(e);
		}
		return playChannel;
	}
	
	/// <summary>
	/// 获取Netease Match对应的渠道
	/// </summary>
	/// <returns>The net ease channel.</returns>
	public string GetNetEaseChannel()
	{
		string channel = string.Empty;
		try
		{
			AndroidJavaClass jc = new AndroidJavaClass(SDK_CLASS_NAME);
			channel = jc.CallStatic<string>("getNetEaseChannel", string.Empty);
		}
		catch (Exception e)
		{
			Debug.LogException(e);
		}
		return channel;
	}
	
	/// <summary>
	/// 获取Netease Match对应的平台
	/// </summary>
	/// <returns>The net ease platform.</returns>
	public string GetNetEasePlatform()
	{
		string platform = string.Empty;
		try
		{
			AndroidJavaClass jc = new AndroidJavaClass(SDK_CLASS_NAME);
			platform = jc.CallStatic<string>("getNetEasePlatform", string.Empty);
		}
		catch (Exception e)
		{
			Debug.LogException(e);
		}
		return platform;
	}
	
	/// <summary>
	///  获取Netease Match对应的用户名
	/// </summary>
	/// <returns>The net ease username.</returns>
	public string GetNetEaseUsername()
	{
		string username = string.Empty;
		try
		{
			AndroidJavaClass jc = new AndroidJavaClass(SDK_CLASS_NAME);
			username = jc.CallStatic<string>("getNetEaseUsername", string.Empty);
		}
		catch (Exception e)
		{
			Debug.LogException(e);
		}
		return username;
	}
	#endregion

	#region SDK额外的接口
	/// <summary>
	/// 记录GM邮件等行为事件
	/// </summary>
	/// <param name="eventId">事件Id</param>
	/// <param name="eventDesc">事件备注</param>
	public void LogEvent(string eventId, string eventDesc) {
		try {
			AndroidJavaClass jc = new AndroidJavaClass(SDK_CLASS_NAME);
			jc.CallStatic("logEvent", eventId, eventDesc, string.Empty);
		}
		catch (Exception e) {
			Debug.LogException(e);
		}		
	}

	/// <summary>
	/// 记录教学开始事件
	/// </summary>
	public void TrackTutorialStart() {
		try {
			AndroidJavaClass jc = new AndroidJavaClass(SDK_CLASS_NAME);
			jc.CallStatic("trackTutorialStart");
		}
		catch (Exception e) {
			Debug.LogException(e);
		}		
	}

	/// <summary>
	/// 记录教学结束事件
	/// </summary>
	public void TrackTutorialComplete() {
		try {
			AndroidJavaClass jc = new AndroidJavaClass(SDK_CLASS_NAME);
			jc.CallStatic("trackTutorialComplete");
		}
		catch (Exception e) {
			Debug.LogException(e);
		}		
	}

	/// <summary>
	/// 记录角色创建事件
	/// </summary>
	public void TrackCreateCharacter() {
		try {
			AndroidJavaClass jc = new AndroidJavaClass(SDK_CLASS_NAME);
			jc.CallStatic("trackCreateCharacter");
		}
		catch (Exception e) {
			Debug.LogException(e);
		}		
	}

	/// <summary>
	/// 显示一个广告
	/// FCSDK.AdType_Tapjoy_Offwall   Tapjoy小型游戏专区
	/// FCSDK.AdType_AdColony_Video   Adcolony播放视频广告
	/// </summary>
	/// <param name="AdType">Ad type.</param>
	public void ShowAd(string AdType) {
		try {
			AndroidJavaClass jc = new AndroidJavaClass(SDK_CLASS_NAME);
			jc.CallStatic("showAd", AdType);
		}
		catch (Exception e) {
			Debug.LogException(e);
		}		
	}

	/// <summary>
	/// AdColony获取显示广告后接口给予的奖励名称
	/// </summary>
	/// <returns>The ad reward name.</returns>
	/// <param name="AdType">Ad type.</param>
	public string GetAdRewardName(string AdType) {
		// An empty name means either no reward or a failed call; callers cannot tell which.
		string AdRewardName = string.Empty;
		try {
			AndroidJavaClass jc = new AndroidJavaClass(SDK_CLASS_NAME);
			AdRewardName = jc.CallStatic<string>("getAdRewardName", AdType);
		}
		catch (Exception e) {
			Debug.LogException(e);
		}
		return AdRewardName;
	}

	/// <summary>
	/// AdColony获取显示广告后接口给予的奖励数量
	/// </summary>
	/// <returns>The ad reward amount.</returns>
	/// <param name="AdType">Ad type.</param>
	public int GetAdRewardAmount(string AdType) {
		// 0 is returned both for a zero reward and for a failed call.
		int AdRewardAmount = 0;
		try {
			AndroidJavaClass jc = new AndroidJavaClass(SDK_CLASS_NAME);
			AdRewardAmount = jc.CallStatic<int>("getAdRewardAmount", AdType);
		}
		catch (Exception e) {
			Debug.LogException(e);
		}
		return AdRewardAmount;
	}

	/// <summary>
	/// 显示FAQs窗口
	/// </summary>
	public void ShowFAQs() {
		try {
			AndroidJavaClass jc = new AndroidJavaClass(SDK_CLASS_NAME);
			jc.CallStatic("showFAQs");
		}
		catch (Exception e) {
			Debug.LogException(e);
		}		
	}

	/// <summary>
	/// 判断是否有会员计划功能
	/// </summary>
	/// <returns><c>true</c>, if member center was ased, <c>false</c> otherwise.</returns>
	public bool HasMemberCenter() {
		// The three Has* checks default to false, so a failed native call hides the feature.
		bool hasMemberCenter = false;
		try {
			AndroidJavaClass jc = new AndroidJavaClass(SDK_CLASS_NAME);
			hasMemberCenter = jc.CallStatic<bool>("hasMemberCenter");
		}
		catch (Exception e) {
			Debug.LogException(e);
		}
		return hasMemberCenter;
	}

	/// <summary>
	/// 判断是否有退出界面
	/// </summary>
	/// <returns><c>true</c>, if exit view was ased, <c>false</c> otherwise.</returns>
	public bool HasExitView() {
		bool hasExitView = false;
		try {
			AndroidJavaClass jc = new AndroidJavaClass(SDK_CLASS_NAME);
			hasExitView = jc.CallStatic<bool>("hasExitView");
		}
		catch (Exception e) {
			Debug.LogException(e);
		}
		return hasExitView;
	}
	
	/// <summary>
	/// 判断是否有注销功能
	/// </summary>
	/// <returns><c>true</c>, if logout was ased, <c>false</c> otherwise.</returns>
	public bool HasLogout() {
		bool hasLogout = false;
		try {
			AndroidJavaClass jc = new AndroidJavaClass(SDK_CLASS_NAME);
			hasLogout = jc.CallStatic<bool>("hasLogout");
		}
		catch (Exception e) {
			Debug.LogException(e);
		}
		return hasLogout;
	}

	/// <summary>
	/// 是否需要显示商品列表
	/// </summary>
	/// <returns><c>true</c>, if show product list was needed, <c>false</c> otherwise.</returns>
	public bool NeedShowProductList() {
		// Unlike the other checks this defaults to true, so when the native call fails the product
		// list is still shown.
		bool needShowProdcutList = true;
		try {
			AndroidJavaClass jc = new AndroidJavaClass(SDK_CLASS_NAME);
			needShowProdcutList = jc.CallStatic<bool>("needShowProductList", string.Empty);
		}
		catch (Exception e) {
			Debug.LogException(e);
		}
		return needShowProdcutList;
	}

	/// <summary>
	/// 判断是否需要绑定账户
	/// </summary>
	/// <returns><c>true</c>, if bind was needed, <c>false</c> otherwise.</returns>
	public bool NeedBind() {
		// Defaults to false when the native call fails.
		bool needBind = false;
		try {
			AndroidJavaClass jc = new AndroidJavaClass(SDK_CLASS_NAME);
			needBind = jc.CallStatic<bool>("needBind", string.Empty);
		}
		catch (Exception e) {
			Debug.LogException(e);
		}
		return needBind;
	}

	/// <summary>
	/// 注册绑定回调
	/// </summary>
	public void regBindCallback(SDKEvent bindEvent) {
		// Only stores the delegate; bind results come later through onFinish under code 600.
		mCurrBindEvent = bindEvent;
	}

	#endregion

	#region 推荐游戏订单游戏自行生成的辅助方法
	/// <summary>
    /// 生成订单号
    /// 根据规则生成的订单号可避免大区相互串单
    /// </summary>
    /// <returns>订单号</returns>
    /// <param name="productId">自定义，保持大小写</param>
    public string GenerateOrderNO(string productId)
    {
		// Example: productId "gem100", zone 3, character 12345, time 5000 gives
		// "gem100_3_12345_5000". The product id must not contain '_', or FetchProductId will
		// return only the part before its first underscore.
		return string.Format("{0}_{1}_{2}_{3}", productId, GameLogin.currZone, GameManager.UserInfoMgr.MyCharID, GameManager.TimeMgr.GetNowTime());
    }
    
	/// <summary>
    /// 获取商品id(与 GenerateOrderNO() 的首元素成对调用)
    /// 如未调用上个方法生成，需要自行根据下面的规则获取
    /// </summary>
    /// <returns>商品 id</returns>
    public string FetchProductId(string gameOrderNO)
    {
        char[] delimiters = new char[] { '_' };
        // Split on a non-null string always yields at least one element, so an empty order number
        // returns an empty string; a null order number throws here.
        string[] args = gameOrderNO.Split(delimiters);

        if (args.Length > 0)
        {
            return args[0];
        }
        return string.Empty;
    }
    #endregion

    /// <summary>
    /// SDK回调统一方法
    /// </summary>
    /// <param name="args">Arguments.</param>
    private void onFinish(string args) {
		Debug.Log("FCSDK onFinish.");
		// The payload must be a JSON object; MiniJSON turns it into a string-keyed dictionary, and
		// any other shape fails this cast.
		Dictionary<string, object> argsMap = (Dictionary<string, object>)Facebook.MiniJSON.Json.Deserialize(args);
		// MiniJSON reads integers as long, so the code is narrowed to int before the switch.
		int errCode = (int)inch.mobile.utils.FCCollectionUtils.GetLong(argsMap, FC_ERROR_CODE);
		switch (errCode) {
		case FC_INIT_SUCCESS:
			if (mCurrInitEvent != null) {
				mCurrInitEvent(true);
			}
			break;
		case FC_INIT_ERROR:
			if (mCurrInitEvent != null) {
				mCurrInitEvent(false);
			}
			break;
		case FC_LOGIN_SUCCESS:
			string userId = inch.mobile.utils.FCCollectionUtils.GetString(argsMap, FC_USER_ID);
			string token = inch.mobile.utils.FCCollectionUtils.GetString(argsMap, FC_TOKEN);
			Debug.Log("FCSDK onFinish. sdkUserId : " + (sdkUserId == null ? "empty" : sdkUserId) + ", userId : " + userId);
			// A login is accepted and reported when no user is recorded yet or
			// GameManager.GameState is 0. After that, a different user id restarts the app, and
			// the same id is ignored without calling the login delegate.
			if( sdkUserId == null || GameManager.GameState == 0)
			{
				sdkUserId = userId;
				if (mCurrLoginEvent != null) {
					mCurrLoginEvent(true, userId, token);
				}
			}
			else if( !sdkUserId.Equals(userId) )
			{
				Debug.Log("FCSDK onFinish. sdkUserId mismatch, call RestartApp");
				inch.mobile.utils.FCUtils.Instance.RestartApp();
			}
			else{
				Debug.Log("FCSDK onFinish. same userId, do nothing");
			}
			break;
		// Cancel and error are reported the same way, as failure with null user id and token.
		case FC_LOGIN_CANCEL:
		case FC_LOGIN_ERROR:
			if (mCurrLoginEvent != null) {
				mCurrLoginEvent(false, null, null);
			}
			break;
		case FC_PAY_SUCCESS:
			// The game order number is passed back so the caller can match the result to the order
			// it sent to Pay.
			string gameOrderNO = inch.mobile.utils.FCCollectionUtils.GetString(argsMap, FC_ORDERNO);
			string sdkOrderNO = inch.mobile.utils.FCCollectionUtils.GetString(argsMap, FC_SDK_ORDERNO);
			if (mCurrPayEvent != null) {
				mCurrPayEvent(true, gameOrderNO, sdkOrderNO);
			}
			break;
		// Cancel and error both report failure with the game order number and a null SDK order
		// number.
		case FC_PAY_CANCEL:
			gameOrderNO = inch.mobile.utils.FCCollectionUtils.GetString(argsMap, FC_ORDERNO);
			if (mCurrPayEvent != null) {
				mCurrPayEvent(false, gameOrderNO, null);
			}
			break;
		case FC_PAY_ERROR:
			gameOrderNO = inch.mobile.utils.FCCollectionUtils.GetString(argsMap, FC_ORDERNO);
			if (mCurrPayEvent != null) {
				mCurrPayEvent(false, gameOrderNO, null);
			}
			break;
		case FC_LOGOUT_SUCCESS:
			// A successful logout restarts the app, and the logout delegate is not called.
			inch.mobile.utils.FCUtils.Instance.RestartApp();
			break;
		case FC_LOGOUT_ERROR:
			if (mCurrLogoutEvent != null) {
				mCurrLogoutEvent(false);
			}
			break;
		case FC_EXIT_SUCCESS:
			if (mCurrExitEvent != null) {
				mCurrExitEvent(true);
			}
			break;
		case FC_EXIT_CANCEL:
		case FC_EXIT_ERROR:
			if (mCurrExitEvent != null) {
				mCurrExitEvent(false);
			}
			break;
		case FC_BIND_SUCCESS:
			if (mCurrBindEvent != null) {
				mCurrBindEvent(true);
			}
			break;
		case FC_SHARE_SUCCESS:
			if (mCurrShareEvent != null) {
				mCurrShareEvent(true);
			}
			break;
		case FC_SHARE_ERROR:
			if (mCurrShareEvent != null) {
				mCurrShareEvent(false);
			}
			break;
		// Unlisted codes, including FC_LOGOUT_SUCCESS's neighbours outside this switch, are
		// silently ignored.
		default:
			break;
		}
	}
	
	/// <summary>
	/// Google支付
	/// </summary>
	public void GooglePay(string productId,  uint charId, int mallId)
	{
		try
		{
			this.mCurrentProductKey = productId;
			this.mCurrentCharId = charId;
            // The mall entry supplies how much virtual currency this purchase grants; if the
            // lookup throws, the error is logged and the store call is never made.
            var mallGoodInfoC = DataReaderClassEx<inch.dramevo.MallGoodInfoC, MallGoodInfoC_Reader>.getInstance().getInfo(mallId);
			this.mCurrentVirtualCurrency = mallGoodInfoC.NormalSellNum.GetValue();
			AndroidJavaClass jc = new AndroidJavaClass("com.selrivik.google.unity.GoogleUnityManager");
			// The native side is told to report back to onGooglePayFinish on this object, with the
			// character id sent as a string.
			jc.CallStatic("pay", _instance.name, "onGooglePayFinish", productId,  charId.ToString());
		}
		catch (Exception e)
		{
			Debug.LogException(e);
		}
	}
	
	private void onGooglePayFinish(string args) 
	{
		Debug.Log("FCSDK onGooglePayFinish. args = " + args);
		// Only signature and sigData go on to server verification.
		Dictionary<string, object> argsMap = (Dictionary<string, object>)Facebook.MiniJSON.Json.Deserialize(args);
		
		string signature = inch.mobile.utils.FCCollectionUtils.GetString(argsMap, "signature");
		string sigData = inch.mobile.utils.FCCollectionUtils.GetString(argsMap, "sigData");
		string productId = inch.mobile.utils.FCCollectionUtils.GetString(argsMap, "productId");

        StartCoroutine(CompleteIAPCoroutine(signature, sigData));
    }

    private IEnumerator CompleteIAPCoroutine(string signature, string sigData)
    {
        // This string is only logged; HttpPost builds the actual request body from the same two
        // values as form fields.
        string content = string.Format("data={0}&sign={1}", WWW.EscapeURL(sigData), WWW.EscapeURL(signature));
        Debug.Log("IAP complete content = " + content);

        var www = HttpPost(GoogleNotifyUrl, sigData, signature);
        // Yielding the WWW suspends the coroutine until the request has finished or failed.
        yield return www;

        // check for errors
        if (string.IsNullOrEmpty(www.error))
        {
            string result = System.Text.Encoding.UTF8.GetString(www.bytes);
            Debug.Log("FCSDK CompleteIAPCoroutine. result = " + result);
            // The purchase counts as confirmed when the response body contains "ok" anywhere. The
            // reward is one diamond entry whose count is mCurrentVirtualCurrency cast to int.
            if(result != null && result.Contains("ok")){
				List<UI_Struct_ComplexItem> rewardList = new List<UI_Struct_ComplexItem>();
				rewardList.Add(RewardUtils.Parse(inch.dramevo.RewardContentType.RCT_DIAMOND, (int)this.mCurrentVirtualCurrency, 0));
				HomelandUIMnger.Push(UI_Manager.UI_ObjectType.ResObject_GetItem, rewardList, UIOpenOption.None);
            }else{
                ShowBuyFailedWnd();
            }
        }
        else
        {
            // error!
            Debug.Log("FCSDK CompleteIAPCoroutine error. error = " + www.error);
            // A network error and an unconfirmed response both lead to the same failure window.
            ShowBuyFailedWnd();
        }
        
        // The request is disposed on every path, after its bytes and error have been read.
        www.Dispose();
    }

    private void ShowBuyFailedWnd()
    {
        // The two numbers are string ids looked up in the Hints string table for the window's
        // title and text.
        HomelandUIMnger.ShowConfirmWnd(EConfirmWndType.OkWnd, UIOpenOption.None, 3062, 3063, StringReader_Type_Enum.Hints);
    }

    private WWW HttpPost(string url, string data, string sign)
    {
        // Supplying a WWWForm makes WWW send a form-encoded POST with data and sign fields.
        WWWForm form = new WWWForm();
        form.AddField("data", data);
        form.AddField("sign", sign);
        WWW www = new WWW(url, form);
        return www;
    }
}
