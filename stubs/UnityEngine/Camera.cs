// Stand-in of the Unity engine: UnityEngine.Camera. Nothing is drawn; the camera keeps its settings
// and does the real projection arithmetic between world, viewport and screen points.
using System.Collections.Generic;

namespace UnityEngine
{
	public sealed class Camera : Behaviour
	{
		private float m_Aspect = -1f;

		public float fieldOfView { get; set; } = 60f;

		public float fov
		{
			get { return this.fieldOfView; }
			set { this.fieldOfView = value; }
		}

		public float nearClipPlane { get; set; } = 0.3f;

		public float farClipPlane { get; set; } = 1000f;

		public bool orthographic { get; set; }

		public float orthographicSize { get; set; } = 5f;

		public float depth { get; set; }

		public Rect rect { get; set; } = new Rect(0f, 0f, 1f, 1f);

		public Rect pixelRect
		{
			get
			{
				Rect r = this.rect;
				return new Rect(r.x * Screen.width, r.y * Screen.height, r.width * Screen.width, r.height * Screen.height);
			}
			set { this.rect = new Rect(value.x / Screen.width, value.y / Screen.height, value.width / Screen.width, value.height / Screen.height); }
		}

		public float aspect
		{
			get
			{
				if (this.m_Aspect > 0f)
				{
					return this.m_Aspect;
				}
				Rect r = this.pixelRect;
				return r.height > 0f ? r.width / r.height : 1f;
			}
			set { this.m_Aspect = value; }
		}

		public static Camera main
		{
			get
			{
				foreach (Camera c in Camera.allCameras)
				{
					if (c.CompareTag("MainCamera"))
					{
						return c;
					}
				}
				return null;
			}
		}

		public static Camera mainCamera
		{
			get { return Camera.main; }
		}

		public static Camera[] allCameras
		{
			get
			{
				List<Camera> list = new List<Camera>();
				foreach (Object o in Object.FindObjectsOfType(typeof(Camera)))
				{
					Camera c = (Camera)o;
					if (c.enabled)
					{
						list.Add(c);
					}
				}
				list.Sort((Camera a, Camera b) => a.depth.CompareTo(b.depth));
				return list.ToArray();
			}
		}

		private float HalfHeight(float distance)
		{
			if (this.orthographic)
			{
				return this.orthographicSize;
			}
			return Mathf.Tan(this.fieldOfView * 0.5f * Mathf.Deg2Rad) * distance;
		}

		public Vector3 WorldToViewportPoint(Vector3 position)
		{
			Transform t = this.transform;
			Vector3 v = Quaternion.Inverse(t.rotation) * (position - t.position);
			float h = this.HalfHeight(v.z);
			if (h == 0f)
			{
				return new Vector3(0.5f, 0.5f, v.z);
			}
			return new Vector3(0.5f + v.x / (2f * h * this.aspect), 0.5f + v.y / (2f * h), v.z);
		}

		public Vector3 ViewportToWorldPoint(Vector3 position)
		{
			Transform t = this.transform;
			float h = this.HalfHeight(position.z);
			Vector3 local = new Vector3((position.x - 0.5f) * 2f * h * this.aspect, (position.y - 0.5f) * 2f * h, position.z);
			return t.position + t.rotation * local;
		}

		public Vector3 ViewportToScreenPoint(Vector3 position)
		{
			Rect r = this.pixelRect;
			return new Vector3(r.x + position.x * r.width, r.y + position.y * r.height, position.z);
		}

		public Vector3 ScreenToViewportPoint(Vector3 position)
		{
			Rect r = this.pixelRect;
			return new Vector3(r.width == 0f ? 0f : (position.x - r.x) / r.width, r.height == 0f ? 0f : (position.y - r.y) / r.height, position.z);
		}

		public Vector3 WorldToScreenPoint(Vector3 position)
		{
			return this.ViewportToScreenPoint(this.WorldToViewportPoint(position));
		}

		public Vector3 ScreenToWorldPoint(Vector3 position)
		{
			return this.ViewportToWorldPoint(this.ScreenToViewportPoint(position));
		}

		public Ray ViewportPointToRay(Vector3 position)
		{
			Vector3 origin = this.ViewportToWorldPoint(new Vector3(position.x, position.y, this.nearClipPlane));
			if (this.orthographic)
			{
				return new Ray(origin, this.transform.forward);
			}
			return new Ray(origin, origin - this.transform.position);
		}

		public Ray ScreenPointToRay(Vector3 position)
		{
			return this.ViewportPointToRay(this.ScreenToViewportPoint(position));
		}
	}
}
