/*
 * Holds a rank status record of id, rankDownLimit, rankUpLimit, refreshDay, refreshTime and
 * reward. The fields are moved through a NetMsg in declaration order by WriteToMsg and ReadFromMsg
 * and copied field by field by DeepClone.
 */
using UnityEngine;

namespace inch.dramevo
{
    public class RankStatusInfoS : ProtocolBase
    {

        public WORD id = new WORD();

        /// <summary>
        /// The class does not check that rankDownLimit and rankUpLimit are in any order; whatever
        /// arrives is stored as it is.
        /// </summary>
        public DWORD rankDownLimit = new DWORD();

        public DWORD rankUpLimit = new DWORD();

        public BYTE refreshDay = new BYTE();

        public DWORD refreshTime = new DWORD();

        public DWORD reward = new DWORD();

        public RankStatusInfoS()
        {
        }

        public override void WriteToMsg(NetMsg msg)
        {
            msg.Write(id);
            msg.Write(rankDownLimit);
            msg.Write(rankUpLimit);
            msg.Write(refreshDay);
            msg.Write(refreshTime);
            msg.Write(reward);
        }

        /// <summary>
        /// Six reads in the same order as the six writes above. It returns true without checking
        /// any value.
        /// </summary>
        public override bool ReadFromMsg(NetMsg msg)
        {
            msg.Read(ref id);
            msg.Read(ref rankDownLimit);
            msg.Read(ref rankUpLimit);
            msg.Read(ref refreshDay);
            msg.Read(ref refreshTime);
            msg.Read(ref reward);
            return true;
        }

        public RankStatusInfoS DeepClone()
        {
            return new RankStatusInfoS
            {
                id = id.DeepClone(),
                rankDownLimit = rankDownLimit.DeepClone(),
                rankUpLimit = rankUpLimit.DeepClone(),
                refreshDay = refreshDay.DeepClone(),
                refreshTime = refreshTime.DeepClone(),
                reward = reward.DeepClone(),
            };
        }
    };
}
