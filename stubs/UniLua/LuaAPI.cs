// Stand-in for the UniLua runtime (a Lua 5.2 interpreter in C#): only the members that src calls,
// with the real work handed on to the MoonSharp interpreter (NuGet package MoonSharp).

namespace UniLua
{
	public static class LuaAPI
	{
		/// <summary>
		/// A new state with no libraries opened: L_OpenLibs opens them.
		/// </summary>
		public static ILuaState NewState()
		{
			return new LuaState();
		}
	}
}
