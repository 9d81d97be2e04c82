namespace UniLua
{
    /// <summary>
    /// 序列化状态
    /// </summary>
    public enum DumpStatus
    {
        OK,
        ERROR
    }
}
