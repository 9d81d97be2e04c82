// Stand-in of the Unity engine: UnityEngine.AndroidJavaClass. There is no Java here: CallStatic goes
// to the handler registered for the class name with EngineHost.RegisterJavaClass (the SDK stand-ins
// register theirs); a class with no handler throws, as a missing Java class would.
using System;
using System.Collections.Generic;

namespace UnityEngine
{
	public class AndroidJavaClass : IDisposable
	{
		internal static Dictionary<string, Func<string, object[], object>> s_Handlers = new Dictionary<string, Func<string, object[], object>>();

		private string m_ClassName;

		private Func<string, object[], object> m_Handler;

		public AndroidJavaClass(string className)
		{
			this.m_ClassName = className;
			if (!AndroidJavaClass.s_Handlers.TryGetValue(className, out this.m_Handler))
			{
				throw new AndroidJavaException("java.lang.ClassNotFoundException: " + className);
			}
		}

		public void CallStatic(string methodName, params object[] args)
		{
			this.m_Handler(methodName, args);
		}

		public ReturnType CallStatic<ReturnType>(string methodName, params object[] args)
		{
			object result = this.m_Handler(methodName, args);
			if (result == null)
			{
				return default(ReturnType);
			}
			return (ReturnType)Convert.ChangeType(result, typeof(ReturnType));
		}

		public void Dispose()
		{
		}
	}
}
