/// <summary>
/// State of a SessionC's TCP link.
/// </summary>
public enum LINK_STATE
{
    LS_CLOSED,
    LS_CONNECTING,
    LS_CONNECTED
}
