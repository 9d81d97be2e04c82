// Stand-in for the UniLua runtime (a Lua 5.2 interpreter in C#): only the members that src calls,
// with the real work handed on to the MoonSharp interpreter (NuGet package MoonSharp).

using MoonSharp.Interpreter;

namespace UniLua
{
	public class LuaBehaviour
	{
		/// <summary>
		/// Message handler for PCall: it runs where the error was raised, and returns the error
		/// message followed by the Lua call stack, as debug.traceback gives it.
		/// </summary>
		public static int Traceback( ILuaState lua )
		{
			LuaState state = (LuaState)lua;
			state.Push( state.Context.Call( state.DebugTraceback, state.At( 1 ) ) );
			return 1;
		}
	}
}
