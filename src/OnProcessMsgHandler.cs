using inch.dramevo;

/// <summary>
/// Takes a message once it is fully read: the signature of every Process_*.OnProcessSerMsg, and of
/// a session's handler for messages that no Process_* takes.
/// </summary>
public delegate void OnProcessMsgHandler(ProtocolBase msg);
