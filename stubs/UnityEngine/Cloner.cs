// Stand-in of the Unity engine (internal): Instantiate. A GameObject (or a component's GameObject)
// is copied with its whole tree, its components and their serialized field values; references to
// objects inside the copied tree point at their copies, others stay. The copy's scripts then wake
// (Awake, OnEnable) if it is active. Other objects (materials, textures, clips) are copied as such.
using System;
using System.Collections.Generic;
using System.Reflection;

namespace UnityEngine
{
	internal static class Cloner
	{
		private static MethodInfo s_MemberwiseClone = typeof(object).GetMethod("MemberwiseClone", BindingFlags.Instance | BindingFlags.NonPublic);

		internal static Object Clone(Object original, Transform parent)
		{
			if (!Object.IsAlive(original))
			{
				throw new ArgumentException("The Object you want to instantiate is null.");
			}
			GameObject go = original as GameObject;
			Component comp = original as Component;
			if ((object)go == null && (object)comp == null)
			{
				return Cloner.CloneAsset(original);
			}
			GameObject src = (object)go != null ? go : comp.gameObject;
			Dictionary<Object, Object> map = new Dictionary<Object, Object>(ReferenceEqualityComparer.Instance);
			GameObject clone = Cloner.CopyTree(src, null, map);
			Cloner.CopyState(map);
			clone.name = src.name + "(Clone)";
			clone.transform.m_LocalPosition = src.transform.position;
			clone.transform.m_LocalRotation = src.transform.rotation;
			clone.transform.m_LocalScale = src.transform.localScale;
			if ((object)parent != null)
			{
				clone.transform.SetParent(parent, false);
			}
			PlayerLoop.TreeAdded(clone);
			return (object)go != null ? (Object)clone : map[comp];
		}

		private static Object CloneAsset(Object original)
		{
			Object copy;
			if (original is Material)
			{
				copy = new Material((Material)original);
			}
			else
			{
				copy = (Object)Cloner.s_MemberwiseClone.Invoke(original, null);
				copy.NewInstanceID();
				copy.m_Destroyed = false;
				copy.m_DestroyPending = false;
			}
			copy.name = original.name + "(Clone)";
			return copy;
		}

		// Builds the copy of the tree: objects and components, without waking anything.
		internal static GameObject CopyTree(GameObject src, Transform parent, Dictionary<Object, Object> map)
		{
			GameObject dst = new GameObject(src.name);
			dst.m_ActiveSelf = src.m_ActiveSelf;
			dst.tag = src.tag;
			dst.layer = src.layer;
			map[src] = dst;
			foreach (Component c in src.m_Components)
			{
				if (!Object.IsAlive(c))
				{
					continue;
				}
				Component d;
				if (c is Transform)
				{
					d = dst.transform;
				}
				else
				{
					d = (Component)Activator.CreateInstance(c.GetType(), true);
					dst.AttachComponent(d);
				}
				map[c] = d;
			}
			if ((object)parent != null)
			{
				dst.transform.m_Parent = parent;
				parent.m_Children.Add(dst.transform);
			}
			foreach (Transform child in src.transform.m_Children)
			{
				Cloner.CopyTree(child.gameObject, dst.transform, map);
			}
			return dst;
		}

		// Copies the serialized fields of every component into its copy.
		internal static void CopyState(Dictionary<Object, Object> map)
		{
			Func<Object, Object> remap = delegate(Object o)
			{
				Object to;
				return map.TryGetValue(o, out to) ? to : o;
			};
			foreach (KeyValuePair<Object, Object> pair in new List<KeyValuePair<Object, Object>>(map))
			{
				Component from = pair.Key as Component;
				if ((object)from == null)
				{
					continue;
				}
				Component to = (Component)pair.Value;
				foreach (FieldInfo f in SerializedFields.Fields(from.GetType()))
				{
					f.SetValue(to, SerializedFields.Copy(f.GetValue(from), remap, 0));
				}
				to.CopiedFrom(from);
			}
		}
	}
}
