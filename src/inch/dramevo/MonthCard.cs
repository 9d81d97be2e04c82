//*************************************************************
//  文件:MonthCard.cs
//  功能:自动生成 请不要修改此文件
//  日期:2013-01-01 06:24:05
//*************************************************************

namespace inch.dramevo
{
    /// <summary> 月卡 (struct) </summary>
    public class MonthCard : ProtocolBase
    {
        /// <summary>
        /// Field initializers make sure no member is null before ReadFromMsg fills it by ref.
        /// </summary>
        public BYTE id = new BYTE();  /// <summary>  月卡ID </summary>
        public time_t endTime = new time_t();  /// <summary>  结束时间 </summary>
        public time_t lastAwardTime = new time_t();  /// <summary>  最后一次领取月卡奖励时间 </summary>


        public MonthCard()
        {
        }


        /// <summary>
        /// Serializes id, endTime and lastAwardTime in that order; ReadFromMsg reads the same
        /// sequence, so the two methods must change together.
        /// </summary>
        public override void WriteToMsg(NetMsg msg)
        {
            msg.Write(this.id);
            msg.Write(this.endTime);
            msg.Write(this.lastAwardTime);
        }

        public override bool ReadFromMsg(NetMsg msg)
        {
            msg.Read(ref this.id);
            msg.Read(ref this.endTime);
            msg.Read(ref this.lastAwardTime);
	    	// Returns true whatever the reads produced.
	    	return true;
        }

		/// <summary>
		/// Assigns each of the three fields of a new MonthCard from the matching source field's own
		/// DeepClone.
		/// </summary>
		public MonthCard DeepClone()
		{
			MonthCard tmp = new MonthCard();
            tmp.id = this.id.DeepClone();
            tmp.endTime = this.endTime.DeepClone();
            tmp.lastAwardTime = this.lastAwardTime.DeepClone();
		    return tmp;
		}
    }
}
