// Stand-in of the Unity engine: UnityEngine.AddComponentMenu (editor hint; no editor here).
using System;

namespace UnityEngine
{
	[AttributeUsage(AttributeTargets.Class)]
	public sealed class AddComponentMenu : Attribute
	{
		private string m_AddComponentMenu;

		public AddComponentMenu(string menuName)
		{
			this.m_AddComponentMenu = menuName;
		}
	}
}
