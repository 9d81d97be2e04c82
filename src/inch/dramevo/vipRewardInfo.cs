/*
 * Serializes id, then cost, then needVipLevel, and ReadFromMsg reads them back in that same order.
 * DeepClone builds a new object and fills each field from that field's own DeepClone.
 */
namespace inch.dramevo
{
        public class vipRewardInfo : ProtocolBase
        {
            public DWORD id = new DWORD();
            public CostInfo cost = new CostInfo();
            public BYTE needVipLevel = new BYTE();

            public override void WriteToMsg(NetMsg msg)
            {
                msg.Write<DWORD>(this.id);
                msg.Write<CostInfo>(this.cost);
                msg.Write<BYTE>(this.needVipLevel);
            }

            public override bool ReadFromMsg(NetMsg msg)
            {
                msg.Read<DWORD>(ref this.id);
                // cost sits between the two fixed-size fields, so a reader must finish reading it
                // before needVipLevel can be read.
                msg.Read<CostInfo>(ref this.cost);
                msg.Read<BYTE>(ref this.needVipLevel);
                return true;
            }

            public vipRewardInfo DeepClone()
            {
                vipRewardInfo _cloneClass = new vipRewardInfo();
                _cloneClass.id = this.id.DeepClone();
                _cloneClass.cost = this.cost.DeepClone();
                _cloneClass.needVipLevel = this.needVipLevel.DeepClone();
                return _cloneClass;
            }
        }
}
