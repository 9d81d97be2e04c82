// Stand-in for the UniLua runtime (a Lua 5.2 interpreter in C#): only the members that src calls,
// with the real work handed on to the MoonSharp interpreter (NuGet package MoonSharp).

using System;
using System.Collections.Generic;
using System.IO;
using MoonSharp.Interpreter;

namespace UniLua
{
	/// <summary>
	/// One Lua state: a MoonSharp script and the value stack of the C API over it. A C# function
	/// called from Lua gets a frame of its own that starts with its arguments and hands its top
	/// results back.
	/// </summary>
	class LuaState : ILuaState
	{
		const int LUA_MULTRET = -1;

		Script Script;
		List<DynValue> Stack = new List<DynValue>();
		int FrameBase = 0;

		// Chunks that run in a table of their own, so that scripts that change the globals don't
		// change them.
		DynValue ProtectedCall;
		DynValue IndexValue;
		DynValue SetIndexValue;

		/// <summary>
		/// debug.traceback, for LuaBehaviour.Traceback.
		/// </summary>
		internal DynValue DebugTraceback;

		/// <summary>
		/// The running C# function's context while one runs.
		/// </summary>
		internal ScriptExecutionContext Context;

		public LuaState()
		{
			Script = new Script( CoreModules.None );
			Script.Options.ScriptLoader = new LuaFileLoader();
			Table own = new Table( Script );
			ModuleRegister.RegisterCoreModules( own, CoreModules.Basic | CoreModules.ErrorHandling | CoreModules.Debug );
			ProtectedCall = Script.LoadString( "local f, h = ...; return xpcall(f, h, select(3, ...))", own, "=[C]" );
			IndexValue = Script.LoadString( "local t, k = ...; return t[k]", own, "=[C]" );
			SetIndexValue = Script.LoadString( "local t, k, v = ...; t[k] = v", own, "=[C]" );
			DebugTraceback = own.Get( "debug" ).Table.Get( "traceback" );
		}

		int AbsIndex( int index )
		{
			return index > 0 ? FrameBase + index - 1 : Stack.Count + index;
		}

		internal DynValue At( int index )
		{
			int i = AbsIndex( index );
			return i >= FrameBase && i < Stack.Count ? Stack[i] : DynValue.Nil;
		}

		internal void Push( DynValue v )
		{
			Stack.Add( v );
		}

		public void L_OpenLibs()
		{
			ModuleRegister.RegisterCoreModules( Script.Globals, CoreModules.Preset_Complete );
		}

		/// <summary>
		/// Loads the file through the LuaFile hooks and runs it; on an error the message is left on
		/// the stack.
		/// </summary>
		public ThreadStatus L_DoFile_New( string filename )
		{
			byte[] code;
			try
			{
				code = LuaFileLoader.ReadAll( LuaFile.CustomOpenFileHook( filename ) );
			}
			catch( Exception )
			{
				PushString( "cannot open " + filename );
				return ThreadStatus.LUA_ERRFILE;
			}
			try
			{
				Push( Script.LoadStream( new MemoryStream( code ), null, filename ) );
			}
			catch( SyntaxErrorException e )
			{
				PushString( e.DecoratedMessage );
				return ThreadStatus.LUA_ERRSYNTAX;
			}
			return PCall( 0, LUA_MULTRET, 0 );
		}

		public void GetGlobal( string name )
		{
			Push( Script.Call( IndexValue, DynValue.NewTable( Script.Globals ), DynValue.NewString( name ) ).ToScalar() );
		}

		public void GetField( int index, string key )
		{
			Push( Script.Call( IndexValue, At( index ), DynValue.NewString( key ) ).ToScalar() );
		}

		/// <summary>
		/// t[k] = v, with t at index, v at the top and k below it; pops k and v.
		/// </summary>
		public void SetTable( int index )
		{
			Script.Call( SetIndexValue, At( index ), At( -2 ), At( -1 ) );
			Pop( 2 );
		}

		public bool IsNil( int index )
		{
			int i = AbsIndex( index );
			return i >= FrameBase && i < Stack.Count && Stack[i].IsNil();
		}

		public void Pop( int n )
		{
			Stack.RemoveRange( Stack.Count - n, n );
		}

		public void PushString( string s )
		{
			Push( s == null ? DynValue.Nil : DynValue.NewString( s ) );
		}

		public void PushNumber( double n )
		{
			Push( DynValue.NewNumber( n ) );
		}

		/// <summary>
		/// The object goes to Lua as a userdata that shows none of its members.
		/// </summary>
		public void PushLightUserData( object o )
		{
			if( o == null )
			{
				Push( DynValue.Nil );
				return;
			}
			if( !UserData.IsTypeRegistered( o.GetType() ) )
			{
				UserData.RegisterType( o.GetType(), InteropAccessMode.HideMembers );
			}
			Push( UserData.Create( o ) );
		}

		public void PushCSharpFunction( CSharpFunctionDelegate f )
		{
			Push( DynValue.NewCallback( ( ctx, args ) => CallCSharpFunction( f, ctx, args ) ) );
		}

		DynValue CallCSharpFunction( CSharpFunctionDelegate f, ScriptExecutionContext ctx, CallbackArguments args )
		{
			int oldBase = FrameBase;
			ScriptExecutionContext oldContext = Context;
			FrameBase = Stack.Count;
			Context = ctx;
			try
			{
				for( int i = 0; i < args.Count; i++ )
				{
					Push( args[i] );
				}
				int n = f( this );
				return DynValue.NewTuple( Stack.GetRange( Stack.Count - n, n ).ToArray() );
			}
			finally
			{
				Stack.RemoveRange( FrameBase, Stack.Count - FrameBase );
				FrameBase = oldBase;
				Context = oldContext;
			}
		}

		public int GetTop()
		{
			return Stack.Count - FrameBase;
		}

		/// <summary>
		/// Calls the function below the numArgs arguments at the top, popping both. On success the
		/// results are pushed (numResults of them, or all for LUA_MULTRET); on an error the message,
		/// after the handler at errFunc (when not 0) has had it, where the error was raised.
		/// </summary>
		public ThreadStatus PCall( int numArgs, int numResults, int errFunc )
		{
			DynValue handler = errFunc == 0 ? DynValue.Nil : At( errFunc );
			int funcIndex = Stack.Count - numArgs - 1;
			DynValue[] callArgs = new DynValue[numArgs + 2];
			callArgs[0] = Stack[funcIndex];
			callArgs[1] = handler;
			Stack.CopyTo( funcIndex + 1, callArgs, 2, numArgs );
			Stack.RemoveRange( funcIndex, numArgs + 1 );

			List<DynValue> results = new List<DynValue>();
			AddValues( results, Script.Call( ProtectedCall, callArgs ) );
			if( !results[0].CastToBool() )
			{
				Push( results.Count > 1 ? results[1] : DynValue.Nil );
				return ThreadStatus.LUA_ERRRUN;
			}
			int count = numResults == LUA_MULTRET ? results.Count - 1 : numResults;
			for( int i = 1; i <= count; i++ )
			{
				Push( i < results.Count ? results[i] : DynValue.Nil );
			}
			return ThreadStatus.LUA_OK;
		}

		static void AddValues( List<DynValue> values, DynValue v )
		{
			if( v.Type != DataType.Tuple )
			{
				values.Add( v );
				return;
			}
			for( int i = 0; i < v.Tuple.Length; i++ )
			{
				if( i == v.Tuple.Length - 1 )
				{
					AddValues( values, v.Tuple[i] );
				}
				else
				{
					values.Add( v.Tuple[i].ToScalar() );
				}
			}
		}

		public bool ToBoolean( int index )
		{
			return At( index ).CastToBool();
		}

		public void Remove( int index )
		{
			Stack.RemoveAt( AbsIndex( index ) );
		}
	}
}
