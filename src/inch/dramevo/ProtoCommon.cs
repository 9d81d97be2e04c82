/*
 * Defines message records, each derived from ProtocolBase, that write their fields into a NetMsg
 * with WriteToMsg, rebuild themselves from one with ReadFromMsg, and copy themselves with
 * DeepClone. Every record writes and reads its scalar fields in declaration order. Every list goes
 * out as a one-byte element count followed by the elements, each passed to msg.Write. Records
 * nest: quests and achievement stages hold lists of condition, action and reward records, and
 * conditions and actions hold their own argument lists, so a read walks the same tree the write
 * produced. Reader and writer share nothing but the NetMsg, so both sides must agree exactly on
 * field order and field types.
 */
using UnityEngine;
using System;
using System.IO;
using System.Collections.Generic;

namespace inch.dramevo{
/// <summary>
/// Pairs a BYTE id with two ProtoString values. The wire layout is id, Name, Path in that order.
/// </summary>
public class EfxInfoC : ProtocolBase
{
    public BYTE id = new BYTE();
    public ProtoString Name = new ProtoString();
    public ProtoString Path = new ProtoString();
    public EfxInfoC(){
    }
    /// <summary>
    /// Field order here defines the wire layout. ReadFromMsg must consume the same fields in the
    /// same order, or every later field would be read from the wrong place in the message.
    /// </summary>
    public override void WriteToMsg(NetMsg msg)
    {
        msg.Write<BYTE>(id);
        msg.Write<ProtoString>(Name);
        msg.Write<ProtoString>(Path);
    }
    /// <summary>
    /// Reads into the existing field objects by ref, in the order WriteToMsg wrote them.
    /// </summary>
    public override bool ReadFromMsg(NetMsg msg)
    {
        msg.Read<BYTE>(ref id);
        msg.Read<ProtoString>(ref Name);
        msg.Read<ProtoString>(ref Path);
        // Always returns true; the results of the individual reads are not inspected.
        return true;
    }
    /// <summary>
    /// Creates a fresh instance and gives each field the value returned by that field's own
    /// DeepClone, never the field reference itself.
    /// </summary>
    public EfxInfoC DeepClone(){
            EfxInfoC newProtocol = new EfxInfoC();
                newProtocol.id = id.DeepClone();
                            newProtocol.Name = Name.DeepClone();
                            newProtocol.Path = Path.DeepClone();
            return newProtocol;
    }
}
/// <summary>
/// Same layout as EfxInfoC except that the id is a WORD. The two records are therefore not
/// interchangeable on the wire, even though their later fields match.
/// </summary>
public class SoundInfoC : ProtocolBase
{
    public WORD id = new WORD();
    public ProtoString Name = new ProtoString();
    public ProtoString Path = new ProtoString();
    public SoundInfoC(){
    }
    /// <summary>
    /// Writes WORD id, then Name, then Path; ReadFromMsg below reads the same sequence.
    /// </summary>
    public override void WriteToMsg(NetMsg msg)
    {
        msg.Write<WORD>(id);
        msg.Write<ProtoString>(Name);
        msg.Write<ProtoString>(Path);
    }
    public override bool ReadFromMsg(NetMsg msg)
    {
        msg.Read<WORD>(ref id);
        msg.Read<ProtoString>(ref Name);
        msg.Read<ProtoString>(ref Path);
        return true;
    }
    public SoundInfoC DeepClone(){
            SoundInfoC newProtocol = new SoundInfoC();
                newProtocol.id = id.DeepClone();
                            newProtocol.Name = Name.DeepClone();
                            newProtocol.Path = Path.DeepClone();
            return newProtocol;
    }
}
/// <summary>
/// Three scalar fields written as WORD, BYTE, WORD. Moving DefenceType after weight would change
/// the layout, because the two types differ.
/// </summary>
public class RadDefItemInfoC : ProtocolBase
{
    public WORD id = new WORD();
    public BYTE DefenceType = new BYTE();
    public WORD weight = new WORD();
    public RadDefItemInfoC(){
    }
    public override void WriteToMsg(NetMsg msg)
    {
        msg.Write<WORD>(id);
        msg.Write<BYTE>(DefenceType);
        msg.Write<WORD>(weight);
    }
    /// <summary>
    /// Consumes id, DefenceType and weight in write order and returns true without checking the
    /// reads.
    /// </summary>
    public override bool ReadFromMsg(NetMsg msg)
    {
        msg.Read<WORD>(ref id);
        msg.Read<BYTE>(ref DefenceType);
        msg.Read<WORD>(ref weight);
        return true;
    }
    public RadDefItemInfoC DeepClone(){
            RadDefItemInfoC newProtocol = new RadDefItemInfoC();
                newProtocol.id = id.DeepClone();
                            newProtocol.DefenceType = DefenceType.DeepClone();
                            newProtocol.weight = weight.DeepClone();
            return newProtocol;
    }
}
/// <summary>
/// Five BYTE fields. The four Area fields follow id in left, right, up, down order.
/// </summary>
public class RadDefAreaTypeInfoC : ProtocolBase
{
    public BYTE id = new BYTE();
    public BYTE AreaLeft = new BYTE();
    public BYTE AreaRight = new BYTE();
    public BYTE AreaUp = new BYTE();
    public BYTE AreaDown = new BYTE();
    public RadDefAreaTypeInfoC(){
    }
    /// <summary>
    /// All five fields share the BYTE type, so a reordering here that is not made in ReadFromMsg
    /// would still parse but would quietly assign values to the wrong fields. Keep the two methods
    /// aligned.
    /// </summary>
    public override void WriteToMsg(NetMsg msg)
    {
        msg.Write<BYTE>(id);
        msg.Write<BYTE>(AreaLeft);
        msg.Write<BYTE>(AreaRight);
        msg.Write<BYTE>(AreaUp);
        msg.Write<BYTE>(AreaDown);
    }
    public override bool ReadFromMsg(NetMsg msg)
    {
        msg.Read<BYTE>(ref id);
        msg.Read<BYTE>(ref AreaLeft);
        msg.Read<BYTE>(ref AreaRight);
        msg.Read<BYTE>(ref AreaUp);
        msg.Read<BYTE>(ref AreaDown);
        return true;
    }
    public RadDefAreaTypeInfoC DeepClone(){
            RadDefAreaTypeInfoC newProtocol = new RadDefAreaTypeInfoC();
                newProtocol.id = id.DeepClone();
                            newProtocol.AreaLeft = AreaLeft.DeepClone();
                            newProtocol.AreaRight = AreaRight.DeepClone();
                            newProtocol.AreaUp = AreaUp.DeepClone();
                            newProtocol.AreaDown = AreaDown.DeepClone();
            return newProtocol;
    }
}
/// <summary>
/// First record here with a nested list: two BYTE fields followed by a count-prefixed list of
/// RadDefAreaTypeInfoC entries.
/// </summary>
public class RadDefAreaEleInfoC : ProtocolBase
{
    public BYTE id = new BYTE();
    public BYTE HeroMaxNum = new BYTE();
    public List<RadDefAreaTypeInfoC> TypeList = new List<RadDefAreaTypeInfoC>();
    public RadDefAreaEleInfoC(){
    }
    public override void WriteToMsg(NetMsg msg)
    {
        msg.Write<BYTE>(id);
        msg.Write<BYTE>(HeroMaxNum);
        // The count is cast to a C# byte and takes one byte on the wire, so the loop in
        // ReadFromMsg can recover at most 255 entries.
        msg.Write((byte)TypeList.Count);
        // Entries are written in list order and ReadFromMsg appends them in the same order, so
        // list indexes survive a round trip.
        for (int i = 0; i < TypeList.Count; i++)
        {
            msg.Write<RadDefAreaTypeInfoC>(TypeList[i]);
        }
    }
    public override bool ReadFromMsg(NetMsg msg)
    {
        msg.Read<BYTE>(ref id);
        msg.Read<BYTE>(ref HeroMaxNum);
        // Clearing first lets an instance be reused for a second read without keeping entries from
        // the previous one.
        TypeList.Clear();
        byte TypeList_Length = 0;
        // Reads the one-byte count written by WriteToMsg. A count of zero leaves TypeList empty
        // and skips the loop.
        msg.Read (ref TypeList_Length);
        for (int i = 0; i < TypeList_Length ; i++)
        {
            // A new element is created on each pass so the list entries stay distinct objects. It
            // is passed by ref, so Read may fill it or replace it before it is added.
            RadDefAreaTypeInfoC Element = new RadDefAreaTypeInfoC();
            msg.Read<RadDefAreaTypeInfoC>(ref Element);
            TypeList.Add(Element);
        }
        return true;
    }
    /// <summary>
    /// Scalars are cloned field by field. The list is rebuilt entry by entry below.
    /// </summary>
    public RadDefAreaEleInfoC DeepClone(){
            RadDefAreaEleInfoC newProtocol = new RadDefAreaEleInfoC();
                newProtocol.id = id.DeepClone();
                            newProtocol.HeroMaxNum = HeroMaxNum.DeepClone();
                            // Each element is cloned through RadDefAreaTypeInfoC.DeepClone, so the
                            // new list holds new element objects rather than references into this
                            // list.
                            int TypeList_Count = TypeList.Count;
                newProtocol.TypeList.Clear();
                for (int i = 0; i < TypeList_Count; i++ )
                {
                    newProtocol.TypeList.Add(TypeList[i].DeepClone());
                }
            return newProtocol;
    }
}
/// <summary>
/// Top of the area tree: a DWORD id and a list of RadDefAreaEleInfoC, each carrying its own list of
/// area types. That gives two levels of count-prefixed nesting.
/// </summary>
public class RadDefAreaInfoC : ProtocolBase
{
    public DWORD id = new DWORD();
    public List<RadDefAreaEleInfoC> EleList = new List<RadDefAreaEleInfoC>();
    public RadDefAreaInfoC(){
    }
    public override void WriteToMsg(NetMsg msg)
    {
        msg.Write<DWORD>(id);
        // Example: for one element holding two types, the wire carries id, count 1, then that
        // element's id, HeroMaxNum and count 2, then the two type records of five BYTE fields
        // each.
        msg.Write((byte)EleList.Count);
        for (int i = 0; i < EleList.Count; i++)
        {
            msg.Write<RadDefAreaEleInfoC>(EleList[i]);
        }
    }
    /// <summary>
    /// Each element's own ReadFromMsg consumes its nested TypeList before the next element starts,
    /// so the elements must be read strictly in sequence.
    /// </summary>
    public override bool ReadFromMsg(NetMsg msg)
    {
        msg.Read<DWORD>(ref id);
        // Prior entries are dropped before the count is read, as in RadDefAreaEleInfoC.
        EleList.Clear();
        byte EleList_Length = 0;
        msg.Read (ref EleList_Length);
        for (int i = 0; i < EleList_Length ; i++)
        {
            RadDefAreaEleInfoC Element = new RadDefAreaEleInfoC();
            msg.Read<RadDefAreaEleInfoC>(ref Element);
            EleList.Add(Element);
        }
        return true;
    }
    /// <summary>
    /// Cloning recurses two levels: each element's DeepClone in turn clones its TypeList entries.
    /// </summary>
    public RadDefAreaInfoC DeepClone(){
            RadDefAreaInfoC newProtocol = new RadDefAreaInfoC();
                newProtocol.id = id.DeepClone();
                            int EleList_Count = EleList.Count;
                newProtocol.EleList.Clear();
                for (int i = 0; i < EleList_Count; i++ )
                {
                    newProtocol.EleList.Add(EleList[i].DeepClone());
                }
            return newProtocol;
    }
}
/// <summary>
/// Three DWORD fields in id, MinID, MaxID order. Nothing here checks any relation between MinID and
/// MaxID.
/// </summary>
public class RobotCountInfoC : ProtocolBase
{
    public DWORD id = new DWORD();
    public DWORD MinID = new DWORD();
    public DWORD MaxID = new DWORD();
    public RobotCountInfoC(){
    }
    /// <summary>
    /// The three fields share a type, so only the order ties each value to its name when it is read
    /// back.
    /// </summary>
    public override void WriteToMsg(NetMsg msg)
    {
        msg.Write<DWORD>(id);
        msg.Write<DWORD>(MinID);
        msg.Write<DWORD>(MaxID);
    }
    public override bool ReadFromMsg(NetMsg msg)
    {
        msg.Read<DWORD>(ref id);
        msg.Read<DWORD>(ref MinID);
        msg.Read<DWORD>(ref MaxID);
        return true;
    }
    public RobotCountInfoC DeepClone(){
            RobotCountInfoC newProtocol = new RobotCountInfoC();
                newProtocol.id = id.DeepClone();
                            newProtocol.MinID = MinID.DeepClone();
                            newProtocol.MaxID = MaxID.DeepClone();
            return newProtocol;
    }
}
/// <summary>
/// Layout is BYTE id, BYTE rewardType, WORD rewardID, DWORD rewardAmount, nine fields' worth of
/// reads in all. Nothing here validates rewardID against rewardType.
/// </summary>
public class RewardItemC : ProtocolBase
{
    public BYTE id = new BYTE();
    public BYTE rewardType = new BYTE();
    public WORD rewardID = new WORD();
    public DWORD rewardAmount = new DWORD();
    public RewardItemC(){
    }
    public override void WriteToMsg(NetMsg msg)
    {
        msg.Write<BYTE>(id);
        msg.Write<BYTE>(rewardType);
        msg.Write<WORD>(rewardID);
        msg.Write<DWORD>(rewardAmount);
    }
    /// <summary>
    /// Reads the four fields in write order; the two leading BYTE fields depend on order alone to
    /// land in the right place.
    /// </summary>
    public override bool ReadFromMsg(NetMsg msg)
    {
        msg.Read<BYTE>(ref id);
        msg.Read<BYTE>(ref rewardType);
        msg.Read<WORD>(ref rewardID);
        msg.Read<DWORD>(ref rewardAmount);
        return true;
    }
    public RewardItemC DeepClone(){
            RewardItemC newProtocol = new RewardItemC();
                newProtocol.id = id.DeepClone();
                            newProtocol.rewardType = rewardType.DeepClone();
                            newProtocol.rewardID = rewardID.DeepClone();
                            newProtocol.rewardAmount = rewardAmount.DeepClone();
            return newProtocol;
    }
}
/// <summary>
/// Argument entry for FinActItemC: a BYTE id and one DWORD value.
/// </summary>
public class ActArgsItemC : ProtocolBase
{
    public BYTE id = new BYTE();
    public DWORD arg = new DWORD();
    public ActArgsItemC(){
    }
    public override void WriteToMsg(NetMsg msg)
    {
        msg.Write<BYTE>(id);
        msg.Write<DWORD>(arg);
    }
    public override bool ReadFromMsg(NetMsg msg)
    {
        msg.Read<BYTE>(ref id);
        msg.Read<DWORD>(ref arg);
        return true;
    }
    public ActArgsItemC DeepClone(){
            ActArgsItemC newProtocol = new ActArgsItemC();
                newProtocol.id = id.DeepClone();
                            newProtocol.arg = arg.DeepClone();
            return newProtocol;
    }
}
/// <summary>
/// Same layout as ActArgsItemC (BYTE id, DWORD arg) but a separate type. In this file it is used
/// only by FinCondItemC.
/// </summary>
public class CondArgsItemC : ProtocolBase
{
    public BYTE id = new BYTE();
    public DWORD arg = new DWORD();
    public CondArgsItemC(){
    }
    public override void WriteToMsg(NetMsg msg)
    {
        msg.Write<BYTE>(id);
        msg.Write<DWORD>(arg);
    }
    public override bool ReadFromMsg(NetMsg msg)
    {
        msg.Read<BYTE>(ref id);
        msg.Read<DWORD>(ref arg);
        return true;
    }
    public CondArgsItemC DeepClone(){
            CondArgsItemC newProtocol = new CondArgsItemC();
                newProtocol.id = id.DeepClone();
                            newProtocol.arg = arg.DeepClone();
            return newProtocol;
    }
}
/// <summary>
/// A condition entry: a BYTE id and a BYTE type, followed by a count-prefixed list of
/// CondArgsItemC. How type gives meaning to the arguments is not decided here.
/// </summary>
public class FinCondItemC : ProtocolBase
{
    public BYTE id = new BYTE();
    public BYTE type = new BYTE();
    public List<CondArgsItemC> FinCondArgs = new List<CondArgsItemC>();
    public FinCondItemC(){
    }
    public override void WriteToMsg(NetMsg msg)
    {
        msg.Write<BYTE>(id);
        msg.Write<BYTE>(type);
        // For a type with two arguments, the bytes run id, type, count 2, then id and arg for each
        // argument in turn.
        msg.Write((byte)FinCondArgs.Count);
        for (int i = 0; i < FinCondArgs.Count; i++)
        {
            msg.Write<CondArgsItemC>(FinCondArgs[i]);
        }
    }
    public override bool ReadFromMsg(NetMsg msg)
    {
        msg.Read<BYTE>(ref id);
        msg.Read<BYTE>(ref type);
        // Clears the argument list so a reused instance ends up holding only the arguments from
        // this message.
        FinCondArgs.Clear();
        byte FinCondArgs_Length = 0;
        msg.Read (ref FinCondArgs_Length);
        for (int i = 0; i < FinCondArgs_Length ; i++)
        {
            CondArgsItemC Element = new CondArgsItemC();
            msg.Read<CondArgsItemC>(ref Element);
            FinCondArgs.Add(Element);
        }
        return true;
    }
    /// <summary>
    /// Each CondArgsItemC is cloned into the new list, so argument edits on the clone leave this
    /// condition's list entries untouched.
    /// </summary>
    public FinCondItemC DeepClone(){
            FinCondItemC newProtocol = new FinCondItemC();
                newProtocol.id = id.DeepClone();
                            newProtocol.type = type.DeepClone();
                            int FinCondArgs_Count = FinCondArgs.Count;
                newProtocol.FinCondArgs.Clear();
                for (int i = 0; i < FinCondArgs_Count; i++ )
                {
                    newProtocol.FinCondArgs.Add(FinCondArgs[i].DeepClone());
                }
            return newProtocol;
    }
}
/// <summary>
/// Mirror of FinCondItemC for actions, using ActArgsItemC arguments in a list named FinActionArgs.
/// </summary>
public class FinActItemC : ProtocolBase
{
    public BYTE id = new BYTE();
    public BYTE type = new BYTE();
    public List<ActArgsItemC> FinActionArgs = new List<ActArgsItemC>();
    public FinActItemC(){
    }
    public override void WriteToMsg(NetMsg msg)
    {
        msg.Write<BYTE>(id);
        msg.Write<BYTE>(type);
        msg.Write((byte)FinActionArgs.Count);
        for (int i = 0; i < FinActionArgs.Count; i++)
        {
            msg.Write<ActArgsItemC>(FinActionArgs[i]);
        }
    }
    public override bool ReadFromMsg(NetMsg msg)
    {
        msg.Read<BYTE>(ref id);
        msg.Read<BYTE>(ref type);
        // Dropped and rebuilt from the count byte read next; a count of zero leaves the action
        // without arguments.
        FinActionArgs.Clear();
        byte FinActionArgs_Length = 0;
        msg.Read (ref FinActionArgs_Length);
        for (int i = 0; i < FinActionArgs_Length ; i++)
        {
            ActArgsItemC Element = new ActArgsItemC();
            msg.Read<ActArgsItemC>(ref Element);
            FinActionArgs.Add(Element);
        }
        return true;
    }
    public FinActItemC DeepClone(){
            FinActItemC newProtocol = new FinActItemC();
                newProtocol.id = id.DeepClone();
                            newProtocol.type = type.DeepClone();
                            int FinActionArgs_Count = FinActionArgs.Count;
                newProtocol.FinActionArgs.Clear();
                for (int i = 0; i < FinActionArgs_Count; i++ )
                {
                    newProtocol.FinActionArgs.Add(FinActionArgs[i].DeepClone());
                }
            return newProtocol;
    }
}
/// <summary>
/// Largest record here: five scalar fields, then three count-prefixed lists of conditions, actions
/// and rewards, each element serialized as its own record.
/// </summary>
public class QuestBaseInfoC : ProtocolBase
{
    public DWORD id = new DWORD();
    public DWORD name = new DWORD();
    public DWORD desc = new DWORD();
    public BYTE type = new BYTE();
    public DWORD nextqid = new DWORD();
    public List<FinCondItemC> FinCond = new List<FinCondItemC>();
    public List<FinActItemC> FinAction = new List<FinActItemC>();
    public List<RewardItemC> RewardList = new List<RewardItemC>();
    public QuestBaseInfoC(){
    }
    public override void WriteToMsg(NetMsg msg)
    {
        msg.Write<DWORD>(id);
        msg.Write<DWORD>(name);
        msg.Write<DWORD>(desc);
        msg.Write<BYTE>(type);
        msg.Write<DWORD>(nextqid);
        // Example: with two conditions of one argument each, no actions and one reward, the wire
        // after nextqid is count 2, then condition 0 (id, type, count 1, argument id and arg),
        // condition 1 likewise, count 0 for the actions, count 1, and the reward's four fields.
        msg.Write((byte)FinCond.Count);
        for (int i = 0; i < FinCond.Count; i++)
        {
            msg.Write<FinCondItemC>(FinCond[i]);
        }
        // The lists follow one another with no separators. The reader depends on each preceding
        // list being consumed completely before it reads the next count.
        msg.Write((byte)FinAction.Count);
        for (int i = 0; i < FinAction.Count; i++)
        {
            msg.Write<FinActItemC>(FinAction[i]);
        }
        msg.Write((byte)RewardList.Count);
        for (int i = 0; i < RewardList.Count; i++)
        {
            msg.Write<RewardItemC>(RewardList[i]);
        }
    }
    public override bool ReadFromMsg(NetMsg msg)
    {
        msg.Read<DWORD>(ref id);
        msg.Read<DWORD>(ref name);
        msg.Read<DWORD>(ref desc);
        msg.Read<BYTE>(ref type);
        msg.Read<DWORD>(ref nextqid);
        // Each list is cleared right before its count is read, matching the write order FinCond,
        // FinAction, RewardList.
        FinCond.Clear();
        byte FinCond_Length = 0;
        msg.Read (ref FinCond_Length);
        for (int i = 0; i < FinCond_Length ; i++)
        {
            FinCondItemC Element = new FinCondItemC();
            msg.Read<FinCondItemC>(ref Element);
            FinCond.Add(Element);
        }
        // The FinAction count is read only after every condition, with all its arguments, has been
        // consumed above.
        FinAction.Clear();
        byte FinAction_Length = 0;
        msg.Read (ref FinAction_Length);
        for (int i = 0; i < FinAction_Length ; i++)
        {
            FinActItemC Element = new FinActItemC();
            msg.Read<FinActItemC>(ref Element);
            FinAction.Add(Element);
        }
        RewardList.Clear();
        byte RewardList_Length = 0;
        msg.Read (ref RewardList_Length);
        for (int i = 0; i < RewardList_Length ; i++)
        {
            RewardItemC Element = new RewardItemC();
            msg.Read<RewardItemC>(ref Element);
            RewardList.Add(Element);
        }
        return true;
    }
    public QuestBaseInfoC DeepClone(){
            QuestBaseInfoC newProtocol = new QuestBaseInfoC();
                newProtocol.id = id.DeepClone();
                            newProtocol.name = name.DeepClone();
                            newProtocol.desc = desc.DeepClone();
                            newProtocol.type = type.DeepClone();
                            newProtocol.nextqid = nextqid.DeepClone();
                            // The three lists are cloned independently, each element through its
                            // own DeepClone, so the clone's conditions, actions and rewards are
                            // new objects.
                            int FinCond_Count = FinCond.Count;
                newProtocol.FinCond.Clear();
                for (int i = 0; i < FinCond_Count; i++ )
                {
                    newProtocol.FinCond.Add(FinCond[i].DeepClone());
                }
                            int FinAction_Count = FinAction.Count;
                newProtocol.FinAction.Clear();
                for (int i = 0; i < FinAction_Count; i++ )
                {
                    newProtocol.FinAction.Add(FinAction[i].DeepClone());
                }
                            int RewardList_Count = RewardList.Count;
                newProtocol.RewardList.Clear();
                for (int i = 0; i < RewardList_Count; i++ )
                {
                    newProtocol.RewardList.Add(RewardList[i].DeepClone());
                }
            return newProtocol;
    }
}
/// <summary>
/// Uses the same three lists as QuestBaseInfoC, with only a BYTE id and a DWORD desc ahead of them,
/// so the list-handling part of the layout is identical.
/// </summary>
public class AchievementStageC : ProtocolBase
{
    public BYTE id = new BYTE();
    public DWORD desc = new DWORD();
    public List<FinCondItemC> FinCond = new List<FinCondItemC>();
    public List<FinActItemC> FinAction = new List<FinActItemC>();
    public List<RewardItemC> RewardList = new List<RewardItemC>();
    public AchievementStageC(){
    }
    public override void WriteToMsg(NetMsg msg)
    {
        msg.Write<BYTE>(id);
        msg.Write<DWORD>(desc);
        msg.Write((byte)FinCond.Count);
        for (int i = 0; i < FinCond.Count; i++)
        {
            msg.Write<FinCondItemC>(FinCond[i]);
        }
        msg.Write((byte)FinAction.Count);
        for (int i = 0; i < FinAction.Count; i++)
        {
            msg.Write<FinActItemC>(FinAction[i]);
        }
        msg.Write((byte)RewardList.Count);
        for (int i = 0; i < RewardList.Count; i++)
        {
            msg.Write<RewardItemC>(RewardList[i]);
        }
    }
    /// <summary>
    /// Read order must match WriteToMsg exactly: id, desc, then FinCond, FinAction and RewardList,
    /// each as a count byte followed by its elements.
    /// </summary>
    public override bool ReadFromMsg(NetMsg msg)
    {
        msg.Read<BYTE>(ref id);
        msg.Read<DWORD>(ref desc);
        FinCond.Clear();
        byte FinCond_Length = 0;
        msg.Read (ref FinCond_Length);
        for (int i = 0; i < FinCond_Length ; i++)
        {
            FinCondItemC Element = new FinCondItemC();
            msg.Read<FinCondItemC>(ref Element);
            FinCond.Add(Element);
        }
        FinAction.Clear();
        byte FinAction_Length = 0;
        msg.Read (ref FinAction_Length);
        for (int i = 0; i < FinAction_Length ; i++)
        {
            FinActItemC Element = new FinActItemC();
            msg.Read<FinActItemC>(ref Element);
            FinAction.Add(Element);
        }
        RewardList.Clear();
        byte RewardList_Length = 0;
        msg.Read (ref RewardList_Length);
        for (int i = 0; i < RewardList_Length ; i++)
        {
            RewardItemC Element = new RewardItemC();
            msg.Read<RewardItemC>(ref Element);
            RewardList.Add(Element);
        }
        return true;
    }
    /// <summary>
    /// Duplicates the stage's id and desc, then rebuilds each of the three lists from element
    /// clones.
    /// </summary>
    public AchievementStageC DeepClone(){
            AchievementStageC newProtocol = new AchievementStageC();
                newProtocol.id = id.DeepClone();
                            newProtocol.desc = desc.DeepClone();
                            int FinCond_Count = FinCond.Count;
                newProtocol.FinCond.Clear();
                for (int i = 0; i < FinCond_Count; i++ )
                {
                    newProtocol.FinCond.Add(FinCond[i].DeepClone());
                }
                            int FinAction_Count = FinAction.Count;
                newProtocol.FinAction.Clear();
                for (int i = 0; i < FinAction_Count; i++ )
                {
                    newProtocol.FinAction.Add(FinAction[i].DeepClone());
                }
                            int RewardList_Count = RewardList.Count;
                newProtocol.RewardList.Clear();
                for (int i = 0; i < RewardList_Count; i++ )
                {
                    newProtocol.RewardList.Add(RewardList[i].DeepClone());
                }
            return newProtocol;
    }
}
/// <summary>
/// Holds up to 255 stages as read. Each stage is an AchievementStageC with its own three lists,
/// giving three levels of nesting down to the argument records.
/// </summary>
public class AchievementInfoC : ProtocolBase
{
    public DWORD id = new DWORD();
    public DWORD name = new DWORD();
    public BYTE type = new BYTE();
    public DWORD unlockIcon = new DWORD();
    public List<AchievementStageC> AchieveStageList = new List<AchievementStageC>();
    public AchievementInfoC(){
    }
    public override void WriteToMsg(NetMsg msg)
    {
        msg.Write<DWORD>(id);
        msg.Write<DWORD>(name);
        msg.Write<BYTE>(type);
        msg.Write<DWORD>(unlockIcon);
        // Example: a single stage with one condition of one argument produces count 1, then stage
        // id and desc, count 1, condition id and type, count 1, argument id and arg, count 0 for
        // actions and count 0 for rewards.
        msg.Write((byte)AchieveStageList.Count);
        for (int i = 0; i < AchieveStageList.Count; i++)
        {
            msg.Write<AchievementStageC>(AchieveStageList[i]);
        }
    }
    /// <summary>
    /// Each stage's ReadFromMsg consumes all of its nested lists, so the next stage's id starts
    /// right after the previous stage's last reward.
    /// </summary>
    public override bool ReadFromMsg(NetMsg msg)
    {
        msg.Read<DWORD>(ref id);
        msg.Read<DWORD>(ref name);
        msg.Read<BYTE>(ref type);
        msg.Read<DWORD>(ref unlockIcon);
        AchieveStageList.Clear();
        byte AchieveStageList_Length = 0;
        msg.Read (ref AchieveStageList_Length);
        for (int i = 0; i < AchieveStageList_Length ; i++)
        {
            AchievementStageC Element = new AchievementStageC();
            msg.Read<AchievementStageC>(ref Element);
            AchieveStageList.Add(Element);
        }
        return true;
    }
    /// <summary>
    /// Each stage clone in turn clones its conditions, actions and rewards, so the whole tree is
    /// duplicated down to the argument records.
    /// </summary>
    public AchievementInfoC DeepClone(){
            AchievementInfoC newProtocol = new AchievementInfoC();
                newProtocol.id = id.DeepClone();
                            newProtocol.name = name.DeepClone();
                            newProtocol.type = type.DeepClone();
                            newProtocol.unlockIcon = unlockIcon.DeepClone();
                            int AchieveStageList_Count = AchieveStageList.Count;
                newProtocol.AchieveStageList.Clear();
                for (int i = 0; i < AchieveStageList_Count; i++ )
                {
                    newProtocol.AchieveStageList.Add(AchieveStageList[i].DeepClone());
                }
            return newProtocol;
    }
}
/// <summary>
/// A BYTE id paired with a DWORD AchievementID, written and read in that order.
/// </summary>
public class GuideAchStageC : ProtocolBase
{
    public BYTE id = new BYTE();
    public DWORD AchievementID = new DWORD();
    public GuideAchStageC(){
    }
    public override void WriteToMsg(NetMsg msg)
    {
        msg.Write<BYTE>(id);
        msg.Write<DWORD>(this.AchievementID);
    }
    public override bool ReadFromMsg(NetMsg msg)
    {
        msg.Read<BYTE>(ref id);
        msg.Read<DWORD>(ref this.AchievementID);
        return true;
    }
    public GuideAchStageC DeepClone(){
            GuideAchStageC newProtocol = new GuideAchStageC();
                newProtocol.id = id.DeepClone();
                            newProtocol.AchievementID = this.AchievementID.DeepClone();
            return newProtocol;
    }
}
/// <summary>
/// Fourteen fields: a WORD id, three Float values, then ten WORD values. With no lists, the record
/// always carries the same number of fields.
/// </summary>
public class UnitBaseLvInfoC : ProtocolBase
{
    public WORD id = new WORD();
    public Float MinRadLE = new Float();
    public Float MaxRadLE = new Float();
    public Float MoveSpeed = new Float();
    public WORD ValueOfAttack = new WORD();
    public WORD ValueOfDefense = new WORD();
    public WORD FullHP = new WORD();
    public WORD ModelID = new WORD();
    public WORD SkinID = new WORD();
    public WORD ValueOfLDSP = new WORD();
    public WORD BenefitRes1 = new WORD();
    public WORD BenefitRes2 = new WORD();
    public WORD BenefitRes3 = new WORD();
    public WORD BenefitExp = new WORD();
    public UnitBaseLvInfoC(){
    }
    /// <summary>
    /// The ten WORD fields after the Floats share a type. A misordering against ReadFromMsg would
    /// parse without error while swapping values, so keep both methods aligned field by field.
    /// </summary>
    public override void WriteToMsg(NetMsg msg)
    {
        msg.Write<WORD>(id);
        msg.Write<Float>(MinRadLE);
        msg.Write<Float>(MaxRadLE);
        msg.Write<Float>(this.MoveSpeed);
        msg.Write<WORD>(this.ValueOfAttack);
        msg.Write<WORD>(this.ValueOfDefense);
        msg.Write<WORD>(FullHP);
        msg.Write<WORD>(ModelID);
        msg.Write<WORD>(SkinID);
        msg.Write<WORD>(this.ValueOfLDSP);
        msg.Write<WORD>(BenefitRes1);
        msg.Write<WORD>(BenefitRes2);
        msg.Write<WORD>(BenefitRes3);
        msg.Write<WORD>(BenefitExp);
    }
    /// <summary>
    /// Reads id, the three Floats in MinRadLE, MaxRadLE, MoveSpeed order, then the ten WORD fields
    /// in write order.
    /// </summary>
    public override bool ReadFromMsg(NetMsg msg)
    {
        msg.Read<WORD>(ref id);
        msg.Read<Float>(ref MinRadLE);
        msg.Read<Float>(ref MaxRadLE);
        msg.Read<Float>(ref this.MoveSpeed);
        msg.Read<WORD>(ref this.ValueOfAttack);
        msg.Read<WORD>(ref this.ValueOfDefense);
        msg.Read<WORD>(ref FullHP);
        msg.Read<WORD>(ref ModelID);
        msg.Read<WORD>(ref SkinID);
        msg.Read<WORD>(ref this.ValueOfLDSP);
        msg.Read<WORD>(ref BenefitRes1);
        msg.Read<WORD>(ref BenefitRes2);
        msg.Read<WORD>(ref BenefitRes3);
        msg.Read<WORD>(ref BenefitExp);
        return true;
    }
    public UnitBaseLvInfoC DeepClone(){
            UnitBaseLvInfoC newProtocol = new UnitBaseLvInfoC();
                newProtocol.id = id.DeepClone();
                            newProtocol.MinRadLE = MinRadLE.DeepClone();
                            newProtocol.MaxRadLE = MaxRadLE.DeepClone();
                            newProtocol.MoveSpeed = this.MoveSpeed.DeepClone();
                            newProtocol.ValueOfAttack = this.ValueOfAttack.DeepClone();
                            newProtocol.ValueOfDefense = this.ValueOfDefense.DeepClone();
                            newProtocol.FullHP = FullHP.DeepClone();
                            newProtocol.ModelID = ModelID.DeepClone();
                            newProtocol.SkinID = SkinID.DeepClone();
                            newProtocol.ValueOfLDSP = this.ValueOfLDSP.DeepClone();
                            newProtocol.BenefitRes1 = BenefitRes1.DeepClone();
                            newProtocol.BenefitRes2 = BenefitRes2.DeepClone();
                            newProtocol.BenefitRes3 = BenefitRes3.DeepClone();
                            newProtocol.BenefitExp = BenefitExp.DeepClone();
            return newProtocol;
    }
}
/// <summary>
/// A WORD id followed by ten BYTE fields, in Moving to MgWall order.
/// </summary>
public class PRIBaseInfo : ProtocolBase
{
    public WORD id = new WORD();
    public BYTE Moving = new BYTE();
    public BYTE FlyingUnit = new BYTE();
    public BYTE MainTank = new BYTE();
    public BYTE Assault = new BYTE();
    public BYTE Ranged = new BYTE();
    public BYTE Siege = new BYTE();
    public BYTE GroundTower = new BYTE();
    public BYTE AirTower = new BYTE();
    public BYTE Wall = new BYTE();
    public BYTE MgWall = new BYTE();
    public PRIBaseInfo(){
    }
    /// <summary>
    /// After id every field is a BYTE, so the position in this sequence is the only thing that ties
    /// each byte to its name on the reading side.
    /// </summary>
    public override void WriteToMsg(NetMsg msg)
    {
        msg.Write<WORD>(id);
        msg.Write<BYTE>(Moving);
        msg.Write<BYTE>(FlyingUnit);
        msg.Write<BYTE>(MainTank);
        msg.Write<BYTE>(Assault);
        msg.Write<BYTE>(Ranged);
        msg.Write<BYTE>(Siege);
        msg.Write<BYTE>(GroundTower);
        msg.Write<BYTE>(AirTower);
        msg.Write<BYTE>(Wall);
        msg.Write<BYTE>(MgWall);
    }
    public override bool ReadFromMsg(NetMsg msg)
    {
        msg.Read<WORD>(ref id);
        msg.Read<BYTE>(ref Moving);
        msg.Read<BYTE>(ref FlyingUnit);
        msg.Read<BYTE>(ref MainTank);
        msg.Read<BYTE>(ref Assault);
        msg.Read<BYTE>(ref Ranged);
        msg.Read<BYTE>(ref Siege);
        msg.Read<BYTE>(ref GroundTower);
        msg.Read<BYTE>(ref AirTower);
        msg.Read<BYTE>(ref Wall);
        msg.Read<BYTE>(ref MgWall);
        return true;
    }
    public PRIBaseInfo DeepClone(){
            PRIBaseInfo newProtocol = new PRIBaseInfo();
                newProtocol.id = id.DeepClone();
                            newProtocol.Moving = Moving.DeepClone();
                            newProtocol.FlyingUnit = FlyingUnit.DeepClone();
                            newProtocol.MainTank = MainTank.DeepClone();
                            newProtocol.Assault = Assault.DeepClone();
                            newProtocol.Ranged = Ranged.DeepClone();
                            newProtocol.Siege = Siege.DeepClone();
                            newProtocol.GroundTower = GroundTower.DeepClone();
                            newProtocol.AirTower = AirTower.DeepClone();
                            newProtocol.Wall = Wall.DeepClone();
                            newProtocol.MgWall = MgWall.DeepClone();
            return newProtocol;
    }
}
/// <summary>
/// A WORD id paired with a DWORD NeedExp.
/// </summary>
public class ExpInfoC : ProtocolBase
{
    public WORD id = new WORD();
    public DWORD NeedExp = new DWORD();
    public ExpInfoC(){
    }
    public override void WriteToMsg(NetMsg msg)
    {
        msg.Write<WORD>(id);
        msg.Write<DWORD>(NeedExp);
    }
    public override bool ReadFromMsg(NetMsg msg)
    {
        msg.Read<WORD>(ref id);
        msg.Read<DWORD>(ref NeedExp);
        return true;
    }
    public ExpInfoC DeepClone(){
            ExpInfoC newProtocol = new ExpInfoC();
                newProtocol.id = id.DeepClone();
                            newProtocol.NeedExp = NeedExp.DeepClone();
            return newProtocol;
    }
}
/// <summary>
/// Nine fields mixing WORD, BYTE and DWORD. The pairs needTavernLv/needHeroLv and
/// ResTypeID/ResIndexID each share a type, so for them the order alone keeps the values apart.
/// </summary>
public class HeroEvolveChangeInfoC : ProtocolBase
{
    public WORD id = new WORD();
    public WORD nextHeroID = new WORD();
    public BYTE needTavernLv = new BYTE();
    public BYTE needHeroLv = new BYTE();
    public DWORD needTime = new DWORD();
    public BYTE ResTypeID = new BYTE();
    public BYTE ResIndexID = new BYTE();
    public DWORD NeedResNum = new DWORD();
    public WORD TimeEveryDiamand = new WORD();
    public HeroEvolveChangeInfoC(){
    }
    public override void WriteToMsg(NetMsg msg)
    {
        msg.Write<WORD>(id);
        msg.Write<WORD>(nextHeroID);
        msg.Write<BYTE>(needTavernLv);
        msg.Write<BYTE>(needHeroLv);
        msg.Write<DWORD>(needTime);
        msg.Write<BYTE>(ResTypeID);
        msg.Write<BYTE>(ResIndexID);
        msg.Write<DWORD>(NeedResNum);
        msg.Write<WORD>(TimeEveryDiamand);
    }
    /// <summary>
    /// Consumes the nine fields in the sequence WriteToMsg produced and returns true without
    /// checking them.
    /// </summary>
    public override bool ReadFromMsg(NetMsg msg)
    {
        msg.Read<WORD>(ref id);
        msg.Read<WORD>(ref nextHeroID);
        msg.Read<BYTE>(ref needTavernLv);
        msg.Read<BYTE>(ref needHeroLv);
        msg.Read<DWORD>(ref needTime);
        msg.Read<BYTE>(ref ResTypeID);
        msg.Read<BYTE>(ref ResIndexID);
        msg.Read<DWORD>(ref NeedResNum);
        msg.Read<WORD>(ref TimeEveryDiamand);
        return true;
    }
    public HeroEvolveChangeInfoC DeepClone(){
            HeroEvolveChangeInfoC newProtocol = new HeroEvolveChangeInfoC();
                newProtocol.id = id.DeepClone();
                            newProtocol.nextHeroID = nextHeroID.DeepClone();
                            newProtocol.needTavernLv = needTavernLv.DeepClone();
                            newProtocol.needHeroLv = needHeroLv.DeepClone();
                            newProtocol.needTime = needTime.DeepClone();
                            newProtocol.ResTypeID = ResTypeID.DeepClone();
                            newProtocol.ResIndexID = ResIndexID.DeepClone();
                            newProtocol.NeedResNum = NeedResNum.DeepClone();
                            newProtocol.TimeEveryDiamand = TimeEveryDiamand.DeepClone();
            return newProtocol;
    }
}
/// <summary>
/// BYTE id mapped to a WORD raceTypeStrID. UnitMoveInfo and UnitProfessionInfo below share this
/// exact layout, so only the receiving type decides which one a message is read as.
/// </summary>
public class UnitRaceInfo : ProtocolBase
{
    public BYTE id = new BYTE();
    public WORD raceTypeStrID = new WORD();
    public UnitRaceInfo(){
    }
    public override void WriteToMsg(NetMsg msg)
    {
        msg.Write<BYTE>(id);
        msg.Write<WORD>(raceTypeStrID);
    }
    public override bool ReadFromMsg(NetMsg msg)
    {
        msg.Read<BYTE>(ref id);
        msg.Read<WORD>(ref raceTypeStrID);
        return true;
    }
    public UnitRaceInfo DeepClone(){
            UnitRaceInfo newProtocol = new UnitRaceInfo();
                newProtocol.id = id.DeepClone();
                            newProtocol.raceTypeStrID = raceTypeStrID.DeepClone();
            return newProtocol;
    }
}
/// <summary>
/// BYTE id and WORD moveTypeStrID, laid out like UnitRaceInfo.
/// </summary>
public class UnitMoveInfo : ProtocolBase
{
    public BYTE id = new BYTE();
    public WORD moveTypeStrID = new WORD();
    public UnitMoveInfo(){
    }
    public override void WriteToMsg(NetMsg msg)
    {
        msg.Write<BYTE>(id);
        msg.Write<WORD>(moveTypeStrID);
    }
    public override bool ReadFromMsg(NetMsg msg)
    {
        msg.Read<BYTE>(ref id);
        msg.Read<WORD>(ref moveTypeStrID);
        return true;
    }
    public UnitMoveInfo DeepClone(){
            UnitMoveInfo newProtocol = new UnitMoveInfo();
                newProtocol.id = id.DeepClone();
                            newProtocol.moveTypeStrID = moveTypeStrID.DeepClone();
            return newProtocol;
    }
}
/// <summary>
/// BYTE id and WORD professionTypeStrID, laid out like UnitRaceInfo.
/// </summary>
public class UnitProfessionInfo : ProtocolBase
{
    public BYTE id = new BYTE();
    public WORD professionTypeStrID = new WORD();
    public UnitProfessionInfo(){
    }
    public override void WriteToMsg(NetMsg msg)
    {
        msg.Write<BYTE>(id);
        msg.Write<WORD>(professionTypeStrID);
    }
    public override bool ReadFromMsg(NetMsg msg)
    {
        msg.Read<BYTE>(ref id);
        msg.Read<WORD>(ref professionTypeStrID);
        return true;
    }
    public UnitProfessionInfo DeepClone(){
            UnitProfessionInfo newProtocol = new UnitProfessionInfo();
                newProtocol.id = id.DeepClone();
                            newProtocol.professionTypeStrID = professionTypeStrID.DeepClone();
            return newProtocol;
    }
}
}
