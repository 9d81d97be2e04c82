/*
 * Reads typed values in sequence from a byte array. ByteDataReader keeps a read position, and each
 * Read call checks it through CheckReadPtr, decodes with BitConverter in the machine's byte order
 * and advances by the value's width. A read past the end throws ReadDataOutOfBound and leaves the
 * position unchanged. Because ByteDataReader is a struct, a copy passed by value carries its own
 * position and advances independently.
 */
using System;

public class ReadDataOutOfBound:	System.Exception {
	string _message;

	public ReadDataOutOfBound()
	{
		_message = string.Empty;
	}

	public ReadDataOutOfBound(string message) {
		_message = message;
	}

	public override string ToString ()
	{
		// The method name comes from the top frame of a stack trace captured when ToString runs,
		// not from where the exception was thrown.
		System.Diagnostics.StackTrace st = new System.Diagnostics.StackTrace ();
		string msg = st.GetFrame (0).GetMethod ().Name;

		return string.Format ("ReadDataOutOfBound {0}, Occurs At {1}", _message, msg);
	}
}


public struct ByteDataReader {
	int readPtr;
	int dataLen;
	private byte[] _data;

	public ByteDataReader(byte[] data) {
		_data = data;
		dataLen = data.Length;
		readPtr = 0;
	}

	/// <summary>
	/// A value equal to dataLen passes, so a value ending exactly at the last byte can be read;
	/// with 10 bytes at position 6, ReadUInt32 checks 10 and succeeds.
	/// </summary>
	bool CheckReadPtr(int nextPtr) {
		if (nextPtr > dataLen) {
			throw new ReadDataOutOfBound();
		}
		return true;
	}

	/*UInt64*/
	public UInt64 ReadUInt64() {
		if (CheckReadPtr(readPtr + 8)) {
			UInt64 ret = BitConverter.ToUInt64(_data, readPtr);
			readPtr += sizeof(UInt64);
			return ret;
		}
		return 0;
	}

	/*UInt32*/
	public UInt32 ReadUInt32() {
		if (CheckReadPtr(readPtr + 4)) {
			UInt32 ret = BitConverter.ToUInt32(_data, readPtr);
			readPtr += 4;
			return ret;
		}
		return 0;
	}

	/*UInt16*/
	public UInt16 ReadUInt16() {
		if (CheckReadPtr(readPtr + 2)) {
			UInt16 ret = BitConverter.ToUInt16(_data, readPtr);
			readPtr += 2;
			return ret;
		}
		return 0;
	}

	/*byte*/
	public byte ReadByte() {
		if (CheckReadPtr(readPtr + 1)) {
			byte ret = this._data [readPtr];
			readPtr += 1;
			return ret;
		}
		return 0;
	}

	/*Int64*/
	public Int64 ReadInt64() {
		if (CheckReadPtr(readPtr + 8)) {
			Int64 ret = BitConverter.ToInt64 (this._data, readPtr);
			readPtr += 8;
			return ret;
		}
		return 0;
	}

	/*Int32*/
	public Int32 ReadInt32() {
		if (CheckReadPtr(readPtr + 4)) {
			Int32 ret = BitConverter.ToInt32(_data, readPtr);
			readPtr += sizeof(Int32);
			return ret;
		}
		return 0;
	}

	/*bool*/
	public bool ReadBool() {
		if (CheckReadPtr(readPtr + 1)) {
			bool ret = BitConverter.ToBoolean(_data, readPtr);
			readPtr += 1;
			return ret;
		}
		return false;
	}

	/*short*/
	public Int32 ReadInt16() {
		if (CheckReadPtr(readPtr + 2)) {
			Int16 ret = BitConverter.ToInt16(_data, readPtr);
			readPtr += 2;
			return ret;
		}
		return 0;
	}

	/*string data without length*/
	public string ReadString() {
		int strLen = 0;
		int endPtr = readPtr;
		bool NULL_TERMINATOR_FOUND = false;
		// Scans from the current position for the first zero byte; with bytes 'h','i',0 at
		// position 0 it stops at 2, giving strLen 3, decoding two bytes and moving the position to
		// 3.
		while(endPtr < dataLen) {
			if (_data[endPtr] == 0) {
				NULL_TERMINATOR_FOUND = true;
				break;
			}
			endPtr++;
		}

		if (!NULL_TERMINATOR_FOUND) {
			throw new ReadDataOutOfBound("String's Not Found!");
		}

		// includes the terminator
		strLen = endPtr - readPtr + 1;

		if (CheckReadPtr(readPtr + strLen)) {
			// does not include terminator
			String ret = new String(System.Text.Encoding.UTF8.GetChars(_data, readPtr, strLen - 1));
			readPtr += strLen;
			return ret;
		}

		return string.Empty;
	}
}
