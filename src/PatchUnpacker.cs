/*
 * Unpacks a gzip-compressed tar archive into a directory. Unpack first inflates the .gz file to a
 * tar file beside it, then UnTar walks the tar entries, creating folders and writing files under
 * the target folder, and finally deletes both archive files. Entries whose resolved path falls
 * outside the target folder are skipped, and failures come back as false rather than as
 * exceptions.
 */
using System;
using System.Collections.Generic;
using System.IO;
using ICSharpCode.SharpZipLib.Tar;
using ICSharpCode.SharpZipLib.GZip;
public class PatchUnpacker
{

	private static void UnGzipFile(string zipfilename, string unzipfilename)
	{
		using (GZipInputStream zipStream = new GZipInputStream(File.OpenRead(zipfilename)))
		using (FileStream unzipStream = File.Open(unzipfilename, System.IO.FileMode.Create))
		{
			const int length = 2048;
			byte[] buf = new byte[length];
			int n = length;
			while (n > 0)
			{
				// A zero-length read writes nothing and ends the loop.
				n = zipStream.Read(buf, 0, n);
				unzipStream.Write(buf, 0, n);
			}
		}
	}
	/// <summary>
	/// Scans the recorded folders newest first and rebuilds the path under the first one ending
	/// with the entry's folder name, using that folder's own separator; for example, ["./data"]
	/// with "data/a.txt" gives "./data/a.txt". Returns null when nothing matches.
	/// </summary>
	private static string CorrectPathName(List<String> dirList, string path)
	{
		string dirname = Path.GetDirectoryName(path);
		string filename = Path.GetFileName(path);
		int strLen = dirList.Count - 1;
		for (int idx = strLen; 0 <= idx; --idx)
		{
			string str = dirList[idx];
			// Only folders named with the "./" prefix are matched: the separator is read after the dot.
			if ((str.StartsWith("./") || str.StartsWith(".\\")) && str.EndsWith(dirname))
			{
				return str + str.Substring(1, 1) + filename;
			}
		}
		return null;
	}

	private static bool IsInsideFolder(string root, string path)
	{
		char[] seps = new char[]{Path.DirectorySeparatorChar, Path.AltDirectorySeparatorChar};
		// The appended separator keeps a sibling such as "rootX" from passing as inside "root".
		string rootFull = Path.GetFullPath(root).TrimEnd(seps) + Path.DirectorySeparatorChar;
		string full = Path.GetFullPath(path).TrimEnd(seps) + Path.DirectorySeparatorChar;
		return full.StartsWith(rootFull, StringComparison.Ordinal);
	}

	private static bool UnTar(string FileToUnTar, string TarFolder)
	{

		if (!File.Exists(FileToUnTar)) return false;

		if (!Directory.Exists(TarFolder)) Directory.CreateDirectory(TarFolder);
		
		bool flag = true;
		
		TarInputStream tarIn = null;
		TarEntry tarEntry = null;
		string fileName;
		FileStream outStream = null;
		StreamWriter sw = null;
		const int buffer_size = 2048;
		List<String> dirList = new List<string>();
		
		try		
		{
			byte[] _buffer = new byte[buffer_size];
			
			tarIn = new TarInputStream(File.OpenRead(FileToUnTar));
			
			while ((tarEntry = tarIn.GetNextEntry())!=null)
			{
				if(string.IsNullOrEmpty(tarEntry.Name)) continue;
				string originalName = tarEntry.Name;
				
				bool dotSA = originalName.StartsWith("./") ||originalName.StartsWith(".\\");
				bool spliter = originalName.EndsWith("/") ||originalName.EndsWith("\\");
				if(spliter)
				{
					originalName = originalName.TrimEnd(new char[]{'/','\\'});
				}
				
				// Names without the "./" prefix are remapped onto a recorded folder, or kept
				// unchanged if none matches.
				if(!dotSA)
				{
					originalName = CorrectPathName(dirList,originalName) ?? originalName;
				}
				fileName = Path.Combine(TarFolder,originalName);
				// Drops entries such as "../x" that would resolve outside TarFolder.
				if(!IsInsideFolder(TarFolder,fileName)) continue;
				
				if(spliter)
				{
					// Folder names are recorded with their trailing separator trimmed, so that
					// later entries can be matched by CorrectPathName.
					dirList.Add(originalName);
					Directory.CreateDirectory(fileName);
				}else{
					outStream = File.Create(fileName);
					int curSize;
					while(true)
					{
						// Reads only the current entry's data and returns 0 at its end.
						curSize  = tarIn.Read(_buffer,0,_buffer.Length);
						if(curSize>0)
						{
							outStream.Write(_buffer,0,curSize);
						}else{
							break;
						}
					}
					outStream.Close();
					outStream = null;
					
				}
				
				
			}
		}catch(Exception)
		{
			// Any exception stops extraction, and files already written stay on disk.
			flag = false;
		}
		finally
		{
			if(tarEntry!=null){
				tarEntry = null;
			}
			if(outStream!=null){
				outStream.Close();
				outStream = null;
			}
			if(sw!=null)
			{
				sw.Close();
			}
			if(tarIn!=null){
				tarIn.Close();
				tarIn = null;
			}
		}
		return flag;
	}

	public static bool Unpack(string CompressedFile, string DecompressedDirectory )
	{
		try{
			// Removes every ".gz" in the path, so "patch.tar.gz" becomes "patch.tar".
			string TemporaryTarFile = CompressedFile.Replace(".gz",string.Empty);
			UnGzipFile(CompressedFile,TemporaryTarFile);
			bool flag = UnTar(TemporaryTarFile,DecompressedDirectory);
			// Both files are deleted whether or not UnTar succeeded.
			File.Delete(CompressedFile);
			File.Delete(TemporaryTarFile);
			return flag;
		}catch(Exception e)
		{
			UnityEngine.Debug.LogError(e.Message);
			return false;
		}
	}
}
