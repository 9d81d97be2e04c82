// Stand-in of the native sign-in SDK that FCSDK reaches through AndroidJavaClass
// ("com.selrivik.platform.core.unity.FCUnityManager"). Like the SDK, it answers by sending a JSON
// string to the method and object named at init (FCSDK.onFinish on _GameManager): init succeeds;
// login succeeds with the user id and token of the settings GAME_SDK_USER and GAME_SDK_TOKEN
// ("player" and "local" when unset); pay answers unpaid; the member centre and logout are offered
// when the settings GAME_SDK_MEMBER_CENTER and GAME_SDK_LOGOUT are "1" (a logout then succeeds, as
// the switch of account, otherwise it answers its error code); exit and share answer with their
// error codes; as the ad service, a video ad rewards AdReward diamonds and showAd plays it to its
// end (the client waits on no answer: the ad service's server credits the reward); every other
// query answers nothing (false, 0 or null). The host registers it with Register().
using System;
using System.Collections.Generic;
using System.Text.Json;
using UnityEngine;

namespace FCUnitySDK
{
	public static class FCUnityManager
	{
		public const string ClassName = "com.selrivik.platform.core.unity.FCUnityManager";
		public const int AdReward = 5;
		public const string AdRewardName = "Diamonds";

		private static string s_Receiver;
		private static string s_Method;

		public static void Register()
		{
			EngineHost.RegisterJavaClass(FCUnityManager.ClassName, FCUnityManager.Call);
		}

		private static object Call(string method, object[] args)
		{
			switch (method)
			{
			case "init":
				FCUnityManager.s_Receiver = (string)args[0];
				FCUnityManager.s_Method = (string)args[1];
				FCUnityManager.Answer(100, null);
				break;
			case "login":
				FCUnityManager.Answer(200, new Dictionary<string, object>
				{
					{ "userId", FCUnityManager.Setting("GAME_SDK_USER", "player") },
					{ "token", FCUnityManager.Setting("GAME_SDK_TOKEN", "local") }
				});
				break;
			case "pay":
				FCUnityManager.Answer(502, new Dictionary<string, object> { { "orderNO", args[0] }, { "errDesc", "not paid" } });
				break;
			case "logout":
				FCUnityManager.Answer(FCUnityManager.Offers("GAME_SDK_LOGOUT") ? 300 : 301, null);
				break;
			case "hasLogout":
				return FCUnityManager.Offers("GAME_SDK_LOGOUT");
			case "hasMemberCenter":
				return FCUnityManager.Offers("GAME_SDK_MEMBER_CENTER");
			case "exit":
				FCUnityManager.Answer(402, null);
				break;
			case "share":
				FCUnityManager.Answer(701, null);
				break;
			case "getAdRewardAmount":
				return FCUnityManager.AdReward;
			case "getAdRewardName":
				return FCUnityManager.AdRewardName;
			}
			return null;
		}

		/// <summary>
		/// Whether the account offers the service the setting names ("1": offered).
		/// </summary>
		private static bool Offers(string setting)
		{
			return FCUnityManager.Setting(setting, "0") == "1";
		}

		private static string Setting(string name, string unset)
		{
			string value = Environment.GetEnvironmentVariable(name);
			return string.IsNullOrEmpty(value) ? unset : value;
		}

		private static void Answer(int errCode, Dictionary<string, object> fields)
		{
			Dictionary<string, object> result = fields ?? new Dictionary<string, object>();
			result["errCode"] = errCode;
			GameObject receiver = GameObject.Find(FCUnityManager.s_Receiver);
			if (receiver != null)
			{
				receiver.SendMessage(FCUnityManager.s_Method, JsonSerializer.Serialize(result));
			}
		}
	}
}
