// Stand-in of the Unity engine: UnityEngine.Texture2D. It keeps its pixels (blank until set);
// LoadImage reads the size from a PNG or JPEG header and leaves the pixels blank.
using System;

namespace UnityEngine
{
	public class Texture2D : Texture
	{
		private Color[] m_Pixels;

		public Texture2D(int width, int height)
			: this(width, height, TextureFormat.ARGB32, true)
		{
		}

		public Texture2D(int width, int height, TextureFormat format, bool mipmap)
		{
			this.m_Width = width;
			this.m_Height = height;
			this.format = format;
			this.mipmapCount = mipmap ? 1 : 0;
		}

		public TextureFormat format { get; private set; }

		public int mipmapCount { get; private set; }

		private Color[] Pixels
		{
			get
			{
				int n = Math.Max(0, this.m_Width * this.m_Height);
				if (this.m_Pixels == null || this.m_Pixels.Length != n)
				{
					this.m_Pixels = new Color[n];
				}
				return this.m_Pixels;
			}
		}

		public void SetPixel(int x, int y, Color color)
		{
			if (x >= 0 && y >= 0 && x < this.m_Width && y < this.m_Height)
			{
				this.Pixels[y * this.m_Width + x] = color;
			}
		}

		public void Apply()
		{
		}

		public bool LoadImage(byte[] data)
		{
			int w, h;
			if (!Texture2D.ReadImageSize(data, out w, out h))
			{
				return false;
			}
			this.m_Width = w;
			this.m_Height = h;
			this.m_Pixels = null;
			return true;
		}

		internal static bool ReadImageSize(byte[] data, out int width, out int height)
		{
			width = 0;
			height = 0;
			if (data == null)
			{
				return false;
			}
			// PNG: signature, then the IHDR chunk with big-endian width and height
			if (data.Length >= 24 && data[0] == 0x89 && data[1] == (byte)'P' && data[2] == (byte)'N' && data[3] == (byte)'G')
			{
				width = data[16] << 24 | data[17] << 16 | data[18] << 8 | data[19];
				height = data[20] << 24 | data[21] << 16 | data[22] << 8 | data[23];
				return true;
			}
			// JPEG: walk the segments up to a start-of-frame marker
			if (data.Length >= 4 && data[0] == 0xFF && data[1] == 0xD8)
			{
				int i = 2;
				while (i + 9 < data.Length)
				{
					if (data[i] != 0xFF)
					{
						return false;
					}
					byte marker = data[i + 1];
					int len = data[i + 2] << 8 | data[i + 3];
					if (marker >= 0xC0 && marker <= 0xCF && marker != 0xC4 && marker != 0xC8 && marker != 0xCC)
					{
						height = data[i + 5] << 8 | data[i + 6];
						width = data[i + 7] << 8 | data[i + 8];
						return true;
					}
					i += 2 + len;
				}
			}
			return false;
		}
	}
}
