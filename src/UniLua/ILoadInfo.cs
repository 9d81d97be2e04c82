/*
 * Interface declaring two byte accessors, ReadByte and PeekByte, that return int.
 */
namespace UniLua
{
    //
    // 加载类型
    //
    public interface ILoadInfo
    {
        int ReadByte();
        int PeekByte();
    }
}
