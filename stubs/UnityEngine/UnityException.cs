// Stand-in of the Unity engine: UnityEngine.UnityException.
using System;

namespace UnityEngine
{
	public class UnityException : Exception
	{

		public UnityException(string message) : base(message)
		{
		}
	}
}
