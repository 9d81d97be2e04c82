/*
 * Wraps a byte array for the Lua loader: ReadByte returns the next byte (0..255) and advances,
 * PeekByte returns it without advancing, and both return -1 at the end.
 */
namespace UniLua.Tools
{
    public class BytesLoadInfo: ILoadInfo
    {       
        byte[] Bytes;
        
        int Pos;
        
        public BytesLoadInfo(byte[] bytes) {
            Bytes = bytes;
            Pos = 0;     
        }
        
        public int ReadByte()
        {
            if (Pos >= Bytes.Length)
            {
                return -1;
            }
            else
            {
                return Bytes[Pos++];
            }
        }

        public int PeekByte()
        {
            if (Pos >= Bytes.Length)
            {
                return -1;
            }
            else
            {
                return Bytes[Pos];
            }
        }
    }
}
