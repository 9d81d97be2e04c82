// Stand-in of the Unity engine: UnityEngine.UnassignedReferenceException.
using System;

namespace UnityEngine
{
	public class UnassignedReferenceException : SystemException
	{
		public UnassignedReferenceException(string message) : base(message)
		{
		}
	}
}
