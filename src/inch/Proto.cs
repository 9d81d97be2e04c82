/*
 * Defines message classes that each pair a fixed protocol ID with a set of fields and convert them
 * to and from a NetMsg. Sending goes through WriteToMsg, which writes the fields in declaration
 * order. Receiving goes through ReadFromMsg, which first lets ProtocolBase read its own part, then
 * reads the same fields in the same order and passes the filled object to the CommandFactory
 * singleton through UpdateProcessCmd. Lists travel as a one-byte count followed by the items, and
 * several replies carry their payload only when the result code is zero, so the writer and reader
 * of each class must keep the same order and the same conditions. Some classes add a DeepClone
 * that copies each field into a fresh instance.
 */
using UnityEngine;
using System;
using System.Linq;
using System.Collections.Generic;

namespace inch
{
namespace dramevo
{
///chongzhi
public class P_CM_TestCharge_Req : ProtocolBase
{
    /// <summary>
    /// Request carrying three WORD values. The ID is a public constant, so code can refer to the
    /// class's ID without creating an instance, and the constructor hands the same value to
    /// ProtocolBase.
    /// </summary>
    public const ushort	PROTO_ID = 582;
    public WORD count = new WORD();
    public WORD platFormID = new WORD();
    public WORD orderID = new WORD();

    /// <summary>
    /// The second base argument is false here, as in the other classes whose names contain neither
    /// CL nor LC; the P_CL_, P_LC_ and _CL classes further down pass true.
    /// </summary>
    public P_CM_TestCharge_Req() : base(PROTO_ID, false)
    {
    }

    /// <summary>
    /// Writes count, platFormID and orderID in that order. ReadFromMsg reads them back by position,
    /// so reordering either method without the other would shift every value into the wrong field.
    /// </summary>
    public override void WriteToMsg(NetMsg msg)
    {
        msg.Write(count);
        msg.Write(platFormID);
        msg.Write(orderID);
    }

    /// <summary>
    /// When the base read fails, this returns false at once: no field is touched and CommandFactory
    /// is not notified. Otherwise it fills the fields, hands this instance on and returns true.
    /// </summary>
    public override bool ReadFromMsg(NetMsg msg)
    {
		if (!base.ReadFromMsg(msg))
			return false;

        msg.Read(ref count);
        msg.Read(ref platFormID);
        msg.Read(ref orderID);
        // The notification comes only after the last field is read, so the object passed to
        // UpdateProcessCmd already holds all three values.
        CommandFactory.getInstance().UpdateProcessCmd(this);
        return true;
    }

    /// <summary>
    /// Declared with new, so it hides the base DeepClone rather than overriding it; a call made
    /// through a ProtocolBase reference runs the base method instead. Each field is replaced with
    /// its own DeepClone result instead of sharing the original reference.
    /// </summary>
    public new P_CM_TestCharge_Req DeepClone()
    {
        P_CM_TestCharge_Req clone = new P_CM_TestCharge_Req();

        clone.count			= count.DeepClone();
        clone.platFormID	= platFormID.DeepClone();
        clone.orderID		= orderID.DeepClone();
        return clone;
    }
}


public class P_MC_TestCharge_Ack : ProtocolBase
{
    /// <summary>
    /// Reply holding only a result code, written and read as one WORD with no conditional part.
    /// </summary>
    public const ushort	PROTO_ID = 583;
    public WORD code = new WORD();

    public P_MC_TestCharge_Ack() : base(PROTO_ID, false)
    {
    }

    public override void WriteToMsg(NetMsg msg)
    {
        msg.Write(code);
    }

    public override bool ReadFromMsg(NetMsg msg)
    {
		if (!base.ReadFromMsg(msg))
			return false;

        msg.Read(ref code);
        CommandFactory.getInstance().UpdateProcessCmd(this);
        return true;
    }

    public new P_MC_TestCharge_Ack DeepClone()
    {
        P_MC_TestCharge_Ack clone = new P_MC_TestCharge_Ack();

        clone.code = code.DeepClone();
        return clone;
    }
}


/// <summary>
/// 月卡
/// </summary>
public class P_CZ_LoadTotalCash_Req : ProtocolBase
{
    /// <summary>
    /// Request with no fields: WriteToMsg adds nothing after whatever the base writes, and
    /// ReadFromMsg only runs the base read before notifying CommandFactory.
    /// </summary>
    public const ushort	PROTO_ID = 767;

    public P_CZ_LoadTotalCash_Req() : base(PROTO_ID, false)
    {
    }

    public override void WriteToMsg(NetMsg msg)
    {
    }

    public override bool ReadFromMsg(NetMsg msg)
    {
		if (!base.ReadFromMsg(msg))
			return false;

        CommandFactory.getInstance().UpdateProcessCmd(this);
        return true;
    }

    public new P_CZ_LoadTotalCash_Req DeepClone()
    {
        // With no fields to copy, a plain new instance is a complete clone.
        P_CZ_LoadTotalCash_Req clone = new P_CZ_LoadTotalCash_Req();
        return clone;
    }
}


public class P_ZC_LoadTotalCash_Ack : ProtocolBase
{
    public const ushort	PROTO_ID = 770;
    /// <summary>
    /// The single value of this reply, read unconditionally once the base read succeeds.
    /// </summary>
    public DWORD totalCash = new DWORD();

    public P_ZC_LoadTotalCash_Ack() : base(PROTO_ID, false)
    {
    }

    public override void WriteToMsg(NetMsg msg)
    {
        msg.Write(totalCash);
    }

    public override bool ReadFromMsg(NetMsg msg)
    {
		if (!base.ReadFromMsg(msg))
			return false;

        msg.Read(ref totalCash);
        CommandFactory.getInstance().UpdateProcessCmd(this);
        return true;
    }

    public new P_ZC_LoadTotalCash_Ack DeepClone()
    {
        P_ZC_LoadTotalCash_Ack clone = new P_ZC_LoadTotalCash_Ack();

        clone.totalCash = totalCash.DeepClone();
        return clone;
    }
}


public class P_CZ_LoadMonthCard_Req : ProtocolBase
{
    /// <summary>
    /// Payload-free request with the same shape as P_CZ_LoadTotalCash_Req, differing only in
    /// PROTO_ID.
    /// </summary>
    public const ushort	PROTO_ID = 564;

    public P_CZ_LoadMonthCard_Req() : base(PROTO_ID, false)
    {
    }

    public override void WriteToMsg(NetMsg msg)
    {
    }

    public override bool ReadFromMsg(NetMsg msg)
    {
		if (!base.ReadFromMsg(msg))
			return false;

        CommandFactory.getInstance().UpdateProcessCmd(this);
        return true;
    }

    public new P_CZ_LoadMonthCard_Req DeepClone()
    {
        P_CZ_LoadMonthCard_Req clone = new P_CZ_LoadMonthCard_Req();
        return clone;
    }
}


public class P_ZC_LoadMonthCard_Ack : ProtocolBase
{
    public const ushort	PROTO_ID = 562;
    /// <summary>
    /// Filled by ReadFromMsg. It is cleared there first, so reusing an instance for a second
    /// message does not keep entries from the first.
    /// </summary>
    public List<MonthCard> infos = new List<MonthCard>();

    public P_ZC_LoadMonthCard_Ack() : base(PROTO_ID, false)
    {
    }

    public override void WriteToMsg(NetMsg msg)
    {
        // The count is written as a single byte before the items. The list must therefore hold at
        // most 255 entries for the count to match what follows; for example, (byte)256 is 0.
        msg.Write((byte) infos.Count);
        for ( int i = 0; i<infos.Count; ++i)        {
            msg.Write(infos[i]);
        }
    }

    public override bool ReadFromMsg(NetMsg msg)
    {
		if (!base.ReadFromMsg(msg))
			return false;

        // Clearing before reading means the list ends up holding exactly the entries in this
        // message. A count of 0 leaves it empty.
        infos.Clear();
        byte infosSize = 0;
        msg.Read(ref infosSize);
        for (int i = 0; i<infosSize; ++i)        {
            // A new MonthCard is made for every entry, so list items never share one object even
            // when their contents are equal.
            MonthCard v = new MonthCard();
            msg.Read(ref v);
            infos.Add(v);
        }
        CommandFactory.getInstance().UpdateProcessCmd(this);
        return true;
    }

    public new P_ZC_LoadMonthCard_Ack DeepClone()
    {
        P_ZC_LoadMonthCard_Ack clone = new P_ZC_LoadMonthCard_Ack();
        //infos
        int infosLoop = infos.Count;
        clone.infos.Clear();
        for ( int i = 0; i<infosLoop; ++i)        {
            clone.infos.Add(infos[i].DeepClone());
        }
        return clone;
    }
}


public class P_CZ_BuyMonthCard_Req : ProtocolBase
{
    public const ushort	PROTO_ID = 560;
    /// <summary>
    /// The only value this request sends, one BYTE written and read with no condition.
    /// </summary>
    public BYTE id = new BYTE();

    public P_CZ_BuyMonthCard_Req() : base(PROTO_ID, false)
    {
    }

    public override void WriteToMsg(NetMsg msg)
    {
        msg.Write(id);
    }

    public override bool ReadFromMsg(NetMsg msg)
    {
		if (!base.ReadFromMsg(msg))
			return false;

        msg.Read(ref id);
        CommandFactory.getInstance().UpdateProcessCmd(this);
        return true;
    }

    public new P_CZ_BuyMonthCard_Req DeepClone()
    {
        P_CZ_BuyMonthCard_Req clone = new P_CZ_BuyMonthCard_Req();

        clone.id = id.DeepClone();
        return clone;
    }
}


public class P_ZC_BuyMonthCard_Ack : ProtocolBase
{
    public const ushort	PROTO_ID = 558;
    public WORD code = new WORD();
    /// <summary>
    /// Sent and read only when code is zero. For any other code ReadFromMsg leaves info unchanged;
    /// on a fresh instance that is the empty MonthCard built here.
    /// </summary>
    public MonthCard info = new MonthCard();

    public P_ZC_BuyMonthCard_Ack() : base(PROTO_ID, false)
    {
    }

    public override void WriteToMsg(NetMsg msg)
    {
        msg.Write(code);
        // A zero code is the only case in which the card follows the code. The reader tests the
        // same condition, so both sides agree on whether MonthCard bytes are present. Example:
        // code 0 writes code then info; code 5 writes the code alone.
        if (code.GetValue() == 0)        {
            msg.Write(info);
        }
    }

    public override bool ReadFromMsg(NetMsg msg)
    {
		if (!base.ReadFromMsg(msg))
			return false;

        msg.Read(ref code);
        if (code.GetValue() == 0)        {
            msg.Read(ref info);
        }
        CommandFactory.getInstance().UpdateProcessCmd(this);
        return true;
    }

    public new P_ZC_BuyMonthCard_Ack DeepClone()
    {
        P_ZC_BuyMonthCard_Ack clone = new P_ZC_BuyMonthCard_Ack();

        clone.code = code.DeepClone();
        // Copies info even when code is nonzero, so the clone mirrors whatever the field holds at
        // that moment, including a card left from an earlier read.
        clone.info = info.DeepClone();
        return clone;
    }
}


public class P_CZ_TakeMonthCardAward_Req : ProtocolBase
{
    public const ushort	PROTO_ID = 556;
    /// <summary>
    /// Same layout as P_CZ_BuyMonthCard_Req: a single BYTE id under a different PROTO_ID.
    /// </summary>
    public BYTE id = new BYTE();

    public P_CZ_TakeMonthCardAward_Req() : base(PROTO_ID, false)
    {
    }

    public override void WriteToMsg(NetMsg msg)
    {
        msg.Write(id);
    }

    public override bool ReadFromMsg(NetMsg msg)
    {
		if (!base.ReadFromMsg(msg))
			return false;

        msg.Read(ref id);
        CommandFactory.getInstance().UpdateProcessCmd(this);
        return true;
    }

    public new P_CZ_TakeMonthCardAward_Req DeepClone()
    {
        P_CZ_TakeMonthCardAward_Req clone = new P_CZ_TakeMonthCardAward_Req();

        clone.id = id.DeepClone();
        return clone;
    }
}


public class P_ZC_TakeMonthCardAward_Ack : ProtocolBase
{
    public const ushort	PROTO_ID = 563;
    public WORD code = new WORD();
    /// <summary>
    /// Same conditional layout as P_ZC_BuyMonthCard_Ack: the code first, then the MonthCard only on
    /// a zero code.
    /// </summary>
    public MonthCard info = new MonthCard();

    public P_ZC_TakeMonthCardAward_Ack() : base(PROTO_ID, false)
    {
    }

    public override void WriteToMsg(NetMsg msg)
    {
        msg.Write(code);
        if (code.GetValue() == 0)        {
            msg.Write(info);
        }
    }

    public override bool ReadFromMsg(NetMsg msg)
    {
		if (!base.ReadFromMsg(msg))
			return false;

        msg.Read(ref code);
        if (code.GetValue() == 0)        {
            msg.Read(ref info);
        }
        CommandFactory.getInstance().UpdateProcessCmd(this);
        return true;
    }

    public new P_ZC_TakeMonthCardAward_Ack DeepClone()
    {
        P_ZC_TakeMonthCardAward_Ack clone = new P_ZC_TakeMonthCardAward_Ack();

        clone.code = code.DeepClone();
        clone.info = info.DeepClone();
        return clone;
    }
}


public class P_CL_RegistMember_Req : ProtocolBase
{
    /// <summary>
    /// Sends a UserName followed by a PassWord. Like the other classes from here through
    /// P_LC_LoginBulletin_Ntf, it passes true to the base constructor and defines no DeepClone.
    /// </summary>
    public const ushort	PROTO_ID = 2393;
    public UserName username = new UserName();
    public PassWord password = new PassWord();

    public P_CL_RegistMember_Req() : base(PROTO_ID, true)
    {
    }

    public override void WriteToMsg(NetMsg msg)
    {
        msg.Write(username);
        msg.Write(password);
    }

    public override bool ReadFromMsg(NetMsg msg)
    {
		if (!base.ReadFromMsg(msg))
			return false;

        msg.Read(ref username);
        msg.Read(ref password);
        CommandFactory.getInstance().UpdateProcessCmd(this);
        return true;
    }
}


public class P_LC_RegistMember_Ack : ProtocolBase
{
    public const ushort	PROTO_ID = 2394;
    /// <summary>
    /// A result code as ErrorType. With no conditional fields, the message has the same layout for
    /// any code.
    /// </summary>
    public ErrorType code = new ErrorType();

    public P_LC_RegistMember_Ack() : base(PROTO_ID, true)
    {
    }

    public override void WriteToMsg(NetMsg msg)
    {
        msg.Write(code);
    }

    public override bool ReadFromMsg(NetMsg msg)
    {
		if (!base.ReadFromMsg(msg))
			return false;

        msg.Read(ref code);
        CommandFactory.getInstance().UpdateProcessCmd(this);
        return true;
    }
}


public class P_CL_Login_Req : ProtocolBase
{
    /// <summary>
    /// Same field layout and order as P_CL_RegistMember_Req; only PROTO_ID tells the two apart.
    /// </summary>
    public const ushort	PROTO_ID = 2453;
    public UserName username = new UserName();
    public PassWord password = new PassWord();

    public P_CL_Login_Req() : base(PROTO_ID, true)
    {
    }

    public override void WriteToMsg(NetMsg msg)
    {
        msg.Write(username);
        msg.Write(password);
    }

    public override bool ReadFromMsg(NetMsg msg)
    {
		if (!base.ReadFromMsg(msg))
			return false;

        msg.Read(ref username);
        msg.Read(ref password);
        CommandFactory.getInstance().UpdateProcessCmd(this);
        return true;
    }
}


public class P_LC_Login_Ack : ProtocolBase
{
    public const ushort	PROTO_ID = 2454;
    public ErrorType code = new ErrorType();
    public DWORD userID = new DWORD();
    public List<GameZoneInfo> zones = new List<GameZoneInfo>();

    public P_LC_Login_Ack() : base(PROTO_ID, true)
    {
    }

    public override void WriteToMsg(NetMsg msg)
    {
        msg.Write(code);
        // On a nonzero code only the code is written. On zero, userID, a one-byte zone count and
        // the zones follow. Example: code 0 with two zones writes code, userID, count 2, zone,
        // zone.
        if (code.GetValue() == 0)        {
            msg.Write(userID);
            msg.Write((byte) zones.Count);
            for ( int i = 0; i<zones.Count; ++i)            {
                msg.Write(zones[i]);
            }
        }
    }

    public override bool ReadFromMsg(NetMsg msg)
    {
		if (!base.ReadFromMsg(msg))
			return false;

        msg.Read(ref code);
        // The success test mirrors WriteToMsg. After a nonzero code, userID and zones are not
        // touched, so they keep whatever an earlier read on this instance left in them.
        if (code.GetValue() == 0)        {
            msg.Read(ref userID);
            zones.Clear();
            byte zonesSize = 0;
            // The size byte must be read before any GameZoneInfo, matching the count that
            // WriteToMsg writes ahead of the items.
            msg.Read(ref zonesSize);
            for (int i = 0; i<zonesSize; ++i)            {
                GameZoneInfo v = new GameZoneInfo();
                msg.Read(ref v);
                zones.Add(v);
            }
        }
        CommandFactory.getInstance().UpdateProcessCmd(this);
        return true;
    }
}


/// <summary>
/// 激活账号
/// </summary>
public class P_CL_ActiveAccount_Req : ProtocolBase
{
    public const ushort	PROTO_ID = 2862;
    /// <summary>
    /// The whole request is this one ProtoString, written and read without any condition.
    /// </summary>
    public ProtoString innerCode = new ProtoString();

    public P_CL_ActiveAccount_Req() : base(PROTO_ID, true)
    {
    }

    public override void WriteToMsg(NetMsg msg)
    {
        msg.Write(innerCode);
    }

    public override bool ReadFromMsg(NetMsg msg)
    {
		if (!base.ReadFromMsg(msg))
			return false;

        msg.Read(ref innerCode);
        CommandFactory.getInstance().UpdateProcessCmd(this);
        return true;
    }
}


public class P_LC_ActiveAccount_Ack : ProtocolBase
{
    /// <summary>
    /// Same layout and read logic as P_LC_Login_Ack: code first, then userID and the zone list only
    /// on a zero code.
    /// </summary>
    public const ushort	PROTO_ID = 2863;
    public ErrorType code = new ErrorType();
    public DWORD userID = new DWORD();
    public List<GameZoneInfo> zones = new List<GameZoneInfo>();

    public P_LC_ActiveAccount_Ack() : base(PROTO_ID, true)
    {
    }

    public override void WriteToMsg(NetMsg msg)
    {
        msg.Write(code);
        if (code.GetValue() == 0)        {
            msg.Write(userID);
            msg.Write((byte) zones.Count);
            for ( int i = 0; i<zones.Count; ++i)            {
                msg.Write(zones[i]);
            }
        }
    }

    public override bool ReadFromMsg(NetMsg msg)
    {
		if (!base.ReadFromMsg(msg))
			return false;

        msg.Read(ref code);
        if (code.GetValue() == 0)        {
            msg.Read(ref userID);
            zones.Clear();
            byte zonesSize = 0;
            msg.Read(ref zonesSize);
            for (int i = 0; i<zonesSize; ++i)            {
                GameZoneInfo v = new GameZoneInfo();
                msg.Read(ref v);
                zones.Add(v);
            }
        }
        CommandFactory.getInstance().UpdateProcessCmd(this);
        return true;
    }
}


/// <summary>
/// 上次登录服务器
/// </summary>
public class P_LC_LastLoginInfo_Ntf : ProtocolBase
{
    /// <summary>
    /// Notification with no result code: lastTime, ip, port and zone are written and read
    /// unconditionally, in that order.
    /// </summary>
    public const ushort	PROTO_ID = 2464;
    public TIME_SEC lastTime = new TIME_SEC();
    public ProtoString ip = new ProtoString();
    public WORD port = new WORD();
    public WORD zone = new WORD();

    public P_LC_LastLoginInfo_Ntf() : base(PROTO_ID, true)
    {
    }

    public override void WriteToMsg(NetMsg msg)
    {
        msg.Write(lastTime);
        msg.Write(ip);
        msg.Write(port);
        msg.Write(zone);
    }

    public override bool ReadFromMsg(NetMsg msg)
    {
		if (!base.ReadFromMsg(msg))
			return false;

        // All four fields are read every time the base read succeeds, since nothing here depends
        // on another field's value.
        msg.Read(ref lastTime);
        msg.Read(ref ip);
        msg.Read(ref port);
        msg.Read(ref zone);
        CommandFactory.getInstance().UpdateProcessCmd(this);
        return true;
    }
}


public class P_CL_SelectZone_Req : ProtocolBase
{
    public const ushort	PROTO_ID = 2456;
    public HandleType managerHandle = new HandleType();
    public SerialType managerSerial = new SerialType();
    public WORD zone = new WORD();

    public P_CL_SelectZone_Req() : base(PROTO_ID, true)
    {
    }

    public override void WriteToMsg(NetMsg msg)
    {
        // managerHandle and managerSerial go out before zone, and ReadFromMsg expects them in
        // exactly that order.
        msg.Write(managerHandle);
        msg.Write(managerSerial);
        msg.Write(zone);
    }

    public override bool ReadFromMsg(NetMsg msg)
    {
		if (!base.ReadFromMsg(msg))
			return false;

        msg.Read(ref managerHandle);
        msg.Read(ref managerSerial);
        msg.Read(ref zone);
        CommandFactory.getInstance().UpdateProcessCmd(this);
        return true;
    }
}


public class P_LC_SelectZone_Ack : ProtocolBase
{
    public const ushort	PROTO_ID = 2465;
    public ErrorType code = new ErrorType();
    public List<GateServerInfo> gates = new List<GateServerInfo>();

    public P_LC_SelectZone_Ack() : base(PROTO_ID, true)
    {
    }

    public override void WriteToMsg(NetMsg msg)
    {
        msg.Write(code);
        // On a zero code the gate count and gates follow. On any other code ReadFromMsg leaves
        // gates as it was, including entries from an earlier read.
        if (code.GetValue() == 0)        {
            msg.Write((byte) gates.Count);
            for ( int i = 0; i<gates.Count; ++i)            {
                msg.Write(gates[i]);
            }
        }
    }

    public override bool ReadFromMsg(NetMsg msg)
    {
		if (!base.ReadFromMsg(msg))
			return false;

        msg.Read(ref code);
        if (code.GetValue() == 0)        {
            // Cleared only inside the success branch, so a failed reply does not empty a list
            // filled by an earlier message.
            gates.Clear();
            byte gatesSize = 0;
            msg.Read(ref gatesSize);
            for (int i = 0; i<gatesSize; ++i)            {
                GateServerInfo v = new GateServerInfo();
                msg.Read(ref v);
                gates.Add(v);
            }
        }
        CommandFactory.getInstance().UpdateProcessCmd(this);
        return true;
    }
}


public class P_CL_PlatformLogin_Req : ProtocolBase
{
    public const ushort	PROTO_ID = 2614;
    /// <summary>
    /// The request is a single PlatformValidateInfo, whose own serialization determines the bytes
    /// written after the base part.
    /// </summary>
    public PlatformValidateInfo validateInfo = new PlatformValidateInfo();

    public P_CL_PlatformLogin_Req() : base(PROTO_ID, true)
    {
    }

    public override void WriteToMsg(NetMsg msg)
    {
        msg.Write(validateInfo);
    }

    public override bool ReadFromMsg(NetMsg msg)
    {
		if (!base.ReadFromMsg(msg))
			return false;

        msg.Read(ref validateInfo);
        CommandFactory.getInstance().UpdateProcessCmd(this);
        return true;
    }
}


public class P_LC_PlatformLogin_Ack : ProtocolBase
{
    public const ushort	PROTO_ID = 2615;
    public ErrorType code = new ErrorType();
    public DWORD userID = new DWORD();
    public ProtoString username = new ProtoString();
    public ProtoString password = new ProtoString();
    public List<GameZoneInfo> zones = new List<GameZoneInfo>();

    public P_LC_PlatformLogin_Ack() : base(PROTO_ID, true)
    {
    }

    public override void WriteToMsg(NetMsg msg)
    {
        msg.Write(code);
        // This success branch carries the most fields in this file: userID, username, password and
        // then the zone list. ReadFromMsg reads them only when code is zero, in the same order.
        if (code.GetValue() == 0)        {
            msg.Write(userID);
            msg.Write(username);
            msg.Write(password);
            msg.Write((byte) zones.Count);
            for ( int i = 0; i<zones.Count; ++i)            {
                msg.Write(zones[i]);
            }
        }
    }

    public override bool ReadFromMsg(NetMsg msg)
    {
		if (!base.ReadFromMsg(msg))
			return false;

        msg.Read(ref code);
        if (code.GetValue() == 0)        {
            msg.Read(ref userID);
            msg.Read(ref username);
            msg.Read(ref password);
            // As in the other login replies, zones is cleared only after a zero code has been
            // read.
            zones.Clear();
            byte zonesSize = 0;
            msg.Read(ref zonesSize);
            for (int i = 0; i<zonesSize; ++i)            {
                GameZoneInfo v = new GameZoneInfo();
                msg.Read(ref v);
                zones.Add(v);
            }
        }
        CommandFactory.getInstance().UpdateProcessCmd(this);
        return true;
    }
}


public class P_CL_PlatformRechargeQuery_Req : ProtocolBase
{
    public const ushort	PROTO_ID = 2624;
    /// <summary>
    /// Carries the same PlatformValidateInfo type as P_CL_PlatformLogin_Req, under its own
    /// PROTO_ID.
    /// </summary>
    public PlatformValidateInfo validateInfo = new PlatformValidateInfo();

    public P_CL_PlatformRechargeQuery_Req() : base(PROTO_ID, true)
    {
    }

    public override void WriteToMsg(NetMsg msg)
    {
        msg.Write(validateInfo);
    }

    public override bool ReadFromMsg(NetMsg msg)
    {
		if (!base.ReadFromMsg(msg))
			return false;

        msg.Read(ref validateInfo);
        CommandFactory.getInstance().UpdateProcessCmd(this);
        return true;
    }
}


public class P_LC_PlatformRechargeQuery_Ack : ProtocolBase
{
    public const ushort	PROTO_ID = 2623;
    /// <summary>
    /// Reply containing only an ErrorType code, with no conditional payload.
    /// </summary>
    public ErrorType code = new ErrorType();

    public P_LC_PlatformRechargeQuery_Ack() : base(PROTO_ID, true)
    {
    }

    public override void WriteToMsg(NetMsg msg)
    {
        msg.Write(code);
    }

    public override bool ReadFromMsg(NetMsg msg)
    {
		if (!base.ReadFromMsg(msg))
			return false;

        msg.Read(ref code);
        CommandFactory.getInstance().UpdateProcessCmd(this);
        return true;
    }
}


public class P_LC_PlatformLogin_Ntf : ProtocolBase
{
    public const ushort	PROTO_ID = 3000;
    /// <summary>
    /// Notification wrapping one PlatformValidateReceipt, written and read unconditionally.
    /// </summary>
    public PlatformValidateReceipt validateReceipt = new PlatformValidateReceipt();

    public P_LC_PlatformLogin_Ntf() : base(PROTO_ID, true)
    {
    }

    public override void WriteToMsg(NetMsg msg)
    {
        msg.Write(validateReceipt);
    }

    public override bool ReadFromMsg(NetMsg msg)
    {
		if (!base.ReadFromMsg(msg))
			return false;

        msg.Read(ref validateReceipt);
        CommandFactory.getInstance().UpdateProcessCmd(this);
        return true;
    }
}


public class P_LC_LoginBulletin_Ntf : ProtocolBase
{
    public const ushort	PROTO_ID = 3001;
    /// <summary>
    /// Single ProtoString field, read once the base read succeeds.
    /// </summary>
    public ProtoString text = new ProtoString();

    public P_LC_LoginBulletin_Ntf() : base(PROTO_ID, true)
    {
    }

    public override void WriteToMsg(NetMsg msg)
    {
        msg.Write(text);
    }

    public override bool ReadFromMsg(NetMsg msg)
    {
		if (!base.ReadFromMsg(msg))
			return false;

        msg.Read(ref text);
        CommandFactory.getInstance().UpdateProcessCmd(this);
        return true;
    }
}


public class P_CG_Ping_Req : ProtocolBase
{
    /// <summary>
    /// The ID comes from a private constant, and PROTO_ID exposes the same value publicly. Both
    /// ping request classes use this one value.
    /// </summary>
    private const ushort SYSPING_REQ = 65530;
    public const ushort	PROTO_ID = (ushort)SYSPING_REQ;

    /// <summary>
    /// Passes false to the base. P_CG_Ping_Req_CL below uses the same ID with true, so the two
    /// classes differ only in that flag.
    /// </summary>
    public P_CG_Ping_Req() : base((ushort)SYSPING_REQ, false)
    {
    }

    /// <summary>
    /// No payload. ReadFromMsg likewise reads nothing beyond the base part before notifying
    /// CommandFactory.
    /// </summary>
    public override void WriteToMsg(NetMsg msg)
    {
    }

    public override bool ReadFromMsg(NetMsg msg)
    {
		if (!base.ReadFromMsg(msg))
			return false;

        CommandFactory.getInstance().UpdateProcessCmd(this);
        return true;
    }
}


public class P_CG_Ping_Req_CL : ProtocolBase
{
    private const ushort SYSPING_REQ = 65530;
    public const ushort	PROTO_ID = (ushort)SYSPING_REQ;

    public P_CG_Ping_Req_CL() : base((ushort)SYSPING_REQ, true)
    {
    }

    public override void WriteToMsg(NetMsg msg)
    {
    }

    public override bool ReadFromMsg(NetMsg msg)
    {
		if (!base.ReadFromMsg(msg))
			return false;

        CommandFactory.getInstance().UpdateProcessCmd(this);
        return true;
    }
}


public class P_GC_Ping_Ack : ProtocolBase
{
    /// <summary>
    /// Uses the ID one above the ping request's. It pairs with P_GC_Ping_Ack_CL the same way the
    /// request pair does: same ID, opposite base flag.
    /// </summary>
    private const ushort SYSPING_ACK = 65531;
    public const ushort	PROTO_ID = (ushort)SYSPING_ACK;

    public P_GC_Ping_Ack() : base((ushort)SYSPING_ACK, false)
    {
    }

    public override void WriteToMsg(NetMsg msg)
    {
    }

    public override bool ReadFromMsg(NetMsg msg)
    {
		if (!base.ReadFromMsg(msg))
			return false;

        CommandFactory.getInstance().UpdateProcessCmd(this);
        return true;
    }
}


public class P_GC_Ping_Ack_CL : ProtocolBase
{
    private const ushort SYSPING_ACK = 65531;
    public const ushort	PROTO_ID = (ushort)SYSPING_ACK;

    public P_GC_Ping_Ack_CL() : base((ushort)SYSPING_ACK, true)
    {
    }

    public override void WriteToMsg(NetMsg msg)
    {
    }

    public override bool ReadFromMsg(NetMsg msg)
    {
		if (!base.ReadFromMsg(msg))
			return false;

        CommandFactory.getInstance().UpdateProcessCmd(this);
        return true;
    }
}


public class P_PROTOCOL_VERSION_NTF : ProtocolBase
{
    private const ushort PROTOCOL_VERSION_NTF = 65532;
    public const ushort	PROTO_ID = (ushort)PROTOCOL_VERSION_NTF;
    /// <summary>
    /// One DWORD value. The _CL class below has the same ID and field but passes true to the base
    /// constructor.
    /// </summary>
    public DWORD ProVersion = new DWORD();

    public P_PROTOCOL_VERSION_NTF() : base((ushort)PROTOCOL_VERSION_NTF, false)
    {
    }

    public override void WriteToMsg(NetMsg msg)
    {
        msg.Write(ProVersion);
    }

    public override bool ReadFromMsg(NetMsg msg)
    {
		if (!base.ReadFromMsg(msg))
			return false;

        msg.Read(ref ProVersion);
        CommandFactory.getInstance().UpdateProcessCmd(this);
        return true;
    }
}


public class P_PROTOCOL_VERSION_NTF_CL : ProtocolBase
{
    private const ushort PROTOCOL_VERSION_NTF = 65532;
    public const ushort	PROTO_ID = (ushort)PROTOCOL_VERSION_NTF;
    public DWORD ProVersion = new DWORD();

    public P_PROTOCOL_VERSION_NTF_CL() : base((ushort)PROTOCOL_VERSION_NTF, true)
    {
    }

    public override void WriteToMsg(NetMsg msg)
    {
        msg.Write(ProVersion);
    }

    public override bool ReadFromMsg(NetMsg msg)
    {
		if (!base.ReadFromMsg(msg))
			return false;

        msg.Read(ref ProVersion);
        CommandFactory.getInstance().UpdateProcessCmd(this);
        return true;
    }
}


public class P_CZ_LoadPresentInfo_Req : ProtocolBase
{
    public const ushort	PROTO_ID = 372;

    public P_CZ_LoadPresentInfo_Req() : base(PROTO_ID, false)
    {
    }

    /// <summary>
    /// Another payload-free request; ReadFromMsg only runs the base read and notifies
    /// CommandFactory.
    /// </summary>
    public override void WriteToMsg(NetMsg msg)
    {
    }

    public override bool ReadFromMsg(NetMsg msg)
    {
		if (!base.ReadFromMsg(msg))
			return false;

        CommandFactory.getInstance().UpdateProcessCmd(this);
        return true;
    }

    public new P_CZ_LoadPresentInfo_Req DeepClone()
    {
        P_CZ_LoadPresentInfo_Req clone = new P_CZ_LoadPresentInfo_Req();

        return clone;
    }
}


public class P_ZC_LoadPresentInfo_Ack : ProtocolBase
{
    public const ushort	PROTO_ID = 352;

    /// <summary>
    /// Unlike the month-card replies, this reply writes the present list for any code value, not
    /// only for zero.
    /// </summary>
    public ErrorType code = new ErrorType();
    public List<PresentData> presents = new List<PresentData>();

    public P_ZC_LoadPresentInfo_Ack() : base(PROTO_ID, false)
    {
    }

    public override void WriteToMsg(NetMsg msg)
    {
        msg.Write(code);
        // One-byte count followed by each PresentData, so at most 255 presents keep the count and
        // the items in step.
        msg.Write((byte) presents.Count);
        for ( int i = 0; i<presents.Count; ++i)
        {
            msg.Write(presents[i]);
        }
    }

    public override bool ReadFromMsg(NetMsg msg)
    {
		if (!base.ReadFromMsg(msg))
			return false;

        // Code and list are both read unconditionally, so even a nonzero code expects a count byte
        // to follow.
        msg.Read(ref code);
        presents.Clear();
        byte presentsSize = 0;
        msg.Read(ref presentsSize);
        for (int i = 0; i<presentsSize; ++i)
        {
            PresentData v = new PresentData();
            msg.Read(ref v);
            presents.Add(v);
        }
        CommandFactory.getInstance().UpdateProcessCmd(this);
        return true;
    }

    public new P_ZC_LoadPresentInfo_Ack DeepClone()
    {
        P_ZC_LoadPresentInfo_Ack clone = new P_ZC_LoadPresentInfo_Ack();
        // The code is cloned alongside the list, and each PresentData is copied through its
        // DeepClone rather than shared.
        clone.code = code.DeepClone();
        //presents
        int presentsLoop = presents.Count;
        clone.presents.Clear();
        for ( int i = 0; i<presentsLoop; ++i)
        {
            clone.presents.Add(presents[i].DeepClone());
        }

        return clone;
    }
}


public class P_ZC_NewPresent_Ntf : ProtocolBase
{
    public const ushort	PROTO_ID = 351;
    /// <summary>
    /// The single PresentData of this notification, read with no condition.
    /// </summary>
    public PresentData info = new PresentData();

    public P_ZC_NewPresent_Ntf() : base(PROTO_ID, false)
    {
    }

    public override void WriteToMsg(NetMsg msg)
    {
        msg.Write(info);
    }

    public override bool ReadFromMsg(NetMsg msg)
    {
		if (!base.ReadFromMsg(msg))
			return false;

        msg.Read(ref info);
        CommandFactory.getInstance().UpdateProcessCmd(this);
        return true;
    }

    public new P_ZC_NewPresent_Ntf DeepClone()
    {
        P_ZC_NewPresent_Ntf clone = new P_ZC_NewPresent_Ntf();

        clone.info = info.DeepClone();
        return clone;
    }
}


public class P_CZ_TakePresent_Req : ProtocolBase
{
    public const ushort	PROTO_ID = 365;

    /// <summary>
    /// PresentID list written as a one-byte count and then each entry. The 255-entry limit of the
    /// count applies here too.
    /// </summary>
    public List<PresentID> vecPresentID = new List<PresentID>();

    public P_CZ_TakePresent_Req() : base(PROTO_ID, false)
    {
    }

    public override void WriteToMsg(NetMsg msg)
    {
        msg.Write((byte) vecPresentID.Count);
        for ( int i = 0; i<vecPresentID.Count; ++i)
        {
            msg.Write(vecPresentID[i]);
        }
    }

    public override bool ReadFromMsg(NetMsg msg)
    {
		if (!base.ReadFromMsg(msg))
			return false;

        // Cleared before reading so a reused request holds only this message's identifiers.
        vecPresentID.Clear();
        byte vecPresentIDSize = 0;
        msg.Read(ref vecPresentIDSize);
        for (int i = 0; i<vecPresentIDSize; ++i)
        {
            PresentID v = new PresentID();
            msg.Read(ref v);
            vecPresentID.Add(v);
        }
        CommandFactory.getInstance().UpdateProcessCmd(this);
        return true;
    }

    public new P_CZ_TakePresent_Req DeepClone()
    {
        P_CZ_TakePresent_Req clone = new P_CZ_TakePresent_Req();
        //vecPresentID
        int vecPresentIDLoop = vecPresentID.Count;
        clone.vecPresentID.Clear();
        for ( int i = 0; i<vecPresentIDLoop; ++i)
        {
            clone.vecPresentID.Add(vecPresentID[i].DeepClone());
        }

        return clone;
    }
}


public class P_ZC_TakePresent_Ack : ProtocolBase
{
    public const ushort	PROTO_ID = 368;

    public ErrorType code = new ErrorType();
    /// <summary>
    /// Follows the code, and is written and read whatever the code's value.
    /// </summary>
    public List<PresentID> vecPresentID = new List<PresentID>();

    public P_ZC_TakePresent_Ack() : base(PROTO_ID, false)
    {
    }

    public override void WriteToMsg(NetMsg msg)
    {
        msg.Write(code);
        msg.Write((byte) vecPresentID.Count);
        for ( int i = 0; i<vecPresentID.Count; ++i)
        {
            msg.Write(vecPresentID[i]);
        }
    }

    public override bool ReadFromMsg(NetMsg msg)
    {
		if (!base.ReadFromMsg(msg))
			return false;

        msg.Read(ref code);
        // As in the request, the list is cleared and refilled from the count byte, so a count of 0
        // leaves it empty.
        vecPresentID.Clear();
        byte vecPresentIDSize = 0;
        msg.Read(ref vecPresentIDSize);
        for (int i = 0; i<vecPresentIDSize; ++i)
        {
            PresentID v = new PresentID();
            msg.Read(ref v);
            vecPresentID.Add(v);
        }
        CommandFactory.getInstance().UpdateProcessCmd(this);
        return true;
    }

    public new P_ZC_TakePresent_Ack DeepClone()
    {
        P_ZC_TakePresent_Ack clone = new P_ZC_TakePresent_Ack();
        // Copies the code and each PresentID through DeepClone, so the clone's list entries are
        // separate objects from the original's.
        clone.code = code.DeepClone();
        //vecPresentID
        int vecPresentIDLoop = vecPresentID.Count;
        clone.vecPresentID.Clear();
        for ( int i = 0; i<vecPresentIDLoop; ++i)
        {
            clone.vecPresentID.Add(vecPresentID[i].DeepClone());
        }

        return clone;
    }
}


}
}
