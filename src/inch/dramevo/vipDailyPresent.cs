/*
 * Serializes a vipLevle byte and an updateTime value in that fixed order, and ReadFromMsg reads
 * them back the same way. DeepClone builds a new object and fills each field from that field's own
 * DeepClone.
 */
namespace inch.dramevo
{
        public class vipDailyPresent : ProtocolBase
        {
            public BYTE vipLevle = new BYTE();
            public time_t updateTime = new time_t();

            public override void WriteToMsg(NetMsg msg)
            {
                msg.Write<BYTE>(this.vipLevle);
                msg.Write<time_t>(this.updateTime);
            }

            public override bool ReadFromMsg(NetMsg msg)
            {
                // Each read writes straight into its field through ref, replacing the current
                // value.
                msg.Read<BYTE>(ref this.vipLevle);
                msg.Read<time_t>(ref this.updateTime);
                return true;
            }

            public vipDailyPresent DeepClone()
            {
                vipDailyPresent _cloneClass = new vipDailyPresent();
                _cloneClass.vipLevle = this.vipLevle.DeepClone();
                _cloneClass.updateTime = this.updateTime.DeepClone();
                return _cloneClass;
            }
        }
}
