using System;
using System.Collections.Generic;

namespace inch.mobile.utils
{
	/// <summary>
	/// Reads typed values out of the maps that the platform SDK's JSON answers decode to. A missing
	/// key or an empty value gives 0 or null.
	/// </summary>
	public static class FCCollectionUtils
	{
		public static long GetLong(Dictionary<string, object> map, string key)
		{
			object value;
			if (map == null || !map.TryGetValue(key, out value) || value == null)
			{
				return 0;
			}
			return Convert.ToInt64(value);
		}

		public static string GetString(Dictionary<string, object> map, string key)
		{
			object value;
			if (map == null || !map.TryGetValue(key, out value) || value == null)
			{
				return null;
			}
			return value.ToString();
		}
	}
}
