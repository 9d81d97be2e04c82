/*
 * Defines three records for arena data that travel through a NetMsg: a full ranking entry, a hero
 * summary and a shorter ranking entry. Each one writes its fields in a fixed order in WriteToMsg
 * and reads them back in the same order in ReadFromMsg. Nothing in the stream marks which field is
 * which, so both ends must agree on that order field for field. DeepClone fills a new object with
 * each field's own DeepClone result.
 */
using UnityEngine;

namespace inch.dramevo
{
    /// <summary>
    /// Full ranking entry of twelve fields; the declaration order below is also the order they are
    /// written in.
    /// </summary>
    public class ArenaRankData : ProtocolBase
    {

        /// <summary>
        /// Every field starts as its own new instance, so a freshly constructed object can be
        /// written without meeting a null field.
        /// </summary>
        public DWORD rank = new DWORD();

        public DWORD charID = new DWORD();

        public NickName nickname = new NickName();

        public DWORD achievementIconID = new DWORD();

        public DWORD arenaPoint = new DWORD();

        public WORD showedHeroUnitIndex = new WORD();

        public BYTE leftChallengeCount = new BYTE();

        public BYTE level = new BYTE();

        public DWORD power = new DWORD();

        public time_t lastChallengeTime = new time_t();

        public time_t lastClaimPointTime = new time_t();

        public BYTE battleStatus = new BYTE();

        public ArenaRankData()
        {
        }

        /// <summary>
        /// Writes all twelve fields with no header or length. Inserting, removing or reordering one
        /// here without the same change in ReadFromMsg and on the peer misaligns every later field.
        /// </summary>
        public override void WriteToMsg(NetMsg msg)
        {
            msg.Write(rank);
            msg.Write(charID);
            msg.Write(nickname);
            msg.Write(achievementIconID);
            msg.Write(arenaPoint);
            msg.Write(showedHeroUnitIndex);
            msg.Write(leftChallengeCount);
            msg.Write(level);
            msg.Write(power);
            msg.Write(lastChallengeTime);
            msg.Write(lastClaimPointTime);
            msg.Write(battleStatus);
        }

        /// <summary>
        /// Reads the fields back in exactly the order WriteToMsg wrote them. It returns true
        /// regardless, so this method itself signals no read problem to its caller.
        /// </summary>
        public override bool ReadFromMsg(NetMsg msg)
        {
            msg.Read(ref rank);
            msg.Read(ref charID);
            msg.Read(ref nickname);
            msg.Read(ref achievementIconID);
            msg.Read(ref arenaPoint);
            msg.Read(ref showedHeroUnitIndex);
            msg.Read(ref leftChallengeCount);
            msg.Read(ref level);
            msg.Read(ref power);
            msg.Read(ref lastChallengeTime);
            msg.Read(ref lastClaimPointTime);
            msg.Read(ref battleStatus);
            return true;
        }

        /// <summary>
        /// Builds the copy through an object initializer that gives each field its own DeepClone
        /// result. A field added to the class must also be added here, or the copy keeps a fresh
        /// default for it.
        /// </summary>
        public ArenaRankData DeepClone()
        {
            return new ArenaRankData
            {
                rank = rank.DeepClone(),
                charID = charID.DeepClone(),
                nickname = nickname.DeepClone(),
                achievementIconID = achievementIconID.DeepClone(),
                arenaPoint = arenaPoint.DeepClone(),
                showedHeroUnitIndex = showedHeroUnitIndex.DeepClone(),
                leftChallengeCount = leftChallengeCount.DeepClone(),
                level = level.DeepClone(),
                power = power.DeepClone(),
                lastChallengeTime = lastChallengeTime.DeepClone(),
                lastClaimPointTime = lastClaimPointTime.DeepClone(),
                battleStatus = battleStatus.DeepClone(),
            };
        }
    };

    /// <summary>
    /// Hero summary made of three WORD fields, sent in the order unitIndex, level, star.
    /// </summary>
    public class ArenaHeroData : ProtocolBase
    {

        public WORD unitIndex = new WORD();

        public WORD level = new WORD();

        public WORD star = new WORD();

        public ArenaHeroData()
        {
        }

        public override void WriteToMsg(NetMsg msg)
        {
            msg.Write(unitIndex);
            msg.Write(level);
            msg.Write(star);
        }

        public override bool ReadFromMsg(NetMsg msg)
        {
            msg.Read(ref unitIndex);
            msg.Read(ref level);
            msg.Read(ref star);
            return true;
        }

        public ArenaHeroData DeepClone()
        {
            return new ArenaHeroData
            {
                unitIndex = unitIndex.DeepClone(),
                level = level.DeepClone(),
                star = star.DeepClone(),
            };
        }
    };

    /// <summary>
    /// Shorter ranking entry than ArenaRankData: five fields, and the shown hero is a UnitIndex
    /// rather than a WORD.
    /// </summary>
    public class ArenaRankInfo : ProtocolBase
    {
        public DWORD rank = new DWORD();

        public DWORD id = new DWORD();

        public NickName nickname = new NickName();

        public DWORD power = new DWORD();

        public UnitIndex showedHeroID = new UnitIndex();

        public ArenaRankInfo()
        {
        }

        public override void WriteToMsg(NetMsg msg)
        {
            msg.Write(rank);
            msg.Write(id);
            msg.Write(nickname);
            msg.Write(power);
            msg.Write(showedHeroID);
        }

        /// <summary>
        /// Same order as WriteToMsg: rank, id, nickname, power, showedHeroID.
        /// </summary>
        public override bool ReadFromMsg(NetMsg msg)
        {
            msg.Read(ref rank);
            msg.Read(ref id);
            msg.Read(ref nickname);
            msg.Read(ref power);
            msg.Read(ref showedHeroID);
            return true;
        }

        public ArenaRankInfo DeepClone()
        {
            return new ArenaRankInfo
            {
                rank = rank.DeepClone(),
                id = id.DeepClone(),
                nickname = nickname.DeepClone(),
                power = power.DeepClone(),
                showedHeroID = showedHeroID.DeepClone(),
            };
        }
    };
}
