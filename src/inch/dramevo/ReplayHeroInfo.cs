/*
 * Serializes a hero record made of fixed scalar fields, a nested BattleAttribute and five lists:
 * giftVec, leadershipSkillVec, skillVec, exEquipPassiveSkillVec and heroItems. Each list is
 * written as a short count followed by its elements, and ReadFromMsg reads each count before
 * reading that many elements. Scalars and lists are interleaved, so giftVec sits between giftPt
 * and heroState rather than at the end. DeepClone rebuilds each list from the DeepClone of its
 * elements.
 */
using System;
using System.Collections.Generic;
using UnityEngine;

namespace inch.dramevo
{
    public class ReplayHeroInfo : ProtocolBase
    {

        public DWORD heroInstanceId = new DWORD();

        public UnitIndex unitIndex = new UnitIndex();

        public UnitLevel unitLevel = new UnitLevel();

        public BYTE enhanceTime = new BYTE();

        public BYTE giftPt = new BYTE();

        /// <summary>
        /// Sent as a short count and then each GiftAttr. Its place between giftPt and heroState is
        /// part of the layout, not just the declaration order.
        /// </summary>
        public List<GiftAttr> giftVec = new List<GiftAttr>();

        public BYTE heroState = new BYTE();

        public BYTE defLandID = new BYTE();

        public BYTE starLevel = new BYTE();

        public BYTE activeSkillLevel = new BYTE();

        public BattleAttribute heroAttribute = new BattleAttribute();

        public List<LeadershipAttr> leadershipSkillVec = new List<LeadershipAttr>();

        public List<HeroSkillAttr> skillVec = new List<HeroSkillAttr>();

        public List<PassiveSkillData> exEquipPassiveSkillVec = new List<PassiveSkillData>();

        public List<Item> heroItems = new List<Item>();


        public ReplayHeroInfo()
        {
        }

        public override void WriteToMsg(NetMsg msg)
        {
            msg.Write(heroInstanceId);
            msg.Write(unitIndex);
            msg.Write(unitLevel);
            msg.Write(enhanceTime);
            msg.Write(giftPt);
            // The count is cast to short, so the peer reads a 16-bit signed length, and the
            // elements follow it with no separator.
            msg.Write((short)giftVec.Count);
            for (var i = 0; i < giftVec.Count; ++i)
            {
                msg.Write(giftVec[i]);
            }
            msg.Write(heroState);
            msg.Write(defLandID);
            msg.Write(starLevel);
            msg.Write(activeSkillLevel);
            // heroAttribute is written as one nested value between the scalar fields and the four
            // remaining lists.
            msg.Write(heroAttribute);
            msg.Write((short)leadershipSkillVec.Count);
            for (var i = 0; i < leadershipSkillVec.Count; ++i)
            {
                msg.Write(leadershipSkillVec[i]);
            }
            msg.Write((short)skillVec.Count);
            for (var i = 0; i < skillVec.Count; ++i)
            {
                msg.Write(skillVec[i]);
            }
            msg.Write((short)exEquipPassiveSkillVec.Count);
            for (var i = 0; i < exEquipPassiveSkillVec.Count; ++i)
            {
                msg.Write(exEquipPassiveSkillVec[i]);
            }
            msg.Write((short)heroItems.Count);
            for (var i = 0; i < heroItems.Count; ++i)
            {
                msg.Write(heroItems[i]);
            }
        }

        /// <summary>
        /// Reads in exactly the order WriteToMsg writes: scalars, giftVec, more scalars,
        /// heroAttribute, then the four trailing lists.
        /// </summary>
        public override bool ReadFromMsg(NetMsg msg)
        {
            msg.Read(ref heroInstanceId);
            msg.Read(ref unitIndex);
            msg.Read(ref unitLevel);
            msg.Read(ref enhanceTime);
            msg.Read(ref giftPt);
            // Clearing first means that reading into a reused instance replaces the old gifts
            // instead of appending to them. Every list below follows the same pattern.
            giftVec.Clear();
            short giftVec_size = 0;
            msg.Read(ref giftVec_size);
            // A count of zero or less skips the loop and leaves the list empty; a count of 3 reads
            // three GiftAttr values in sequence.
            for (var i = 0; i < giftVec_size; i++)
            {
                // A fresh GiftAttr is created on every pass before the read fills it.
                GiftAttr v = new GiftAttr();
                msg.Read(ref v);
                giftVec.Add(v);
            }
            msg.Read(ref heroState);
            msg.Read(ref defLandID);
            msg.Read(ref starLevel);
            msg.Read(ref activeSkillLevel);
            msg.Read(ref heroAttribute);
            leadershipSkillVec.Clear();
            short leadershipSkillVec_size = 0;
            msg.Read(ref leadershipSkillVec_size);
            for (var i = 0; i < leadershipSkillVec_size; i++)
            {
                LeadershipAttr v = new LeadershipAttr();
                msg.Read(ref v);
                leadershipSkillVec.Add(v);
            }
            skillVec.Clear();
            short skillVec_size = 0;
            msg.Read(ref skillVec_size);
            for (var i = 0; i < skillVec_size; i++)
            {
                HeroSkillAttr v = new HeroSkillAttr();
                msg.Read(ref v);
                skillVec.Add(v);
            }
            exEquipPassiveSkillVec.Clear();
            short exEquipPassiveSkillVec_size = 0;
            msg.Read(ref exEquipPassiveSkillVec_size);
            for (var i = 0; i < exEquipPassiveSkillVec_size; i++)
            {
                PassiveSkillData v = new PassiveSkillData();
                msg.Read(ref v);
                exEquipPassiveSkillVec.Add(v);
            }
            heroItems.Clear();
            short heroItems_size = 0;
            msg.Read(ref heroItems_size);
            for (var i = 0; i < heroItems_size; i++)
            {
                Item v = new Item();
                msg.Read(ref v);
                heroItems.Add(v);
            }
            // Returns true even when a list count was zero or negative, since no length check is
            // done here.
            return true;
        }

        /// <summary>
        /// Copies the scalars through their own DeepClone and rebuilds each list element by
        /// element. Adding to or removing from the copy's lists therefore leaves this object's
        /// lists unchanged.
        /// </summary>
        public ReplayHeroInfo DeepClone()
        {
            ReplayHeroInfo v = new ReplayHeroInfo();
            v.heroInstanceId = heroInstanceId.DeepClone();
            v.unitIndex = unitIndex.DeepClone();
            v.unitLevel = unitLevel.DeepClone();
            v.enhanceTime = enhanceTime.DeepClone();
            v.giftPt = giftPt.DeepClone();
            // The count is taken once before the loop, which then copies that many elements in
            // source order.
            int giftVec_num = giftVec.Count;
            v.giftVec.Clear();
            for (int i = 0; i < giftVec_num; i++)
            {
                v.giftVec.Add(giftVec[i].DeepClone());
            }
            v.heroState = heroState.DeepClone();
            v.defLandID = defLandID.DeepClone();
            v.starLevel = starLevel.DeepClone();
            v.activeSkillLevel = activeSkillLevel.DeepClone();
            v.heroAttribute = heroAttribute.DeepClone();
            int leadershipSkillVec_num = leadershipSkillVec.Count;
            v.leadershipSkillVec.Clear();
            for (int i = 0; i < leadershipSkillVec_num; i++)
            {
                v.leadershipSkillVec.Add(leadershipSkillVec[i].DeepClone());
            }
            int skillVec_num = skillVec.Count;
            v.skillVec.Clear();
            for (int i = 0; i < skillVec_num; i++)
            {
                v.skillVec.Add(skillVec[i].DeepClone());
            }
            int exEquipPassiveSkillVec_num = exEquipPassiveSkillVec.Count;
            v.exEquipPassiveSkillVec.Clear();
            for (int i = 0; i < exEquipPassiveSkillVec_num; i++)
            {
                v.exEquipPassiveSkillVec.Add(exEquipPassiveSkillVec[i].DeepClone());
            }
            int heroItems_num = heroItems.Count;
            v.heroItems.Clear();
            for (int i = 0; i < heroItems_num; i++)
            {
                v.heroItems.Add(heroItems[i].DeepClone());
            }
            return v;
        }
    };
}
