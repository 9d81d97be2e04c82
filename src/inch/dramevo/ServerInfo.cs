//*************************************************************
//  文件:ServerInfo.cs
//  功能:自动生成 请不要修改此文件
//  日期:2013-01-01 06:24:05
//*************************************************************

namespace inch.dramevo
{
    /// <summary> 服务器资讯 </summary>
    public class ServerInfo : ProtocolBase
    {
        /// <summary>
        /// All six fields are created non-null here, and ReadFromMsg overwrites them through ref
        /// parameters.
        /// </summary>
        public BYTE type = new BYTE();  /// <summary>  服务器类型 </summary>
        /// <summary>
        /// Here ip is a numeric DWORD and port a WORD, whereas GateServerInfo uses a string ip and
        /// a DWORD port, so the two layouts differ.
        /// </summary>
        public DWORD ip = new DWORD();  /// <summary>  IP </summary>
        public WORD port = new WORD();  /// <summary>  端口 </summary>
        public DWORD players = new DWORD();  /// <summary>  玩家人数 </summary>
        public DWORD npcs = new DWORD();  /// <summary>  NPC人数 </summary>
        public DWORD pets = new DWORD();  /// <summary>  宠物人数 </summary>


        public ServerInfo()
        {
        }


        /// <summary>
        /// The order type, ip, port, players, npcs, pets defines the message layout and must match
        /// ReadFromMsg exactly.
        /// </summary>
        public override void WriteToMsg(NetMsg msg)
        {
            msg.Write(this.type);
            msg.Write(this.ip);
            msg.Write(this.port);
            msg.Write(this.players);
            msg.Write(this.npcs);
            msg.Write(this.pets);
        }

        public override bool ReadFromMsg(NetMsg msg)
        {
            msg.Read(ref this.type);
            msg.Read(ref this.ip);
            msg.Read(ref this.port);
            msg.Read(ref this.players);
            msg.Read(ref this.npcs);
            msg.Read(ref this.pets);
	    	// Always returns true; this method reports no failure itself.
	    	return true;
        }

		/// <summary>
		/// Builds a new ServerInfo and fills each of its six fields from the source field's
		/// DeepClone.
		/// </summary>
		public ServerInfo DeepClone()
		{
			ServerInfo tmp = new ServerInfo();
            tmp.type = this.type.DeepClone();
            tmp.ip = this.ip.DeepClone();
            tmp.port = this.port.DeepClone();
            tmp.players = this.players.DeepClone();
            tmp.npcs = this.npcs.DeepClone();
            tmp.pets = this.pets.DeepClone();
		    return tmp;
		}
    }
}
