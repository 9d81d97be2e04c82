using inch.dramevo;

/// <summary>
/// Takes a NetMsg whose (group, id) has no registered message type; true means it was handled.
/// </summary>
public delegate bool OnParseMsgHandler(NetMsg msg);
