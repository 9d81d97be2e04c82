// Stand-in of the Unity engine (internal): which fields of a component Unity serializes, and a
// deep copy of their values. Instantiate copies these fields; the bundle format stores them.
// A script's serialized fields are, as in Unity: instance fields that are public or marked
// [SerializeField], not readonly, not [NonSerialized], of a serializable type (primitive, enum,
// string, engine object reference, engine struct, [Serializable] class/struct, or a T[] / List<T>
// of those). An engine component's own state is copied whole.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Reflection;
using System.Runtime.CompilerServices;

namespace UnityEngine
{
	internal static class SerializedFields
	{
		private const BindingFlags Flags = BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly;

		private const int MaxDepth = 7;

		private static Dictionary<Type, List<FieldInfo>> s_Cache = new Dictionary<Type, List<FieldInfo>>();

		private static FieldInfo s_Enabled = typeof(Behaviour).GetField("m_Enabled", SerializedFields.Flags);

		internal static bool IsEngineType(Type t)
		{
			return t.Namespace == "UnityEngine";
		}

		// The fields of a component (or of a [Serializable] class) that are serialized.
		internal static List<FieldInfo> Fields(Type type)
		{
			List<FieldInfo> list;
			if (SerializedFields.s_Cache.TryGetValue(type, out list))
			{
				return list;
			}
			list = new List<FieldInfo>();
			for (Type t = type; t != null && t != typeof(object) && t != typeof(Object) && t != typeof(Component) && t != typeof(Behaviour) && t != typeof(MonoBehaviour); t = t.BaseType)
			{
				bool engine = SerializedFields.IsEngineType(t);
				foreach (FieldInfo f in t.GetFields(SerializedFields.Flags))
				{
					if (f.IsLiteral || f.IsStatic)
					{
						continue;
					}
					if (engine)
					{
						if (t == typeof(Transform) && (f.Name == "m_Parent" || f.Name == "m_Children"))
						{
							continue;
						}
						list.Add(f);
					}
					else if ((f.IsPublic || f.IsDefined(typeof(SerializeField), true)) && !f.IsInitOnly && !f.IsDefined(typeof(NonSerializedAttribute), false) && SerializedFields.IsSerializable(f.FieldType))
					{
						list.Add(f);
					}
				}
			}
			if (typeof(Behaviour).IsAssignableFrom(type))
			{
				list.Add(SerializedFields.s_Enabled);
			}
			SerializedFields.s_Cache[type] = list;
			return list;
		}

		internal static bool IsSerializable(Type t)
		{
			if (t.IsArray)
			{
				return t.GetArrayRank() == 1 && SerializedFields.IsSerializableElement(t.GetElementType());
			}
			if (t.IsGenericType && t.GetGenericTypeDefinition() == typeof(List<>))
			{
				return SerializedFields.IsSerializableElement(t.GetGenericArguments()[0]);
			}
			return SerializedFields.IsSerializableElement(t);
		}

		private static bool IsSerializableElement(Type t)
		{
			if (t.IsPrimitive || t.IsEnum || t == typeof(string) || typeof(Object).IsAssignableFrom(t))
			{
				return true;
			}
			if (t.IsGenericType || t.IsAbstract || t.IsInterface || t.IsArray || typeof(Delegate).IsAssignableFrom(t))
			{
				return false;
			}
			if (t.IsValueType && SerializedFields.IsEngineType(t))
			{
				return true;
			}
			return t.IsDefined(typeof(SerializableAttribute), false);
		}

		// A copy of a serialized value: engine object references go through remap (which gives the
		// copy of an object inside the copied tree, or the object itself), collections and
		// [Serializable] classes are copied deep.
		internal static object Copy(object value, Func<Object, Object> remap, int depth)
		{
			if (value == null)
			{
				return null;
			}
			Object o = value as Object;
			if ((object)o != null)
			{
				return remap(o);
			}
			Type t = value.GetType();
			if (t.IsPrimitive || t.IsEnum || value is string || value is decimal)
			{
				return value;
			}
			if (depth > SerializedFields.MaxDepth)
			{
				return null;
			}
			Array array = value as Array;
			if (array != null)
			{
				Array copy = Array.CreateInstance(t.GetElementType(), array.Length);
				for (int i = 0; i < array.Length; i++)
				{
					copy.SetValue(SerializedFields.Copy(array.GetValue(i), remap, depth + 1), i);
				}
				return copy;
			}
			if (t.IsGenericType && t.GetGenericTypeDefinition() == typeof(List<>))
			{
				IList copy = (IList)Activator.CreateInstance(t);
				foreach (object item in (IList)value)
				{
					copy.Add(SerializedFields.Copy(item, remap, depth + 1));
				}
				return copy;
			}
			if (t.IsValueType && SerializedFields.IsEngineType(t))
			{
				return value;
			}
			if (!t.IsDefined(typeof(SerializableAttribute), false))
			{
				return value;
			}
			object result = SerializedFields.New(t);
			foreach (FieldInfo f in SerializedFields.Fields(t))
			{
				f.SetValue(result, SerializedFields.Copy(f.GetValue(value), remap, depth + 1));
			}
			return result;
		}

		internal static object New(Type t)
		{
			if (t.IsValueType)
			{
				return Activator.CreateInstance(t);
			}
			ConstructorInfo ctor = t.GetConstructor(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic, null, Type.EmptyTypes, null);
			return ctor != null ? ctor.Invoke(null) : RuntimeHelpers.GetUninitializedObject(t);
		}
	}
}
