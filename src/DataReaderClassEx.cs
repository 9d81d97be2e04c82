/*
 * Loads one binary config table into memory and serves its records by integer key. The first
 * getInstance call creates the reader and runs LoadDataFile, which resolves a path and calls
 * LoadDat. LoadDat reads a 4-byte record count, then decodes that many records from a byte buffer
 * in chunks of at most 16384 bytes. Each record is stored under the key that the subclass's getKey
 * returns.
 */
using inch.dramevo;
using System;
using System.Collections;
using System.IO;
using UnityEngine;
using ObraDor;
/// <summary>
/// CLASS must also implement NetMessageTrans, because tryLoad casts each new instance to it.
/// Otherwise decoding throws InvalidCastException.
/// </summary>
public abstract class DataReaderClassEx<CLASS, READER_CLASS> : IDatReader where CLASS : new() where READER_CLASS : IDatReader, new()
{
	private const int MAX_PACKET_SIZE = 16384;
	private Hashtable data;
	private byte[] buffer;
	private NetMsg message;
	private int readSize;
	private static READER_CLASS g_instance = default(READER_CLASS);
	protected abstract int getKey(CLASS info);
	public abstract string getLoadFileName();
	/// <summary>
	/// Every construction registers the instance. This includes the new instance that getInstance
	/// creates after Reset.
	/// </summary>
	protected DataReaderClassEx()
	{
		ActiveDataReaders.Regist(this);
	}
	public static READER_CLASS getInstance()
	{
		// Any exception from loading is swallowed, and the instance is still cached and returned.
		// If the file is missing, data stays unassigned.
		if (object.Equals(DataReaderClassEx<CLASS, READER_CLASS>.g_instance, null))
		{
			READER_CLASS reader = default(READER_CLASS);
			if (reader == null)
			{
				reader = Activator.CreateInstance<READER_CLASS>();
			}
			DataReaderClassEx<CLASS, READER_CLASS>.g_instance = reader;
			string loadFileName = DataReaderClassEx<CLASS, READER_CLASS>.g_instance.getLoadFileName();
			try
			{
				DataReaderClassEx<CLASS, READER_CLASS>.g_instance.LoadDataFile(loadFileName);
			}
			catch (Exception)
			{
			}
		}
		return DataReaderClassEx<CLASS, READER_CLASS>.g_instance;
	}
	/// <summary>
	/// Hashtable returns null for a missing key. For a reference-type CLASS this method then
	/// returns null.
	/// </summary>
	public CLASS getInfo(int key)
	{
		return (CLASS)((object)this.data[key]);
	}
	public Hashtable getData()
	{
		return this.data;
	}
	public int getCount()
	{
		return this.data.Count;
	}
	protected CLASS createInstance()
	{
		CLASS instance = default(CLASS);
		if (instance == null)
		{
			instance = Activator.CreateInstance<CLASS>();
		}
		return instance;
	}
	/// <summary>
	/// Only clears the cached singleton, so the next getInstance builds and loads a fresh reader.
	/// </summary>
	public void Reset()
	{
		DataReaderClassEx<CLASS, READER_CLASS>.g_instance = default(READER_CLASS);
	}
	private void reset(int size)
	{
		this.readSize = 0;
		this.data = new Hashtable(size);
	}
	/// <summary>
	/// Copies the unread part of buffer, starting at readSize, into a new NetMsg. For example, a
	/// 40000-byte buffer with readSize 16000 leaves 24000 bytes, which is capped to 16384.
	/// </summary>
	private void reloadMessage()
	{
		if (this.buffer.Length == this.readSize)
		{
			return;
		}
		int size = this.buffer.Length - this.readSize;
		if (size > MAX_PACKET_SIZE)
		{
			size = MAX_PACKET_SIZE;
		}
		this.message = new NetMsg();
		this.message.writeData(this.buffer, this.readSize, size);
	}
	private CLASS tryLoad()
	{
		NetMessageTrans netMessageTrans = (NetMessageTrans)((object)this.createInstance());
		int readPtr = this.message.getReadPtr();
		netMessageTrans.ReadFromMsg(this.message);
		// readSize advances by the bytes this record consumed, so a later reloadMessage resumes
		// right after it.
		this.readSize += this.message.getReadPtr() - readPtr;
		return (CLASS)((object)netMessageTrans);
	}
	protected void LoadDat(string file_name)
	{
		FileLogDebug.WriteLog(FLTEnum.SysLog, "file_name:{0}", new object[]
		{
			file_name
		});
		bool loaded = false;
		int count = 0;
		if (Application.platform == RuntimePlatform.Android)
		{
			WWW www = new WWW(file_name);
			// Spins until the request completes, blocking the calling thread.
			while (!www.isDone)
			{
			}
			int length = www.bytes.Length;
			if (length <= 0)
			{
				return;
			}
			byte[] bytes = new byte[length];
			www.bytes.CopyTo(bytes, 0);
			// The count is stored little-endian in the first four bytes. For example, bytes 05 01
			// 00 00 give 5 + 256 = 261.
			count = (int)(bytes[0] + bytes[1] * 256 + bytes[2] * 256 * 256 + bytes[3] * 256 * 256 * 256);
			this.buffer = new byte[length - 4];
			for (int i = 4; i < length; i++)
			{
				this.buffer[i - 4] = bytes[i];
			}
			loaded = true;
			www.Dispose();
		}
		if (!loaded)
		{
			if (!File.Exists(file_name))
			{
				MyDebug.FmLogW("FileName ({0}) can't exist!", new object[]
				{
					file_name
				});
				return;
			}
			Stream stream = File.OpenRead(file_name);
			count = (int)(stream.ReadByte() + stream.ReadByte() * 256 + stream.ReadByte() * 256 * 256 + stream.ReadByte() * 256 * 256 * 256);
			this.buffer = new byte[stream.Length];
			stream.Read(this.buffer, 0, this.buffer.Length);
			stream.Close();
		}
		this.reset(count);
		this.reloadMessage();
		// If a read fails, for instance at a chunk end, the next chunk is loaded and the read is
		// retried once. A second failure, or a duplicate key in Hashtable.Add, escapes to the
		// caller.
		for (int j = 0; j < count; j++)
		{
			CLASS item;
			try
			{
				item = this.tryLoad();
			}
			catch (Exception)
			{
				this.reloadMessage();
				item = this.tryLoad();
			}
			this.data.Add(this.getKey(item), item);
		}
		this.buffer = null;
	}
	public virtual void LoadDataFile(string FileName)
	{
		bool flag = ResourceLoader.getInstance().HasDatBeenUpdated(FileName);
		string path = GameHelper.GetConfigFilePath(FileName, !flag);
		this.LoadDat(path);
	}
}
