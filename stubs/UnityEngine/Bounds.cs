// Stand-in of the Unity engine: UnityEngine.Bounds, an axis-aligned box (center and extents).
using System;

namespace UnityEngine
{
	public struct Bounds
	{
		private Vector3 m_Center;

		private Vector3 m_Extents;

		public Bounds(Vector3 center, Vector3 size)
		{
			this.m_Center = center;
			this.m_Extents = size * 0.5f;
		}

		public Vector3 center { get { return this.m_Center; } set { this.m_Center = value; } }

		public Vector3 size { get { return this.m_Extents * 2f; } set { this.m_Extents = value * 0.5f; } }

		public Vector3 extents { get { return this.m_Extents; } set { this.m_Extents = value; } }

		public Vector3 min { get { return this.m_Center - this.m_Extents; } set { this.SetMinMax(value, this.max); } }

		public Vector3 max { get { return this.m_Center + this.m_Extents; } set { this.SetMinMax(this.min, value); } }

		public void SetMinMax(Vector3 min, Vector3 max)
		{
			this.m_Extents = (max - min) * 0.5f;
			this.m_Center = min + this.m_Extents;
		}

		public void Encapsulate(Vector3 point)
		{
			this.SetMinMax(Vector3.Min(this.min, point), Vector3.Max(this.max, point));
		}

		public bool IntersectRay(Ray ray)
		{
			float distance;
			return this.IntersectRay(ray, out distance);
		}

		public bool IntersectRay(Ray ray, out float distance)
		{
			// slab test
			float tmin = float.NegativeInfinity;
			float tmax = float.PositiveInfinity;
			Vector3 o = ray.origin;
			Vector3 d = ray.direction;
			Vector3 mn = this.min;
			Vector3 mx = this.max;
			for (int i = 0; i < 3; i++)
			{
				if (Math.Abs(d[i]) < 1E-08f)
				{
					if (o[i] < mn[i] || o[i] > mx[i])
					{
						distance = 0f;
						return false;
					}
				}
				else
				{
					float t1 = (mn[i] - o[i]) / d[i];
					float t2 = (mx[i] - o[i]) / d[i];
					if (t1 > t2)
					{
						float t = t1;
						t1 = t2;
						t2 = t;
					}
					tmin = Math.Max(tmin, t1);
					tmax = Math.Min(tmax, t2);
				}
			}
			if (tmax < 0f || tmin > tmax)
			{
				distance = 0f;
				return false;
			}
			distance = tmin < 0f ? 0f : tmin;
			return true;
		}

		public static bool operator ==(Bounds lhs, Bounds rhs)
		{
			return lhs.center == rhs.center && lhs.extents == rhs.extents;
		}

		public static bool operator !=(Bounds lhs, Bounds rhs)
		{
			return !(lhs == rhs);
		}

		public override bool Equals(object other)
		{
			return other is Bounds && this == (Bounds)other;
		}

		public override int GetHashCode()
		{
			return this.center.GetHashCode() ^ this.extents.GetHashCode() << 2;
		}

		public override string ToString()
		{
			return string.Format("Center: {0}, Extents: {1}", this.m_Center, this.m_Extents);
		}
	}
}
