using System;
using System.Collections.Generic;
using System.IO;
using System.Text;

namespace inch.dramevo
{
    /// <summary>
    /// One network message (or one chunk of a .dat table): a 4-byte header followed by the payload.
    /// Every value is little-endian. The header is
    ///     bytes 0-1  size: the whole message in bytes, header included (ushort)
    ///     bytes 2-3  ID: the protocol id of the message (ushort)
    /// so a message with an empty body is 4 bytes long and the payload starts at offset 4. A
    /// message holds at most 16384 bytes. Strings are a ushort byte count and that many UTF-8
    /// bytes; reads start at the payload and a read past the last written byte throws.
    /// </summary>
    public class NetMsg
    {
        public const int HEAD_SIZE = 4;
        public const int MAX_SIZE = 16384;

        private byte[] m_data = new byte[MAX_SIZE];
        private int m_size = HEAD_SIZE;
        private int m_readPtr = HEAD_SIZE;

        public NetMsg()
        {
            this.setSize(HEAD_SIZE);
        }

        public ushort ID
        {
            get { return (ushort)(this.m_data[2] | (this.m_data[3] << 8)); }
            set
            {
                this.m_data[2] = (byte)value;
                this.m_data[3] = (byte)(value >> 8);
            }
        }

        /// <summary>
        /// A copy of the whole message, header included, getSize() bytes long.
        /// </summary>
        public byte[] getData()
        {
            byte[] data = new byte[this.m_size];
            Buffer.BlockCopy(this.m_data, 0, data, 0, this.m_size);
            return data;
        }

        public int getSize()
        {
            return this.m_size;
        }

        public int getReadPtr()
        {
            return this.m_readPtr;
        }

        private void setSize(int size)
        {
            this.m_size = size;
            this.m_data[0] = (byte)size;
            this.m_data[1] = (byte)(size >> 8);
        }

        /// <summary>
        /// Appends size raw bytes of data, from offset, to the payload.
        /// </summary>
        public void writeData(byte[] data, int offset, int size)
        {
            if (this.m_size + size > MAX_SIZE)
            {
                throw new InternalBufferOverflowException(string.Format("NetMsg {0}: {1} bytes do not fit", this.ID, this.m_size + size));
            }
            Buffer.BlockCopy(data, offset, this.m_data, this.m_size, size);
            this.setSize(this.m_size + size);
        }

        private int reserve(int size)
        {
            if (this.m_size + size > MAX_SIZE)
            {
                throw new InternalBufferOverflowException(string.Format("NetMsg {0}: {1} bytes do not fit", this.ID, this.m_size + size));
            }
            int pos = this.m_size;
            this.setSize(this.m_size + size);
            return pos;
        }

        private int take(int size)
        {
            if (this.m_readPtr + size > this.m_size)
            {
                throw new EndOfStreamException(string.Format("NetMsg {0}: read of {1} bytes at {2} past the end {3}", this.ID, size, this.m_readPtr, this.m_size));
            }
            int pos = this.m_readPtr;
            this.m_readPtr += size;
            return pos;
        }

        private void writeInt(ulong value, int size)
        {
            int pos = this.reserve(size);
            for (int i = 0; i < size; i++)
            {
                this.m_data[pos + i] = (byte)(value >> (8 * i));
            }
        }

        private ulong readInt(int size)
        {
            int pos = this.take(size);
            ulong value = 0;
            for (int i = 0; i < size; i++)
            {
                value |= (ulong)this.m_data[pos + i] << (8 * i);
            }
            return value;
        }

        public void Write(byte value) { this.writeInt(value, 1); }
        public void Write(short value) { this.writeInt((ulong)value, 2); }
        public void Write(ushort value) { this.writeInt(value, 2); }
        public void Write(int value) { this.writeInt((ulong)value, 4); }
        public void Write(uint value) { this.writeInt(value, 4); }
        public void Write(long value) { this.writeInt((ulong)value, 8); }
        public void Write(ulong value) { this.writeInt(value, 8); }
        public void Write(float value) { this.writeInt((uint)BitConverter.SingleToInt32Bits(value), 4); }

        /// <summary>
        /// A null string goes out as an empty one.
        /// </summary>
        public void Write(string value)
        {
            byte[] bytes = value == null ? new byte[0] : Encoding.UTF8.GetBytes(value);
            this.Write((ushort)bytes.Length);
            this.writeData(bytes, 0, bytes.Length);
        }

        /// <summary>
        /// A byte list is a ushort count followed by the bytes.
        /// </summary>
        public void Write(List<byte> value)
        {
            byte[] bytes = value == null ? new byte[0] : value.ToArray();
            this.Write((ushort)bytes.Length);
            this.writeData(bytes, 0, bytes.Length);
        }

        public void Write<T>(T value) where T : NetMessageTrans
        {
            value.WriteToMsg(this);
        }

        public void Read(ref byte value) { value = (byte)this.readInt(1); }
        public void Read(ref short value) { value = (short)this.readInt(2); }
        public void Read(ref ushort value) { value = (ushort)this.readInt(2); }
        public void Read(ref int value) { value = (int)this.readInt(4); }
        public void Read(ref uint value) { value = (uint)this.readInt(4); }
        public void Read(ref long value) { value = (long)this.readInt(8); }
        public void Read(ref ulong value) { value = this.readInt(8); }
        public void Read(ref float value) { value = BitConverter.Int32BitsToSingle((int)this.readInt(4)); }

        public void Read(ref string value)
        {
            int length = (ushort)this.readInt(2);
            int pos = this.take(length);
            value = Encoding.UTF8.GetString(this.m_data, pos, length);
        }

        public void Read(ref List<byte> value)
        {
            int length = (ushort)this.readInt(2);
            int pos = this.take(length);
            byte[] bytes = new byte[length];
            Buffer.BlockCopy(this.m_data, pos, bytes, 0, length);
            value = new List<byte>(bytes);
        }

        /// <summary>
        /// Reads into value; a null value is first given a new instance of T.
        /// </summary>
        public void Read<T>(ref T value) where T : NetMessageTrans
        {
            if (value == null)
            {
                value = (T)Activator.CreateInstance(typeof(T));
            }
            value.ReadFromMsg(this);
        }
    }
}
