// Stand-in of the Unity engine: UnityEngine.ExecuteInEditMode (editor hint; no editor here).
using System;

namespace UnityEngine
{
	[AttributeUsage(AttributeTargets.Class)]
	public sealed class ExecuteInEditMode : Attribute
	{
	}
}
