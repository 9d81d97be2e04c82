/*
 * Keeps a single SelrivikSDK component in the scene, plus a set of static connection and link
 * settings. Init finds or creates the GameObject named "SelrivikSDK", attaches the component if
 * the object lacks one, and stores it for the SelriVikSDK property, which returns null before Init
 * runs. SetSelrivikUrl rebuilds the three platform endpoints from one root, and OpenWebUrl passes
 * a URL to Unity's Application.OpenURL.
 */
using System.Security.Cryptography.X509Certificates;
using System.Security.Cryptography;
using UnityEngine;
using Facebook;

public class SelrivikSDK : MonoBehaviour
{
	private const string AppId = "2";
	private const string AppKey = "YOUR_APP_KEY";

    static SelrivikSDK msSelrivikSDK;
	
	public static string SelrivikAgentIp;
	public static string SelrivikAgentPort;
	
	public static string FacebookAgentIp;
	public static string FacebookAgentPort;
	
	public static string AppStoreAppUrl;
	public static string AppStorePaymentNotifyUrl;
	
	public static string FBUrl;	
	public static string ForumUrl;

    /// <summary>
    /// Defaults, used until SetSelrivikUrl replaces all three.
    /// </summary>
    static string PlatformLoginUrl = "http://api.gameplatform.example/game/Appcenter/platformlogin";
    static string PlatformRegisterUrl = "http://api.gameplatform.example/game/appcenter/platformregster";
    static string PlatformPasswordUrl = "http://api.gameplatform.example/game/appcenter/getpasswd";
	

	public static string SharePic;
	
	public static SelrivikSDK SelriVikSDK {
		get {
			return msSelrivikSDK;
		}
	}
	
	/// <summary>
	/// Reuses the GameObject named "SelrivikSDK" if one exists, so the scene never gets two; a new
	/// one is parented under gCtl.
	/// </summary>
	public static SelrivikSDK Init (GameObject gCtl)
	{
		GameObject gObj =  GameObject.Find("SelrivikSDK");
		if(null == gObj)
		{
			gObj = new GameObject();
			gObj.name = "SelrivikSDK";
			// gCtl is dereferenced only on this creation path, so a null gCtl throws only when no
			// existing object was found.
			gObj.transform.parent = gCtl.transform;
		}
		
		// Checking for an existing component before AddComponent keeps a reused object from
		// carrying two SelrivikSDK components.
		msSelrivikSDK = gObj.GetComponent<SelrivikSDK>();
		if(null == msSelrivikSDK)
		{
			msSelrivikSDK = gObj.AddComponent<SelrivikSDK>();
		}
		
		return msSelrivikSDK;
	}
	
	public static void SetSelrivikUrl(string urlRoot)
	{
		// Plain concatenation: a root ending in "/" gives "//" before each path; for example, root
		// "r/" becomes "r//platformlogin".
		PlatformLoginUrl = urlRoot + "/platformlogin";
		PlatformRegisterUrl = urlRoot + "/platformregster";
		PlatformPasswordUrl = urlRoot + "/getpasswd";
	}
	
	public static void OpenWebUrl(string url)
	{
		Application.OpenURL(url);
	}
	
    public static void FaceBookShare(string caption, string name, FacebookDelegate callBack)
	{

	}
	
	public static void QuickEnter()
	{
		
	}

    public static void Regist ( string username, string password )
	{
	}

    public static void Login( string username, string password )
	{
		
	}
	
	public static void BindAccount(string username, string password)
	{
		
	}
	
	public static void AppStoreBuy(string key, uint count, uint charId, int mallId)
	{

	}
}
