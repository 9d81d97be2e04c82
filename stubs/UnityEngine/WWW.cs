// Stand-in of the Unity engine: UnityEngine.WWW. A file:// URL (or a plain path) is read at once;
// an http:// or https:// URL is fetched in the background through System.Net.Http, only from this
// machine (localhost / 127.x / ::1): any other host fails with an error and is never called.
// A coroutine that yields a WWW resumes when it is done.
using System;
using System.IO;
using System.Net;
using System.Net.Http;
using System.Text;
using System.Threading.Tasks;

namespace UnityEngine
{
	public sealed class WWW : IDisposable
	{
		private static HttpClient s_Client = new HttpClient();

		private string m_Url;

		private byte[] m_Bytes;

		private string m_Error;

		private Task m_Task;

		private AssetBundle m_AssetBundle;

		public WWW(string url)
			: this(url, null, null)
		{
		}

		public WWW(string url, WWWForm form)
			: this(url, form.data, form.headers)
		{
		}

		public WWW(string url, byte[] postData, System.Collections.Hashtable headers)
		{
			this.m_Url = url;
			Uri uri;
			if (url != null && url.StartsWith("file://", StringComparison.OrdinalIgnoreCase))
			{
				this.ReadFile(Uri.UnescapeDataString(url.Substring(7)));
			}
			else if (url != null && Uri.TryCreate(url, UriKind.Absolute, out uri) && (uri.Scheme == "http" || uri.Scheme == "https"))
			{
				if (!WWW.IsLocal(uri))
				{
					this.m_Error = "Couldn't resolve host '" + uri.Host + "'";
				}
				else
				{
					this.m_Task = Task.Run(() => this.Fetch(uri, postData, headers));
				}
			}
			else if (url != null && File.Exists(url))
			{
				this.ReadFile(url);
			}
			else
			{
				this.m_Error = "<url> malformed";
			}
		}

		private static bool IsLocal(Uri uri)
		{
			if (uri.IsLoopback)
			{
				return true;
			}
			IPAddress ip;
			return IPAddress.TryParse(uri.Host, out ip) && IPAddress.IsLoopback(ip);
		}

		private void ReadFile(string path)
		{
			try
			{
				this.m_Bytes = File.ReadAllBytes(path);
			}
			catch (Exception)
			{
				this.m_Error = "Couldn't open file " + path;
			}
		}

		private async Task Fetch(Uri uri, byte[] postData, System.Collections.Hashtable headers)
		{
			try
			{
				HttpRequestMessage request = new HttpRequestMessage(postData == null ? HttpMethod.Get : HttpMethod.Post, uri);
				if (postData != null)
				{
					request.Content = new ByteArrayContent(postData);
					request.Content.Headers.TryAddWithoutValidation("Content-Type", "application/x-www-form-urlencoded");
				}
				if (headers != null)
				{
					foreach (System.Collections.DictionaryEntry h in headers)
					{
						string key = h.Key.ToString();
						string value = h.Value == null ? string.Empty : h.Value.ToString();
						if (!request.Headers.TryAddWithoutValidation(key, value) && request.Content != null)
						{
							request.Content.Headers.Remove(key);
							request.Content.Headers.TryAddWithoutValidation(key, value);
						}
					}
				}
				HttpResponseMessage response = await WWW.s_Client.SendAsync(request).ConfigureAwait(false);
				byte[] body = await response.Content.ReadAsByteArrayAsync().ConfigureAwait(false);
				if (!response.IsSuccessStatusCode)
				{
					this.m_Error = (int)response.StatusCode + " " + response.ReasonPhrase;
				}
				this.m_Bytes = body;
			}
			catch (Exception e)
			{
				this.m_Error = e.InnerException != null ? e.InnerException.Message : e.Message;
			}
		}

		public bool isDone
		{
			get { return this.m_Task == null || this.m_Task.IsCompleted; }
		}

		public float progress
		{
			// Only 0 before the fetch ends and 1 after, with no fraction in between, unlike Unity,
			// which reports how much of the download has arrived.
			get { return this.isDone ? 1f : 0f; }
		}

		public string error
		{
			get { return this.isDone ? this.m_Error : null; }
		}

		public byte[] bytes
		{
			get { return this.isDone && this.m_Bytes != null ? this.m_Bytes : new byte[0]; }
		}

		public int size
		{
			get { return this.bytes.Length; }
		}

		public string text
		{
			get
			{
				byte[] b = this.bytes;
				// a UTF-8 byte order mark is dropped, as Unity does
				if (b.Length >= 3 && b[0] == 0xEF && b[1] == 0xBB && b[2] == 0xBF)
				{
					return Encoding.UTF8.GetString(b, 3, b.Length - 3);
				}
				return Encoding.UTF8.GetString(b);
			}
		}

		public Texture2D texture
		{
			get
			{
				// The texture gets its size from a PNG or JPEG header but keeps blank pixels, and
				// other bytes leave a blank 2 by 2 texture, whereas Unity decodes the image.
				Texture2D t = new Texture2D(2, 2);
				t.LoadImage(this.bytes);
				return t;
			}
		}

		public AssetBundle assetBundle
		{
			get
			{
				if (this.m_AssetBundle == null && this.isDone && this.m_Error == null)
				{
					this.m_AssetBundle = AssetBundle.CreateFromMemoryImmediate(this.bytes);
				}
				return this.m_AssetBundle;
			}
		}

		/// <summary>
		/// Does nothing here, so a background fetch still runs on and fills the fields, whereas
		/// Unity's Dispose stops the download.
		/// </summary>
		public void Dispose()
		{
		}

		public static string EscapeURL(string s)
		{
			return WebUtility.UrlEncode(s);
		}
	}
}
