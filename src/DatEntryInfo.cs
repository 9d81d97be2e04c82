/// <summary>
/// A message handed to the Lua side: data holds size bytes, and the part to read starts at offset
/// (past the NetMsg header).
/// </summary>
public class DatEntryInfo
{
    public byte[] data;
    public int offset;
    public uint size;

    public DatEntryInfo(byte[] data, int offset, uint size)
    {
        this.data = data;
        this.offset = offset;
        this.size = size;
    }
}
