// Stand-in of the Unity engine (internal): finds and calls script methods by name through
// reflection, for the life-cycle messages, SendMessage/BroadcastMessage and Invoke.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Reflection;

namespace UnityEngine
{
	internal static class Messages
	{
		private const BindingFlags Flags = BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly;

		private static Dictionary<Type, Dictionary<string, List<MethodInfo>>> s_Cache = new Dictionary<Type, Dictionary<string, List<MethodInfo>>>();

		private static List<MethodInfo> Methods(Type type, string name)
		{
			Dictionary<string, List<MethodInfo>> byName;
			if (!Messages.s_Cache.TryGetValue(type, out byName))
			{
				byName = new Dictionary<string, List<MethodInfo>>();
				Messages.s_Cache[type] = byName;
			}
			List<MethodInfo> list;
			if (!byName.TryGetValue(name, out list))
			{
				list = new List<MethodInfo>();
				for (Type t = type; t != null && t != typeof(MonoBehaviour); t = t.BaseType)
				{
					foreach (MethodInfo m in t.GetMethods(Messages.Flags))
					{
						if (m.Name == name && !m.IsGenericMethodDefinition && m.GetParameters().Length <= 1)
						{
							list.Add(m);
						}
					}
				}
				byName[name] = list;
			}
			return list;
		}

		// The method that a message with (or without) a value calls: the first one-parameter method
		// that takes the value, else the first one without parameters.
		internal static MethodInfo FindMethod(Type type, string name, bool hasValue, object value)
		{
			List<MethodInfo> list = Messages.Methods(type, name);
			if (hasValue)
			{
				foreach (MethodInfo m in list)
				{
					ParameterInfo[] ps = m.GetParameters();
					if (ps.Length == 1 && (value == null ? !ps[0].ParameterType.IsValueType : Messages.Takes(ps[0].ParameterType, value)))
					{
						return m;
					}
				}
			}
			foreach (MethodInfo m in list)
			{
				if (m.GetParameters().Length == 0)
				{
					return m;
				}
			}
			if (!hasValue)
			{
				foreach (MethodInfo m in list)
				{
					ParameterInfo[] ps = m.GetParameters();
					if (!ps[0].ParameterType.IsValueType)
					{
						return m;
					}
				}
			}
			return null;
		}

		// A parameter takes a value of its type, an enum parameter the number of its underlying type as
		// well (a button's int parameter sent to a method that takes the enum), and a number parameter a
		// narrower number (a ushort to an int), as reflection calls the method.
		private static bool Takes(Type parameter, object value)
		{
			return parameter.IsInstanceOfType(value) || (parameter.IsEnum && Enum.GetUnderlyingType(parameter) == value.GetType())
				|| Messages.Widens(value.GetType(), parameter);
		}

		private static bool Widens(Type from, Type to)
		{
			return from.IsPrimitive && to.IsPrimitive && from != typeof(bool) && to != typeof(bool)
				&& Type.GetTypeCode(from) < Type.GetTypeCode(to)
				&& (Type.GetTypeCode(to) >= TypeCode.Single || Messages.IsUnsigned(from) || !Messages.IsUnsigned(to));
		}

		private static bool IsUnsigned(Type t)
		{
			return t == typeof(byte) || t == typeof(ushort) || t == typeof(uint) || t == typeof(ulong) || t == typeof(char);
		}

		internal static MethodInfo FindMethod(Type type, string name, bool hasValue)
		{
			List<MethodInfo> list = Messages.Methods(type, name);
			foreach (MethodInfo m in list)
			{
				if (m.GetParameters().Length == (hasValue ? 1 : 0))
				{
					return m;
				}
			}
			return list.Count > 0 ? list[0] : null;
		}

		// Calls the method on the script; a method that returns IEnumerator starts as a coroutine.
		// An exception is logged, as Unity does, and the loop goes on.
		internal static bool Call(MonoBehaviour mb, string name, bool hasValue, object value)
		{
			MethodInfo m = Messages.FindMethod(mb.GetType(), name, hasValue, value);
			if (m == null)
			{
				return false;
			}
			Messages.Invoke(mb, m, value);
			return true;
		}

		internal static bool Call(MonoBehaviour mb, string name)
		{
			return Messages.Call(mb, name, false, null);
		}

		internal static void Invoke(MonoBehaviour mb, MethodInfo m, object value)
		{
			ParameterInfo[] ps = m.GetParameters();
			if (ps.Length == 1 && ps[0].ParameterType.IsEnum && value != null && !ps[0].ParameterType.IsInstanceOfType(value))
			{
				value = Enum.ToObject(ps[0].ParameterType, value);
			}
			object[] args = ps.Length == 0 ? null : new object[] { value };
			try
			{
				object result = m.Invoke(mb, args);
				IEnumerator routine = result as IEnumerator;
				if (routine != null && mb.gameObject.activeInHierarchy)
				{
					PlayerLoop.StartCoroutine(mb, routine, m.Name);
				}
			}
			catch (TargetInvocationException e)
			{
				Debug.LogException(e.InnerException ?? e);
			}
		}

		private static int SendTo(GameObject go, string name, object value, bool hasValue)
		{
			int count = 0;
			foreach (Component c in go.m_Components.ToArray())
			{
				MonoBehaviour mb = c as MonoBehaviour;
				if (!Object.IsAlive(mb))
				{
					continue;
				}
				if (Messages.Call(mb, name, hasValue, value))
				{
					count++;
				}
			}
			return count;
		}

		internal static void Send(GameObject go, string name, object value, bool hasValue, SendMessageOptions options)
		{
			if (!Object.IsAlive(go) || !go.activeInHierarchy)
			{
				return;
			}
			int count = Messages.SendTo(go, name, value, hasValue);
			if (count == 0 && options == SendMessageOptions.RequireReceiver)
			{
				Debug.LogError("SendMessage " + name + " has no receiver!");
			}
		}

		internal static void Broadcast(GameObject go, string name, object value, bool hasValue, SendMessageOptions options)
		{
			if (!Object.IsAlive(go) || !go.activeInHierarchy)
			{
				return;
			}
			int count = Messages.BroadcastTree(go.transform, name, value, hasValue);
			if (count == 0 && options == SendMessageOptions.RequireReceiver)
			{
				Debug.LogError("BroadcastMessage " + name + " has no receiver!");
			}
		}

		private static int BroadcastTree(Transform t, string name, object value, bool hasValue)
		{
			if (!t.gameObject.activeSelf)
			{
				return 0;
			}
			int count = Messages.SendTo(t.gameObject, name, value, hasValue);
			foreach (Transform c in t.m_Children.ToArray())
			{
				count += Messages.BroadcastTree(c, name, value, hasValue);
			}
			return count;
		}
	}
}
