/*
 * Carries a score ranking record of rank, id, nickname, power, AchievementIconID and
 * scoreUpdateTime. The fields are written and read in that order through a NetMsg and copied by
 * DeepClone.
 */
using UnityEngine;

namespace inch.dramevo
{
    public class ScoreRankInfo : ProtocolBase
    {

        public DWORD rank = new DWORD();

        public DWORD id = new DWORD();

        public NickName nickname = new NickName();

        public DWORD power = new DWORD();

        /// <summary>
        /// Capitalised unlike the fields around it; it comes fifth in the layout, after power.
        /// </summary>
        public DWORD AchievementIconID = new DWORD();

        public time_t scoreUpdateTime = new time_t();

        public ScoreRankInfo()
        {
        }

        public override void WriteToMsg(NetMsg msg)
        {
            msg.Write(rank);
            msg.Write(id);
            msg.Write(nickname);
            msg.Write(power);
            msg.Write(AchievementIconID);
            msg.Write(scoreUpdateTime);
        }

        /// <summary>
        /// Must stay in step with WriteToMsg. Adding a field to one method but not the other shifts
        /// every later value, starting with the field after the change.
        /// </summary>
        public override bool ReadFromMsg(NetMsg msg)
        {
            msg.Read(ref rank);
            msg.Read(ref id);
            msg.Read(ref nickname);
            msg.Read(ref power);
            msg.Read(ref AchievementIconID);
            msg.Read(ref scoreUpdateTime);
            return true;
        }

        public ScoreRankInfo DeepClone()
        {
            return new ScoreRankInfo
            {
                rank = rank.DeepClone(),
                id = id.DeepClone(),
                nickname = nickname.DeepClone(),
                power = power.DeepClone(),
                AchievementIconID = AchievementIconID.DeepClone(),
                scoreUpdateTime = scoreUpdateTime.DeepClone(),
            };
        }
    };
}
