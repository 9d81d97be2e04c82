/*
 * Serializes a reward record of two DWORDs, id then rewardID. It writes and reads them in that
 * order and deep-clones both.
 */
#pragma warning disable 1591
#region 读取英雄限时奖励结构体
namespace inch.dramevo
{
    //读取英雄限时奖励
    public class HeroExistRewardInfo : ProtocolBase
    {
        public DWORD id = new DWORD();//奖励编号
        public DWORD rewardID = new DWORD();//道具ID

        public HeroExistRewardInfo()
        {
        }
        public override void WriteToMsg(NetMsg msg)
        {
            msg.Write(this.id);
            msg.Write(this.rewardID);
        }

        /// <summary>
        /// Both fields are DWORDs, so a read order that differed from the write order would swap
        /// them silently. The method returns true in every case.
        /// </summary>
        public override bool ReadFromMsg(NetMsg msg)
        {
            msg.Read(ref this.id);
            msg.Read(ref this.rewardID);

            return true;
        }

        public HeroExistRewardInfo DeepClone()
        {
            HeroExistRewardInfo retItem = new HeroExistRewardInfo();
            retItem.id = this.id.DeepClone();
            retItem.rewardID = this.rewardID.DeepClone();

            return retItem;
        }
    }

}

#endregion
