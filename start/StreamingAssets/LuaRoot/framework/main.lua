-- The game's Lua side in its plainest working form. GameManager.gameState mirrors the C#
-- GameManager's state; NetManager.OnReceiveMsg sees every message first and answers false, which
-- leaves the message to the C# handlers.
GameManager = { gameState = 0 }
NetManager = {}

function NetManager.OnReceiveMsg(id, data)
	return false
end
