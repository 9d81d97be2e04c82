// Stand-in of the Unity engine: UnityEngine.WWWForm, form fields sent url-encoded by WWW.
using System.Collections;
using System.Collections.Generic;
using System.Net;
using System.Text;

namespace UnityEngine
{
	public sealed class WWWForm
	{
		private List<KeyValuePair<string, string>> m_Fields = new List<KeyValuePair<string, string>>();

		public void AddField(string fieldName, string value)
		{
			this.m_Fields.Add(new KeyValuePair<string, string>(fieldName, value ?? string.Empty));
		}

		public Hashtable headers
		{
			get
			{
				Hashtable h = new Hashtable();
				h["Content-Type"] = "application/x-www-form-urlencoded";
				return h;
			}
		}

		public byte[] data
		{
			get
			{
				StringBuilder sb = new StringBuilder();
				foreach (KeyValuePair<string, string> f in this.m_Fields)
				{
					if (sb.Length > 0)
					{
						sb.Append('&');
					}
					sb.Append(WebUtility.UrlEncode(f.Key)).Append('=').Append(WebUtility.UrlEncode(f.Value));
				}
				return Encoding.UTF8.GetBytes(sb.ToString());
			}
		}
	}
}
