// Stand-in of the Unity engine: UnityEngine.GameObject, a node of the object tree holding its
// components (the Transform first), its name, tag, layer and active state.
using System;
using System.Collections.Generic;

namespace UnityEngine
{
	public sealed class GameObject : Object
	{
		internal List<Component> m_Components = new List<Component>();

		internal bool m_ActiveSelf = true;

		internal bool m_DontDestroyOnLoad;

		private Transform m_Transform;

		private string m_Tag = "Untagged";

		private int m_Layer;

		public GameObject() : this("New Game Object")
		{
		}

		public GameObject(string name)
		{
			this.Init(name);
		}

		private void Init(string name)
		{
			base.name = name;
			this.m_Transform = new Transform();
			this.AttachComponent(this.m_Transform);
			PlayerLoop.AddGameObject(this);
		}

		internal void AttachComponent(Component c)
		{
			c.m_GameObject = this;
			this.m_Components.Add(c);
			if (c is Transform && (object)this.m_Transform == null)
			{
				this.m_Transform = (Transform)c;
			}
		}

		public Transform transform
		{
			get { return this.m_Transform; }
		}

		public GameObject gameObject
		{
			get { return this; }
		}

		public int layer
		{
			get { return this.m_Layer; }
			// Any int is kept as the layer here. Unity accepts only layers 0 to 31.
			set { this.m_Layer = value; }
		}

		public string tag
		{
			get { return this.m_Tag; }
			// Any string is kept as the tag here. Unity accepts only tags defined in the project's
			// tag list.
			set { this.m_Tag = value; }
		}

		public bool activeSelf
		{
			get { return this.m_ActiveSelf; }
		}

		public bool activeInHierarchy
		{
			get
			{
				if (!this.m_ActiveSelf)
				{
					return false;
				}
				Transform p = this.m_Transform.m_Parent;
				return (object)p == null || p.gameObject.activeInHierarchy;
			}
		}

		public void SetActive(bool value)
		{
			if (this.m_ActiveSelf == value)
			{
				return;
			}
			bool was = this.activeInHierarchy;
			this.m_ActiveSelf = value;
			bool now = this.activeInHierarchy;
			if (was != now)
			{
				PlayerLoop.ActiveChanged(this, now);
			}
		}

		public bool CompareTag(string tag)
		{
			return this.m_Tag == tag;
		}

		public Component AddComponent(Type componentType)
		{
			if (componentType == typeof(Transform) && (object)this.m_Transform != null)
			{
				return this.m_Transform;
			}
			Component c = (Component)Activator.CreateInstance(componentType, true);
			this.AttachComponent(c);
			PlayerLoop.ComponentAdded(c);
			return c;
		}

		public T AddComponent<T>() where T : Component
		{
			return (T)this.AddComponent(typeof(T));
		}

		public Component AddComponent(string className)
		{
			Type t = PlayerLoop.FindType(className);
			if (t == null)
			{
				Debug.LogError("AddComponent: class '" + className + "' not found!");
				return null;
			}
			return this.AddComponent(t);
		}

		public Component GetComponent(Type type)
		{
			foreach (Component c in this.m_Components)
			{
				if (Object.IsAlive(c) && type.IsInstanceOfType(c))
				{
					return c;
				}
			}
			return null;
		}

		public T GetComponent<T>() where T : Component
		{
			return this.GetComponent(typeof(T)) as T;
		}

		public Component[] GetComponents(Type type)
		{
			List<Component> list = new List<Component>();
			foreach (Component c in this.m_Components)
			{
				if (Object.IsAlive(c) && type.IsInstanceOfType(c))
				{
					list.Add(c);
				}
			}
			return list.ToArray();
		}

		public T[] GetComponents<T>() where T : Component
		{
			return PlayerLoop.Cast<T>(this.GetComponents(typeof(T)));
		}

		public Component GetComponentInChildren(Type type)
		{
			if (!this.activeInHierarchy)
			{
				return null;
			}
			Component c = this.GetComponent(type);
			if ((object)c != null)
			{
				return c;
			}
			foreach (Transform child in this.m_Transform.m_Children)
			{
				c = child.gameObject.GetComponentInChildren(type);
				if ((object)c != null)
				{
					return c;
				}
			}
			return null;
		}

		public T GetComponentInChildren<T>() where T : Component
		{
			return this.GetComponentInChildren(typeof(T)) as T;
		}

		public Component[] GetComponentsInChildren(Type type, bool includeInactive)
		{
			List<Component> list = new List<Component>();
			this.CollectInChildren(type, includeInactive, list);
			return list.ToArray();
		}

		private void CollectInChildren(Type type, bool includeInactive, List<Component> list)
		{
			if (!includeInactive && !this.activeInHierarchy)
			{
				return;
			}
			list.AddRange(this.GetComponents(type));
			foreach (Transform child in this.m_Transform.m_Children)
			{
				child.gameObject.CollectInChildren(type, includeInactive, list);
			}
		}

		public T[] GetComponentsInChildren<T>() where T : Component
		{
			return this.GetComponentsInChildren<T>(false);
		}

		public T[] GetComponentsInChildren<T>(bool includeInactive) where T : Component
		{
			return PlayerLoop.Cast<T>(this.GetComponentsInChildren(typeof(T), includeInactive));
		}

		public void SendMessage(string methodName)
		{
			Messages.Send(this, methodName, null, false, SendMessageOptions.RequireReceiver);
		}

		public void SendMessage(string methodName, object value)
		{
			Messages.Send(this, methodName, value, true, SendMessageOptions.RequireReceiver);
		}

		public void SendMessage(string methodName, object value, SendMessageOptions options)
		{
			Messages.Send(this, methodName, value, true, options);
		}

		public void SendMessage(string methodName, SendMessageOptions options)
		{
			Messages.Send(this, methodName, null, false, options);
		}

		public void BroadcastMessage(string methodName, object parameter, SendMessageOptions options)
		{
			Messages.Broadcast(this, methodName, parameter, true, options);
		}

		public Animation animation { get { return ((Animation)this.GetComponent(typeof(Animation))); } }

		public Camera camera { get { return ((Camera)this.GetComponent(typeof(Camera))); } }

		public Collider collider { get { return ((Collider)this.GetComponent(typeof(Collider))); } }

		public Renderer renderer { get { return ((Renderer)this.GetComponent(typeof(Renderer))); } }

		public ParticleSystem particleSystem { get { return ((ParticleSystem)this.GetComponent(typeof(ParticleSystem))); } }

		public static GameObject Find(string name)
		{
			return PlayerLoop.FindGameObject(name);
		}
	}
}
