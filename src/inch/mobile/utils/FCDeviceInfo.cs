namespace inch.mobile.utils
{
	/// <summary>
	/// What FCUtils.GetDeviceInfo tells of the device the game runs on.
	/// </summary>
	public class FCDeviceInfo
	{
		public string brand;
		public string deviceName;
		public string CPUName;
		public int CPUCoreNum;
		public int CPUFreq;
		public string OSName;
		public string OSVersion;
		public string macAdress;
		public string deviceID;
	}
}
