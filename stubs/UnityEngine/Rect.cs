// Stand-in of the Unity engine: UnityEngine.Rect, an axis-aligned 2D rectangle.
using System;

namespace UnityEngine
{
	/// <summary>
	/// Stores left, top, width and height. Setting xMin or yMin keeps the far edge fixed, so
	/// setting xMin to 4 on (0, 0, 10, 5) gives width 6. Contains counts points on the min edges
	/// but not on the max edges.
	/// </summary>
	[Serializable]
	public struct Rect
	{
		private float m_XMin;

		private float m_YMin;

		private float m_Width;

		private float m_Height;

		public Rect(float left, float top, float width, float height)
		{
			this.m_XMin = left;
			this.m_YMin = top;
			this.m_Width = width;
			this.m_Height = height;
		}

		public float x { get { return this.m_XMin; } set { this.m_XMin = value; } }

		public float y { get { return this.m_YMin; } set { this.m_YMin = value; } }

		public float width { get { return this.m_Width; } set { this.m_Width = value; } }

		public float height { get { return this.m_Height; } set { this.m_Height = value; } }

		public Vector2 size
		{
			get { return new Vector2(this.m_Width, this.m_Height); }
			set
			{
				this.m_Width = value.x;
				this.m_Height = value.y;
			}
		}

		public float xMin
		{
			get { return this.m_XMin; }
			set
			{
				float xMax = this.xMax;
				this.m_XMin = value;
				this.m_Width = xMax - this.m_XMin;
			}
		}

		public float yMin
		{
			get { return this.m_YMin; }
			set
			{
				float yMax = this.yMax;
				this.m_YMin = value;
				this.m_Height = yMax - this.m_YMin;
			}
		}

		public float xMax
		{
			get { return this.m_Width + this.m_XMin; }
			set { this.m_Width = value - this.m_XMin; }
		}

		public float yMax
		{
			get { return this.m_Height + this.m_YMin; }
			set { this.m_Height = value - this.m_YMin; }
		}

		public bool Contains(Vector2 point)
		{
			return point.x >= this.xMin && point.x < this.xMax && point.y >= this.yMin && point.y < this.yMax;
		}

		public static bool operator ==(Rect lhs, Rect rhs)
		{
			return lhs.x == rhs.x && lhs.y == rhs.y && lhs.width == rhs.width && lhs.height == rhs.height;
		}

		public static bool operator !=(Rect lhs, Rect rhs)
		{
			return !(lhs == rhs);
		}

		public override bool Equals(object other)
		{
			return other is Rect && this == (Rect)other;
		}

		public override int GetHashCode()
		{
			return this.x.GetHashCode() ^ this.width.GetHashCode() << 2 ^ this.y.GetHashCode() >> 2 ^ this.height.GetHashCode() >> 1;
		}

		public override string ToString()
		{
			return string.Format("(x:{0:F2}, y:{1:F2}, width:{2:F2}, height:{3:F2})", this.x, this.y, this.width, this.height);
		}
	}
}
