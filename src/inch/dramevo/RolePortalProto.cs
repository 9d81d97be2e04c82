/*
 * Defines the wire messages for login and character selection. The login request writes five
 * fields in a fixed order with no conditions. The login reply writes its character list and server
 * time only when the code's value is zero. After a successful base read, ReadFromMsg passes the
 * filled object to CommandFactory.UpdateProcessCmd. DeepClone copies every field, including those
 * sent only on success.
 */
namespace inch.dramevo
{
    /*
     * 登录请求
     */
    public class P_CG_Login_Req : ProtocolBase
    {
        public const ushort PROTO_ID = 298;

        public UserName username = new UserName();

        public PassWord password = new PassWord();

        public MacAddress mac = new MacAddress();

        public DWORD version = new DWORD();

        public CharacterID userID = new CharacterID();


        public P_CG_Login_Req() : base(298, false)
        {
        }
        /// <summary>
        /// The order here is username, password, mac, version, userID. ReadFromMsg reads the fields
        /// in this same order, so the two must change together.
        /// </summary>
        public override void WriteToMsg(NetMsg msg)
        {
            msg.Write((username));
            msg.Write((password));
            msg.Write((mac));
            msg.Write((version));
            msg.Write((userID));

        }
        public override bool ReadFromMsg(NetMsg msg)
        {
            if (!base.ReadFromMsg(msg))
                return false;

            msg.Read(ref username);
            msg.Read(ref password);
            msg.Read(ref mac);
            msg.Read(ref version);
            msg.Read(ref userID);


            /* 发送协议事件 */
			inch.dramevo.CommandFactory.getInstance().UpdateProcessCmd(this);
            return true;
        }

        public P_CG_Login_Req DeepClone()
        {
            P_CG_Login_Req retMsg = new P_CG_Login_Req();

            retMsg.username = username.DeepClone();
            retMsg.password = password.DeepClone();
            retMsg.mac = mac.DeepClone();
            retMsg.version = version.DeepClone();
            retMsg.userID = userID.DeepClone();

            return retMsg;
        }
    }

    public class P_GC_Login_Ack : ProtocolBase
    {
        public const ushort PROTO_ID = 296;

        public WORD code = new WORD();

        public System.Collections.Generic.List<CharBriefInfo> chars = new System.Collections.Generic.List<CharBriefInfo>();


        public TIME_SEC serverTime = new TIME_SEC();


        public P_GC_Login_Ack() : base(296, false)
        {
        }
        public override void WriteToMsg(NetMsg msg)
        {
            // Two separate checks of the same condition guard the list and the time. With code 0
            // and two characters, the body is the code, the byte 2, two CharBriefInfo values, then
            // serverTime; with any other code, the body is the code alone.
            msg.Write((code));
            if (code.GetValue() == 0)
            {
                msg.Write((System.Byte)chars.Count);
                for (int i = 0; i < chars.Count; ++i)
                {
                    msg.Write((chars[i]));
                }
            }
            if (code.GetValue() == 0)
            {
                msg.Write((serverTime));
            }

        }
        public override bool ReadFromMsg(NetMsg msg)
        {
            if (!base.ReadFromMsg(msg))
                return false;

            // The reader repeats both checks in the writer's order. On a non-zero code, chars and
            // serverTime keep whatever they held before this call.
            msg.Read(ref code);
            if (code.GetValue() == 0)
            {
                chars.Clear();
                System.Byte VecSize = 0;
                msg.Read(ref VecSize);
                for (int i = 0; i < VecSize; ++i)
                {
                    CharBriefInfo value = new CharBriefInfo();
                    msg.Read(ref value);
                    chars.Add(value);
                }
            }
            if (code.GetValue() == 0)
            {
                msg.Read(ref serverTime);
            }

            /* 发送协议事件 */
			inch.dramevo.CommandFactory.getInstance().UpdateProcessCmd(this);
            return true;
        }

        public P_GC_Login_Ack DeepClone()
        {
            P_GC_Login_Ack retMsg = new P_GC_Login_Ack();

            retMsg.code = code.DeepClone();
            int chars_size = chars.Count;
            retMsg.chars.Clear();
            for (int i = 0; i < chars_size; ++i)
            {
                retMsg.chars.Add(chars[i].DeepClone());
            }

            // serverTime is cloned whatever the code's value, matching how the list is copied
            // above.
            retMsg.serverTime = serverTime.DeepClone();

            return retMsg;
        }
    }


    /*
     * 选择角色请求
     */
    public class P_CM_SelectChar_Req : ProtocolBase
    {
        public const ushort PROTO_ID = 291;

        public CharacterID charID = new CharacterID();


        public P_CM_SelectChar_Req() : base(291, false)
        {
        }
        public override void WriteToMsg(NetMsg msg)
        {
            // The character id is the only payload.
            msg.Write((charID));

        }
        public override bool ReadFromMsg(NetMsg msg)
        {
            if (!base.ReadFromMsg(msg))
                return false;

            msg.Read(ref charID);


            /* 发送协议事件 */
			inch.dramevo.CommandFactory.getInstance().UpdateProcessCmd(this);
            return true;
        }

        public P_CM_SelectChar_Req DeepClone()
        {
            P_CM_SelectChar_Req retMsg = new P_CM_SelectChar_Req();

            retMsg.charID = charID.DeepClone();

            return retMsg;
        }
    }
}
