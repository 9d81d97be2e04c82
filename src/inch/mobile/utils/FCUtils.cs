using System;
using System.Globalization;
using System.IO;
using System.Net.NetworkInformation;
using System.Runtime.InteropServices;
using UnityEngine;

namespace inch.mobile.utils
{
	/// <summary>
	/// The platform helper: the package's region, the config server, the packaged assets, the
	/// device and the system language. The region and the config server come from the settings
	/// GAME_PKG_REGION (NA, SA, CN, TW, or NONE for the package with no region) and GAME_CONF_SERVER (environment), the config server
	/// being this machine unless the setting names another.
	/// </summary>
	public class FCUtils
	{
		private const string ConfServerSetting = "GAME_CONF_SERVER";
		private const string PkgRegionSetting = "GAME_PKG_REGION";
		private const string DefaultConfServer = "http://127.0.0.1:8080";

		private static FCUtils smThis;

		private FCUtils()
		{
		}

		public static FCUtils Instance
		{
			get
			{
				if (smThis == null)
				{
					smThis = new FCUtils();
				}
				return smThis;
			}
		}

		public PkgRegionType GetPackageRegion()
		{
			string region = Environment.GetEnvironmentVariable(PkgRegionSetting);
			PkgRegionType type;
			if (!string.IsNullOrEmpty(region) && Enum.TryParse<PkgRegionType>(region, true, out type))
			{
				return type;
			}
			return PkgRegionType.NA;
		}

		/// <summary>
		/// The address of the server that hands out the login and patch server addresses.
		/// </summary>
		public string GetConfServerAddr()
		{
			string addr = Environment.GetEnvironmentVariable(ConfServerSetting);
			if (string.IsNullOrEmpty(addr))
			{
				return DefaultConfServer;
			}
			return addr;
		}

		/// <summary>
		/// The bytes of a file packaged with the game (a path under the package's assets), or null.
		/// </summary>
		public byte[] GetAssetsData(string assetPath)
		{
			string path = Path.Combine(Application.streamingAssetsPath, assetPath);
			if (!File.Exists(path))
			{
				return null;
			}
			return File.ReadAllBytes(path);
		}

		/// <summary>
		/// The system language as "language-region" in lower case, e.g. "zh-cn".
		/// </summary>
		public string GetSystemLang()
		{
			return CultureInfo.CurrentUICulture.Name.ToLowerInvariant();
		}

		/// <summary>
		/// Starts the game over from its first scene.
		/// </summary>
		public void RestartApp()
		{
			Application.LoadLevel(0);
		}

		public FCDeviceInfo GetDeviceInfo()
		{
			FCDeviceInfo info = new FCDeviceInfo();
			info.brand = string.Empty;
			info.deviceName = Environment.MachineName;
			info.CPUName = RuntimeInformation.ProcessArchitecture.ToString();
			info.CPUCoreNum = Environment.ProcessorCount;
			info.CPUFreq = 0;
			info.OSName = RuntimeInformation.OSDescription;
			info.OSVersion = Environment.OSVersion.VersionString;
			info.macAdress = string.Empty;
			foreach (NetworkInterface nic in NetworkInterface.GetAllNetworkInterfaces())
			{
				if (nic.NetworkInterfaceType != NetworkInterfaceType.Loopback && nic.GetPhysicalAddress().GetAddressBytes().Length > 0)
				{
					info.macAdress = nic.GetPhysicalAddress().ToString();
					break;
				}
			}
			info.deviceID = GameHelper.GetMd5Hash(info.deviceName + info.macAdress);
			return info;
		}
	}
}
