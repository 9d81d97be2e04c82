//*************************************************************
//  文件:GateServerInfo.cs
//  功能:自动生成 请不要修改此文件
//  日期:2013-01-01 06:24:05
//*************************************************************

namespace inch.dramevo
{
    /// <summary> 网关服务器资讯 </summary>
    public class GateServerInfo : ProtocolBase
    {
        /// <summary>
        /// The address is a ProtoString here, while ServerInfo carries its ip as a DWORD.
        /// </summary>
        public ProtoString ip = new ProtoString();  /// <summary>  IP </summary>
        public DWORD port = new DWORD();  /// <summary>  端口 </summary>


        public GateServerInfo()
        {
        }


        /// <summary>
        /// The ip-then-port order must match ReadFromMsg, because the reader takes fields in the
        /// sequence they were written.
        /// </summary>
        public override void WriteToMsg(NetMsg msg)
        {
            msg.Write(this.ip);
            msg.Write(this.port);
        }

        public override bool ReadFromMsg(NetMsg msg)
        {
            msg.Read(ref this.ip);
            msg.Read(ref this.port);
	    	// Always true; no read failure is reported from here.
	    	return true;
        }

		public GateServerInfo DeepClone()
		{
			// The defaults made by this instance's field initializers are overwritten just below.
			GateServerInfo tmp = new GateServerInfo();
            tmp.ip = this.ip.DeepClone();
            tmp.port = this.port.DeepClone();
		    return tmp;
		}
    }
}
