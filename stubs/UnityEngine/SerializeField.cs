// Stand-in of the Unity engine: UnityEngine.SerializeField, marks a non-public field as serialized
// (Instantiate and the bundle format copy it).
using System;

namespace UnityEngine
{
	[AttributeUsage(AttributeTargets.Field)]
	public sealed class SerializeField : Attribute
	{
	}
}
