// Stand-in for the UniLua runtime (a Lua 5.2 interpreter in C#): only the members that src calls,
// with the real work handed on to the MoonSharp interpreter (NuGet package MoonSharp).

using System;
using System.Collections.Generic;
using MoonSharp.Interpreter;
using MoonSharp.Interpreter.Loaders;

namespace UniLua
{
	/// <summary>
	/// require's file access: a module "a.b" is the file "a/b.lua", looked for and read through the
	/// LuaFile hooks.
	/// </summary>
	class LuaFileLoader : ScriptLoaderBase
	{
		public LuaFileLoader()
		{
			ModulePaths = new string[] { "?.lua" };
			IgnoreLuaPathGlobal = true;
		}

		public override bool ScriptFileExists( string name )
		{
			return LuaFile.CustomFileReadableHook( name );
		}

		public override object LoadFile( string file, Table globalContext )
		{
			return ReadAll( LuaFile.CustomOpenFileHook( file ) );
		}

		internal static byte[] ReadAll( ILoadInfo info )
		{
			List<byte> bytes = new List<byte>();
			for( int b = info.ReadByte(); b >= 0; b = info.ReadByte() )
			{
				bytes.Add( (byte)b );
			}
			IDisposable file = info as IDisposable;
			if( file != null )
			{
				file.Dispose();
			}
			return bytes.ToArray();
		}
	}
}
