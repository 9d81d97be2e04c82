// Stand-in of the Unity engine: UnityEngine.AndroidJavaException, a Java exception seen from C#.
using System;

namespace UnityEngine
{
	public sealed class AndroidJavaException : Exception
	{
		public AndroidJavaException(string message) : base(message)
		{
		}
	}
}
