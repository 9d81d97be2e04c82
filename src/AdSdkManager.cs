/*
 * Holds a per-user record struct and a singleton scene component that keeps one copy of it. Init
 * finds a GameObject named "AdSdkManager" or creates one under gCtl, adds the AdSdkManager
 * component if it is missing, and stores that instance in the static field that ADSDKMgr returns.
 * ADSDKMgr stays null until Init has run. myUserInfo keeps the struct's default values, with null
 * strings and zeros, until SDK_InitUserInfo fills it.
 */
using UnityEngine;

public struct SDK_UserInfo{
	private string name;
	private byte gender;
	private string userId;
	private string currentCode;
	private string refId;
	private string accountType;
	private int level;

	/// <summary>
	/// currentCode is always set to "USD" here, whatever the arguments are. The other six fields
	/// are stored exactly as they are passed in.
	/// </summary>
	public SDK_UserInfo(string _name, byte _gender, string _userId, string _accountType, int _level, string refid){
		this.name = _name;
		this.gender = _gender;
		this.userId = _userId;
		this.currentCode = "USD";
		this.accountType = _accountType;
		this.level = _level;
		this.refId = refid;
	}

	public string Name{
		get {
			return this.name;
		}
	}
	
	public byte Gender{
		get{
			return this.gender;
		}
	}
	
	public string UserId{
		get{
			return this.userId;
		}
	}
	
	public string CurrentCode{
		get{
			return this.currentCode;
		}
		set{
			this.currentCode = value;
		}
	}

	public string RefId{
		get{
			return this.refId;
		}
	}

	public string AccountType{
		get{
			return this.accountType;
		}
		set{
			this.accountType = value;
		}
	}

	public int Level{
		get{
			return this.level;
		}
		set{
			this.level = value;
		}
	}
}

public class AdSdkManager : MonoBehaviour
{
	// 设置为静态属性
	private static AdSdkManager AdSdkMgr = null;
	/// <summary>
	/// Returns null until Init has assigned the instance.
	/// </summary>
	public static AdSdkManager ADSDKMgr{
		get{
			return AdSdkMgr;
		}
	}

	public SDK_UserInfo myUserInfo;

	/// <summary>
	/// gCtl is read only when no object named "AdSdkManager" exists yet. In that case it must be
	/// non-null because its transform becomes the new object's parent. An object that already
	/// exists keeps its current parent.
	/// </summary>
	public static AdSdkManager Init(GameObject gCtl){
		GameObject _AdSdkMgrObj = GameObject.Find("AdSdkManager");
		if (_AdSdkMgrObj == null){
			_AdSdkMgrObj = new GameObject();
			_AdSdkMgrObj.name = "AdSdkManager";
			_AdSdkMgrObj.transform.parent = gCtl.transform;
		}
		
		AdSdkMgr = _AdSdkMgrObj.GetComponent<AdSdkManager>();
		if (AdSdkMgr == null){
			AdSdkMgr =  _AdSdkMgrObj.AddComponent<AdSdkManager>();
		}

		return AdSdkMgr;
	}

	void Start ()
	{
	}

	void OnApplicationPause(bool pause)
	{
	}

	void OnDestroy()
	{
	}

	public void SDK_InitUserInfo(string usernameStr, uint userId, int level){
		// Gender is fixed at 0 and the "USD" argument fills the accountType slot. The uint id
		// becomes a decimal string, so 42 is stored as "42".
		myUserInfo = new SDK_UserInfo(usernameStr, 0, userId.ToString(), "USD", level, "abc");
	}

	public void SDK_RegisterEvent(){
	}

	public void SDK_LoginEvent(){
	}

	public void SDK_PurchaseRequestEvent(string orderId, string iapId, double currencyAmount, double virtualCurrencyAmount, string paymentType){
	}

	public void SDK_PurchaseSuccessEvent(string orderId, double currencyAmount, double virtualCurrencyAmount){
	}

	public void SDK_OtherEvent(){
	}
}
