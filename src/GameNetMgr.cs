/// <summary>
/// The client's side of the protocol version check (P_PROTOCOL_VERSION_NTF).
/// </summary>
public static class GameNetMgr
{
    public const uint PROTOCOL_VERSION = (uint)inch.dramevo.Proto_ProtoVersion.version;
}
