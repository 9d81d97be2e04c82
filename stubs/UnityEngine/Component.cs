// Stand-in of the Unity engine: UnityEngine.Component, a part attached to a GameObject.
using System;

namespace UnityEngine
{
	public class Component : Object
	{
		internal GameObject m_GameObject;

		internal bool m_EngineAwoken;

		// What an engine component does when its object first becomes active (play on awake).
		internal virtual void EngineAwake()
		{
		}

		// What an engine component does each frame, after Update, once it asked for it (PlayerLoop.AddTicking).
		internal virtual void EngineUpdate()
		{
		}

		// What an engine component fixes up after Instantiate has copied its fields from the original.
		internal virtual void CopiedFrom(Component original)
		{
		}

		public GameObject gameObject
		{
			get { return this.m_GameObject; }
		}

		public Transform transform
		{
			get { return (object)this.m_GameObject == null ? null : this.m_GameObject.transform; }
		}

		public string tag
		{
			get { return this.m_GameObject.tag; }
			set { this.m_GameObject.tag = value; }
		}

		internal override string GetName()
		{
			return (object)this.m_GameObject == null ? base.GetName() : this.m_GameObject.name;
		}

		internal override void SetName(string value)
		{
			if ((object)this.m_GameObject == null)
			{
				base.SetName(value);
			}
			else
			{
				this.m_GameObject.name = value;
			}
		}

		public Animation animation { get { return this.m_GameObject.animation; } }

		public Camera camera { get { return this.m_GameObject.camera; } }

		public Collider collider { get { return this.m_GameObject.collider; } }

		public Renderer renderer { get { return this.m_GameObject.renderer; } }

		public ParticleSystem particleSystem { get { return this.m_GameObject.particleSystem; } }

		public bool CompareTag(string tag)
		{
			return this.m_GameObject.CompareTag(tag);
		}

		public T GetComponent<T>() where T : Component
		{
			return this.m_GameObject.GetComponent<T>();
		}

		public T GetComponentInChildren<T>() where T : Component
		{
			return this.m_GameObject.GetComponentInChildren<T>();
		}

		public Component[] GetComponentsInChildren(Type t, bool includeInactive)
		{
			return this.m_GameObject.GetComponentsInChildren(t, includeInactive);
		}

		public T[] GetComponentsInChildren<T>() where T : Component
		{
			return this.m_GameObject.GetComponentsInChildren<T>(false);
		}

		public T[] GetComponentsInChildren<T>(bool includeInactive) where T : Component
		{
			return this.m_GameObject.GetComponentsInChildren<T>(includeInactive);
		}

		public void SendMessage(string methodName, object value)
		{
			this.m_GameObject.SendMessage(methodName, value);
		}

		public void SendMessage(string methodName, object value, SendMessageOptions options)
		{
			this.m_GameObject.SendMessage(methodName, value, options);
		}

		public void SendMessage(string methodName, SendMessageOptions options)
		{
			this.m_GameObject.SendMessage(methodName, options);
		}
	}
}
