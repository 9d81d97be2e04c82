// Stand-in of the Unity engine: UnityEngine.HideInInspector (editor hint; the field is still serialized).
using System;

namespace UnityEngine
{
	[AttributeUsage(AttributeTargets.Field)]
	public sealed class HideInInspector : Attribute
	{
	}
}
