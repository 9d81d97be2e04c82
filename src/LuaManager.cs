/*
 * Gives one shared Lua environment built on UniLua. Creating the instance installs two hooks on
 * LuaFile, so every Lua file check and open resolves through GameHelper.GetConfigFilePath. On
 * Android that reads files not yet updated through a WWW request, and everything else through
 * File.Open. LoadLua must be called before LuaState returns anything but null; it creates a fresh
 * state, opens the standard libraries and runs framework/main.lua.
 */
using System;
using System.Collections.Generic;
using System.IO;
using UnityEngine;
using UniLua;
using UniLua.Tools;

public class LuaManager 
{
	static LuaManager __SharedInstance = null;
	
	LuaManager()
	{
	}
	
	public static LuaManager SharedInstance
	{
		get
		{
			if(null == __SharedInstance)
			{
				__SharedInstance = new LuaManager();
				__SharedInstance.Init();
			}
			return __SharedInstance;
		}
	}
	
	public ILuaState LuaState
	{
		get
		{
			return __LuaState;
		}
	}
	
	ILuaState __LuaState = null;
	
	void Init() 
	{
		// The hooks are static fields on LuaFile, so they stay in effect for every Lua state, not
		// just this manager's.
		UniLua.LuaFile.CustomFileReadableHook = LuaFileReadableHook ;
		UniLua.LuaFile.CustomOpenFileHook = LuaOpenFileHook ;
	}		
	
	public string PathHook( string filename )
	{
		bool IfNeedLoadResource = ResourceLoader.getInstance().HasDatBeenUpdated(filename);
		string path = GameHelper.GetConfigFilePath(filename,!IfNeedLoadResource);
		return path;
	}
	
	public static ILoadInfo LuaOpenFileHook( string fileName )
	{
		// Names are resolved relative to the Lua root before the update check, so the check and
		// the path lookup both see the full relative path.
		fileName = Path.Combine( LuaFile.LuaRootPathName , fileName );
		bool IfNeedLoadResource = ResourceLoader.getInstance().HasDatBeenUpdated(fileName);
		string filepath = GameHelper.GetConfigFilePath(fileName,!IfNeedLoadResource);
		
		if(!IfNeedLoadResource  && Application.platform == RuntimePlatform.Android)
		{
			
			WWW reader = new WWW(filepath);
			// Waits in a tight loop until the request finishes, blocking the calling thread,
			// because the hook must return the file contents synchronously.
			while(!reader.isDone){}
			if(reader.error != null || reader.bytes.Length == 0)
			{
				// A failed request or empty file ends the load with an exception carrying the
				// resolved path.
				throw new Exception("File Not found "+filepath);
			}
			byte[] result = new byte [reader.bytes.Length];
			reader.bytes.CopyTo(result,0);
			return new BytesLoadInfo( result );
		}
		else
		{
			return new FileLoadInfo( File.Open(filepath, FileMode.Open, FileAccess.Read, FileShare.ReadWrite) );
		}
	}
	
    public static bool LuaFileReadableHook( string fileName )
    {
        fileName = Path.Combine( LuaFile.LuaRootPathName , fileName );
		bool IfNeedLoadResource = ResourceLoader.getInstance().HasDatBeenUpdated(fileName);
		string filepath = GameHelper.GetConfigFilePath(fileName,!IfNeedLoadResource);
		if(!IfNeedLoadResource && Application.platform == RuntimePlatform.Android)
		{
			WWW reader = new WWW(filepath);
			while(!reader.isDone)
			{
				// Reports the file as readable as soon as the request shows any progress, without
				// waiting for it to finish or checking for an error.
				if(reader.progress > 0.001f)
				{
					return true;
				}
			}
			if(reader.error != null || reader.bytes.Length == 0)
			{
				return false;
			}
			return true;
		}
		else
		{
	        try
	        {
	            // Readability is tested by opening and immediately disposing the file; any
	            // exception is turned into false.
	            using( File.Open(filepath, FileMode.Open, FileAccess.Read, FileShare.ReadWrite) )
	            {
	                return true ;
	            }
	        }
	        catch( Exception )
	        {
	            return false ;
	        }
		}
    }
	
	public void LoadLua()
	{
		__LuaState = LuaAPI.NewState();
		__LuaState.L_OpenLibs();	
		ThreadStatus status = __LuaState.L_DoFile_New( "framework/main.lua" );
		
		// A nonzero ThreadStatus means the script failed to load or run; the failure is logged and
		// not thrown, and the state remains assigned.
		if( ( int )status != 0 )
		{
			Debug.LogError( "" + status );
		}
	}
}
