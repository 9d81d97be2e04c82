// Stand-in for the UniLua runtime (a Lua 5.2 interpreter in C#): only the members that src calls,
// with the real work handed on to the MoonSharp interpreter (NuGet package MoonSharp).

using System;
using System.IO;

namespace UniLua
{
	/// <summary>
	/// Reads a Lua file byte by byte from an open stream; Dispose closes it.
	/// </summary>
	public class FileLoadInfo : ILoadInfo, IDisposable
	{
		Stream Stream;

		public FileLoadInfo( Stream stream )
		{
			Stream = stream;
		}

		public int ReadByte()
		{
			return Stream.ReadByte();
		}

		public int PeekByte()
		{
			int b = Stream.ReadByte();
			if( b >= 0 )
			{
				Stream.Seek( -1, SeekOrigin.Current );
			}
			return b;
		}

		public void Dispose()
		{
			Stream.Dispose();
		}
	}
}
