// Stand-in of the Unity engine: UnityEngine.Object, the base of every engine object. As in Unity,
// a destroyed object compares equal to null; Destroy takes effect at the end of the frame.
using System;
using System.Collections.Generic;

namespace UnityEngine
{
	public class Object
	{
		private static int s_NextInstanceID;

		private int m_InstanceID;

		private string m_Name = string.Empty;

		internal bool m_Destroyed;

		internal bool m_DestroyPending;

		public Object()
		{
			this.m_InstanceID = ++Object.s_NextInstanceID;
			if (this is GameObject || this is Component)
			{
				PlayerLoop.RegisterObject(this);
			}
		}

		public string name
		{
			get { return this.GetName(); }
			set { this.SetName(value); }
		}

		internal virtual string GetName()
		{
			return this.m_Name;
		}

		internal virtual void SetName(string value)
		{
			this.m_Name = value ?? string.Empty;
		}

		internal void NewInstanceID()
		{
			this.m_InstanceID = ++Object.s_NextInstanceID;
		}

		public override int GetHashCode()
		{
			return this.m_InstanceID;
		}

		public override bool Equals(object o)
		{
			return Object.CompareBaseObjects(this, o as Object);
		}

		public override string ToString()
		{
			return string.Format("{0} ({1})", this.name, this.GetType().FullName);
		}

		internal static bool IsAlive(Object o)
		{
			return (object)o != null && !o.m_Destroyed;
		}

		private static bool CompareBaseObjects(Object lhs, Object rhs)
		{
			bool lnull = !Object.IsAlive(lhs);
			bool rnull = !Object.IsAlive(rhs);
			if (lnull && rnull)
			{
				return true;
			}
			if (lnull || rnull)
			{
				return false;
			}
			return (object)lhs == (object)rhs;
		}

		public static bool operator ==(Object x, Object y)
		{
			return Object.CompareBaseObjects(x, y);
		}

		public static bool operator !=(Object x, Object y)
		{
			return !Object.CompareBaseObjects(x, y);
		}

		public static implicit operator bool(Object exists)
		{
			return Object.IsAlive(exists);
		}

		public static Object Instantiate(Object original)
		{
			return Cloner.Clone(original, null);
		}

		public static Object Instantiate(Object original, Vector3 position, Quaternion rotation)
		{
			Object clone = Cloner.Clone(original, null);
			GameObject go = clone as GameObject;
			if ((object)go == null && clone is Component)
			{
				go = ((Component)clone).gameObject;
			}
			if ((object)go != null)
			{
				go.transform.position = position;
				go.transform.rotation = rotation;
			}
			return clone;
		}

		public static void Destroy(Object obj)
		{
			Object.Destroy(obj, 0f);
		}

		public static void Destroy(Object obj, float t)
		{
			if (!Object.IsAlive(obj))
			{
				return;
			}
			PlayerLoop.ScheduleDestroy(obj, t);
		}

		public static void DestroyObject(Object obj)
		{
			Object.Destroy(obj, 0f);
		}

		public static void DestroyImmediate(Object obj)
		{
			Object.DestroyImmediate(obj, false);
		}

		/// <summary>
		/// allowDestroyingAssets is ignored in this stub; Unity refuses to destroy an asset unless
		/// it is true.
		/// </summary>
		public static void DestroyImmediate(Object obj, bool allowDestroyingAssets)
		{
			if (!Object.IsAlive(obj))
			{
				return;
			}
			PlayerLoop.DestroyNow(obj);
		}

		public static void DontDestroyOnLoad(Object target)
		{
			GameObject go = target as GameObject;
			if ((object)go == null && target is Component)
			{
				go = ((Component)target).gameObject;
			}
			if (Object.IsAlive(go))
			{
				go.transform.root.gameObject.m_DontDestroyOnLoad = true;
			}
		}

		public static Object FindObjectOfType(Type type)
		{
			Object[] all = Object.FindObjectsOfType(type);
			return all.Length > 0 ? all[0] : null;
		}

		public static T FindObjectOfType<T>() where T : Object
		{
			return (T)Object.FindObjectOfType(typeof(T));
		}

		public static Object[] FindObjectsOfType(Type type)
		{
			List<Object> found = new List<Object>();
			foreach (Object o in PlayerLoop.LiveObjects())
			{
				if (!type.IsInstanceOfType(o))
				{
					continue;
				}
				GameObject go = o as GameObject;
				if ((object)go == null && o is Component)
				{
					go = ((Component)o).gameObject;
				}
				if ((object)go != null && !go.activeInHierarchy)
				{
					continue;
				}
				found.Add(o);
			}
			// as in Unity, the array is of the type asked for (it can be cast to Collider[] and such)
			Object[] result = (Object[])Array.CreateInstance(type, found.Count);
			for (int i = 0; i < found.Count; i++)
			{
				result[i] = found[i];
			}
			return result;
		}

		public static T[] FindObjectsOfType<T>() where T : Object
		{
			Object[] all = Object.FindObjectsOfType(typeof(T));
			T[] result = new T[all.Length];
			for (int i = 0; i < all.Length; i++)
			{
				result[i] = (T)all[i];
			}
			return result;
		}
	}
}
