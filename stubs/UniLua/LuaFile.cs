// Stand-in for the UniLua runtime (a Lua 5.2 interpreter in C#): only the members that src calls,
// with the real work handed on to the MoonSharp interpreter (NuGet package MoonSharp).

using System;

namespace UniLua
{
	/// <summary>
	/// Every Lua file (L_DoFile_New and require) is looked for and read through these two hooks, which
	/// LuaManager installs.
	/// </summary>
	public static class LuaFile
	{
		/// <summary>
		/// The scripts' folder under the data root, written like the config files' paths
		/// ("/Config/ItemInfo.dat"): "framework/main.lua" is "/LuaRoot/framework/main.lua".
		/// </summary>
		public const string LuaRootPathName = "/LuaRoot";

		public static FileReadableHook CustomFileReadableHook;

		public static Func<string, ILoadInfo> CustomOpenFileHook;
	}
}
