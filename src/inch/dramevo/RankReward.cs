/*
 * Describes a rank reward record of id, rankType, rank and CharID. WriteToMsg and ReadFromMsg
 * serialize the fields in that order, and DeepClone copies them one by one.
 */
using UnityEngine;

namespace inch.dramevo
{
    public class RankReward : ProtocolBase
    {

        public DWORD id = new DWORD();

        public BYTE rankType = new BYTE();

        public DWORD rank = new DWORD();

        public CharacterID CharID = new CharacterID();

        public RankReward()
        {
        }

        public override void WriteToMsg(NetMsg msg)
        {
            msg.Write(id);
            msg.Write(rankType);
            msg.Write(rank);
            msg.Write(CharID);
        }

        public override bool ReadFromMsg(NetMsg msg)
        {
            // Reads id, rankType, rank and then CharID, the same order WriteToMsg uses; any change
            // must be made on both sides.
            msg.Read(ref id);
            msg.Read(ref rankType);
            msg.Read(ref rank);
            msg.Read(ref CharID);
            return true;
        }

        public RankReward DeepClone()
        {
            return new RankReward
            {
                id = id.DeepClone(),
                rankType = rankType.DeepClone(),
                rank = rank.DeepClone(),
                CharID = CharID.DeepClone(),
            };
        }
    };
}
