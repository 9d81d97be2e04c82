//*************************************************************
//  文件:GameZoneInfo.cs
//  功能:自动生成 请不要修改此文件
//  日期:2013-01-01 06:24:05
//*************************************************************

namespace inch.dramevo
{
    /// <summary> 游戏区域配置信息_用于配置文件或程序 </summary>
    public class GameZoneInfo : ProtocolBase
    {
        public HandleType managerHandle = new HandleType();  /// <summary>  管理id </summary>
        public SerialType managerSerial = new SerialType();  /// <summary>  管理序列 </summary>
        /// <summary>
        /// Every field starts as a new object, so a fresh instance has no null members for
        /// WriteToMsg, ReadFromMsg or DeepClone to trip over.
        /// </summary>
        public WORD zoneID = new WORD();  /// <summary>  游戏区域ID </summary>
        public ProtoString desc = new ProtoString();  /// <summary>  描述 </summary>


        public GameZoneInfo()
        {
        }


        /// <summary>
        /// Writes the four fields in declaration order; ReadFromMsg must consume them in the same
        /// order, so adding or reordering a field means changing both methods together.
        /// </summary>
        public override void WriteToMsg(NetMsg msg)
        {
            msg.Write(this.managerHandle);
            msg.Write(this.managerSerial);
            msg.Write(this.zoneID);
            msg.Write(this.desc);
        }

        public override bool ReadFromMsg(NetMsg msg)
        {
            msg.Read(ref this.managerHandle);
            msg.Read(ref this.managerSerial);
            msg.Read(ref this.zoneID);
            msg.Read(ref this.desc);
	    	// Returns true unconditionally: this method never reports a short or bad read itself.
	    	return true;
        }

		/// <summary>
		/// Each field of the new instance is replaced by that field's own DeepClone result.
		/// </summary>
		public GameZoneInfo DeepClone()
		{
			GameZoneInfo tmp = new GameZoneInfo();
            tmp.managerHandle = this.managerHandle.DeepClone();
            tmp.managerSerial = this.managerSerial.DeepClone();
            tmp.zoneID = this.zoneID.DeepClone();
            tmp.desc = this.desc.DeepClone();
		    return tmp;
		}
    }
}
