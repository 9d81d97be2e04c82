// Stand-in for the UniLua runtime (a Lua 5.2 interpreter in C#): only the members that src calls,
// with the real work handed on to the MoonSharp interpreter (NuGet package MoonSharp).

namespace UniLua
{
	/// <summary>
	/// The Lua C API as UniLua gives it: values sit on a stack, an index above 0 counts from the
	/// bottom of the running function's frame (1 is the first), one below 0 from the top (-1 is the
	/// top).
	/// </summary>
	public interface ILuaState
	{
		void L_OpenLibs();
		ThreadStatus L_DoFile_New( string filename );
		void GetGlobal( string name );
		void GetField( int index, string key );
		void SetTable( int index );
		bool IsNil( int index );
		void Pop( int n );
		void PushString( string s );
		void PushNumber( double n );
		void PushLightUserData( object o );
		void PushCSharpFunction( CSharpFunctionDelegate f );
		int GetTop();
		ThreadStatus PCall( int numArgs, int numResults, int errFunc );
		bool ToBoolean( int index );
		void Remove( int index );
	}
}
