/*
 * Defines the wire messages for hero instance battles: their fields, how each field is written to
 * and read from a NetMsg, and how each message is copied. Every class passes its PROTO_ID number
 * to the base constructor. WriteToMsg and ReadFromMsg visit the fields in the same fixed order, so
 * the two stay byte-compatible. ReadFromMsg returns false as soon as base.ReadFromMsg fails.
 * Otherwise it fills the fields and only then passes the populated object to
 * CommandFactory.UpdateProcessCmd. In the reply classes that hold an ErrorType code, the list
 * payload exists on the wire only when the code's value is zero.
 */
namespace inch.dramevo
{
    /*
     * 开始闯关请求
     */
    public class P_CZ_StartInstanceBattle_Req : ProtocolBase
    {
        /// <summary>
        /// The same number is also passed as a literal to the base constructor below, so changing
        /// the id means changing both places.
        /// </summary>
        public const ushort PROTO_ID = 475;

        /* 使用的英雄 */
        public System.Collections.Generic.List<HeroID> vecHeroID = new System.Collections.Generic.List<HeroID>();


        public P_CZ_StartInstanceBattle_Req() : base(475, false)
        {
        }
        public override void WriteToMsg(NetMsg msg)
        {
            // A list goes out as a one-byte count followed by each element in list order, so this
            // format can carry 0 to 255 heroes. ReadFromMsg reads that same byte back before it
            // loops.
            msg.Write((System.Byte)vecHeroID.Count);
            for (int i = 0; i < vecHeroID.Count; ++i)
            {
                msg.Write((vecHeroID[i]));
            }

        }
        /// <summary>
        /// Nothing in the message is touched if the base read fails. For a body holding two heroes,
        /// the count byte reads as 2, the loop reads two HeroID values, and only then is the object
        /// handed to CommandFactory.
        /// </summary>
        public override bool ReadFromMsg(NetMsg msg)
        {
            if (!base.ReadFromMsg(msg))
                return false;

            // Without this Clear, reading into the same instance a second time would add the new
            // heroes after the old ones.
            vecHeroID.Clear();
            System.Byte VecSize = 0;
            msg.Read(ref VecSize);
            // VecSize is a byte, so this loop runs at most 255 times. A count of zero leaves the
            // list empty.
            for (int i = 0; i < VecSize; ++i)
            {
                // A fresh HeroID on each pass keeps every list entry a separate object, even if
                // Read fills the passed instance in place.
                HeroID value = new HeroID();
                msg.Read(ref value);
                vecHeroID.Add(value);
            }


            /* 发送协议事件 */
			inch.dramevo.CommandFactory.getInstance().UpdateProcessCmd(this);
            // The base read at the top is the only path that returns false.
            return true;
        }

        /// <summary>
        /// Each HeroID is cloned rather than shared, so changing the copy's list or its entries
        /// leaves this message unchanged.
        /// </summary>
        public P_CZ_StartInstanceBattle_Req DeepClone()
        {
            P_CZ_StartInstanceBattle_Req retMsg = new P_CZ_StartInstanceBattle_Req();

            int vecHeroID_size = vecHeroID.Count;
            retMsg.vecHeroID.Clear();
            for (int i = 0; i < vecHeroID_size; ++i)
            {
                retMsg.vecHeroID.Add(vecHeroID[i].DeepClone());
            }

            return retMsg;
        }
    }

    /*
     * 开始闯关响应
     */
    public class P_ZC_StartInstanceBattle_Ack : ProtocolBase
    {
        /// <summary>
        /// This number is also passed as a literal to the base constructor, so keep the two the
        /// same.
        /// </summary>
        public const ushort PROTO_ID = 428;

        /* 类型为ERROR_TYPE，成功的话往背包添加道具（道具类型为怪物掉落书），发血量变化Ntf */
        public ErrorType code = new ErrorType();

        /* 剩余血量 */
        public System.Collections.Generic.List<SurviveReward> vecSurviveReward = new System.Collections.Generic.List<SurviveReward>();


        public P_ZC_StartInstanceBattle_Ack() : base(428, false)
        {
        }
        public override void WriteToMsg(NetMsg msg)
        {
            // The code always goes first, and the survive list follows only when its value is
            // zero. With code 0 and three entries, the body is the code, the byte 3 and three
            // SurviveReward values; with any other code, the body is the code alone.
            msg.Write((code));
            if (code.GetValue() == 0)
            {
                msg.Write((System.Byte)vecSurviveReward.Count);
                for (int i = 0; i < vecSurviveReward.Count; ++i)
                {
                    msg.Write((vecSurviveReward[i]));
                }
            }

        }
        public override bool ReadFromMsg(NetMsg msg)
        {
            if (!base.ReadFromMsg(msg))
                return false;

            // The reader must check the same condition as WriteToMsg, or it would read list bytes
            // that were never written.
            msg.Read(ref code);
            if (code.GetValue() == 0)
            {
                // The list is cleared only on the zero-code path. A non-zero code leaves an
                // instance that is read more than once holding the entries from its earlier read.
                vecSurviveReward.Clear();
                System.Byte VecSize = 0;
                msg.Read(ref VecSize);
                for (int i = 0; i < VecSize; ++i)
                {
                    SurviveReward value = new SurviveReward();
                    msg.Read(ref value);
                    vecSurviveReward.Add(value);
                }
            }

            /* 发送协议事件 */
			inch.dramevo.CommandFactory.getInstance().UpdateProcessCmd(this);
            return true;
        }

        public P_ZC_StartInstanceBattle_Ack DeepClone()
        {
            P_ZC_StartInstanceBattle_Ack retMsg = new P_ZC_StartInstanceBattle_Ack();

            // Both the code and the list are copied whatever the code's value, so a clone keeps
            // any entries the original still holds.
            retMsg.code = code.DeepClone();
            int vecSurviveReward_size = vecSurviveReward.Count;
            retMsg.vecSurviveReward.Clear();
            for (int i = 0; i < vecSurviveReward_size; ++i)
            {
                retMsg.vecSurviveReward.Add(vecSurviveReward[i].DeepClone());
            }

            return retMsg;
        }
    }

    /*
     * 加载闯关信息请求
     */
    public class P_CZ_LoadRoleInstanceInfo_Req : ProtocolBase
    {
        public const ushort PROTO_ID = 71;

        /// <summary>
        /// This message has no fields of its own.
        /// </summary>
        public P_CZ_LoadRoleInstanceInfo_Req() : base(71, false)
        {
        }
        /// <summary>
        /// Nothing is written here, so the body carries no payload beyond whatever the base class
        /// adds.
        /// </summary>
        public override void WriteToMsg(NetMsg msg)
        {

        }
        public override bool ReadFromMsg(NetMsg msg)
        {
            if (!base.ReadFromMsg(msg))
                return false;


            /* 发送协议事件 */
			inch.dramevo.CommandFactory.getInstance().UpdateProcessCmd(this);
            return true;
        }

        public P_CZ_LoadRoleInstanceInfo_Req DeepClone()
        {
            P_CZ_LoadRoleInstanceInfo_Req retMsg = new P_CZ_LoadRoleInstanceInfo_Req();

            return retMsg;
        }
    }

    /*
     * 加载闯关信息响应
     */
    public class P_ZC_LoadRoleInstanceInfo_Ack : ProtocolBase
    {
        public const ushort PROTO_ID = 72;

        /// <summary>
        /// A value of zero is the only case in which vecRoleInstInfo is present on the wire.
        /// </summary>
        public ErrorType code = new ErrorType();

        /* 玩家的闯关信息，一个所在关的ID，一个所在关的通关记录 */
        public System.Collections.Generic.List<RoleInstanceInfo> vecRoleInstInfo = new System.Collections.Generic.List<RoleInstanceInfo>();


        public P_ZC_LoadRoleInstanceInfo_Ack() : base(72, false)
        {
        }
        public override void WriteToMsg(NetMsg msg)
        {
            msg.Write((code));
            // The list is written only when the code's value is zero, using the same one-byte
            // count layout as the other lists in this file.
            if (code.GetValue() == 0)
            {
                msg.Write((System.Byte)vecRoleInstInfo.Count);
                for (int i = 0; i < vecRoleInstInfo.Count; ++i)
                {
                    msg.Write((vecRoleInstInfo[i]));
                }
            }

        }
        public override bool ReadFromMsg(NetMsg msg)
        {
            if (!base.ReadFromMsg(msg))
                return false;

            msg.Read(ref code);
            // This mirrors the check in WriteToMsg. On a non-zero code the list is neither cleared
            // nor read.
            if (code.GetValue() == 0)
            {
                vecRoleInstInfo.Clear();
                System.Byte VecSize = 0;
                msg.Read(ref VecSize);
                for (int i = 0; i < VecSize; ++i)
                {
                    RoleInstanceInfo value = new RoleInstanceInfo();
                    msg.Read(ref value);
                    vecRoleInstInfo.Add(value);
                }
            }

            /* 发送协议事件 */
			inch.dramevo.CommandFactory.getInstance().UpdateProcessCmd(this);
            return true;
        }

        public P_ZC_LoadRoleInstanceInfo_Ack DeepClone()
        {
            P_ZC_LoadRoleInstanceInfo_Ack retMsg = new P_ZC_LoadRoleInstanceInfo_Ack();

            retMsg.code = code.DeepClone();
            int vecRoleInstInfo_size = vecRoleInstInfo.Count;
            retMsg.vecRoleInstInfo.Clear();
            for (int i = 0; i < vecRoleInstInfo_size; ++i)
            {
                retMsg.vecRoleInstInfo.Add(vecRoleInstInfo[i].DeepClone());
            }

            return retMsg;
        }
    }

    /*
     * 闯关界面，终计时前闯关结果通知，如果因为超时提前有英雄死亡，则会下发该协议
     */
    public class P_ZC_InstanceResult_Ntf : ProtocolBase
    {
        public const ushort PROTO_ID = 167;

        public ScoreType score = new ScoreType();

        /* 当前副本通关进度 */
        public BYTE progressRate = new BYTE();

        public WORD otherPlayerState = new WORD();

        /* 由于通关获得的奖励，属性只有道具ID，道具数量(怒气值，经验由前端根据用的英雄计算得到) */
        public System.Collections.Generic.List<RewardContentInfo> vecRewardInfo = new System.Collections.Generic.List<RewardContentInfo>();


        /* 剩余血量 */
        public System.Collections.Generic.List<SurviveReward> heroSurviveReward = new System.Collections.Generic.List<SurviveReward>();


        public P_ZC_InstanceResult_Ntf() : base(167, false)
        {
        }
        /// <summary>
        /// There is no code field here, so every field is always written: score, progressRate,
        /// otherPlayerState, then two lists, each with its own one-byte count. With 2 rewards and 1
        /// survivor, the tail is 2, two rewards, 1, one survivor.
        /// </summary>
        public override void WriteToMsg(NetMsg msg)
        {
            msg.Write((score));
            msg.Write((progressRate));
            msg.Write((otherPlayerState));
            msg.Write((System.Byte)vecRewardInfo.Count);
            for (int i = 0; i < vecRewardInfo.Count; ++i)
            {
                msg.Write((vecRewardInfo[i]));
            }
            msg.Write((System.Byte)heroSurviveReward.Count);
            for (int i = 0; i < heroSurviveReward.Count; ++i)
            {
                msg.Write((heroSurviveReward[i]));
            }

        }
        public override bool ReadFromMsg(NetMsg msg)
        {
            if (!base.ReadFromMsg(msg))
                return false;

            msg.Read(ref score);
            msg.Read(ref progressRate);
            msg.Read(ref otherPlayerState);
            // Both lists are cleared before each is filled, so a repeated read replaces their
            // contents rather than adding to them.
            vecRewardInfo.Clear();
            System.Byte VecSize = 0;
            msg.Read(ref VecSize);
            for (int i = 0; i < VecSize; ++i)
            {
                RewardContentInfo value = new RewardContentInfo();
                msg.Read(ref value);
                vecRewardInfo.Add(value);
            }
            heroSurviveReward.Clear();
            // The same count variable is used again, reset and then read fresh for the second
            // list. The rewards list must be read first, because WriteToMsg writes it first.
            VecSize = 0;
            msg.Read(ref VecSize);
            for (int i = 0; i < VecSize; ++i)
            {
                SurviveReward value = new SurviveReward();
                msg.Read(ref value);
                heroSurviveReward.Add(value);
            }


            /* 发送协议事件 */
			inch.dramevo.CommandFactory.getInstance().UpdateProcessCmd(this);
            return true;
        }

        /// <summary>
        /// The three scalar fields and both lists are cloned element by element, so the copy shares
        /// no objects with this message.
        /// </summary>
        public P_ZC_InstanceResult_Ntf DeepClone()
        {
            P_ZC_InstanceResult_Ntf retMsg = new P_ZC_InstanceResult_Ntf();

            retMsg.score = score.DeepClone();
            retMsg.progressRate = progressRate.DeepClone();
            retMsg.otherPlayerState = otherPlayerState.DeepClone();
            int vecRewardInfo_size = vecRewardInfo.Count;
            retMsg.vecRewardInfo.Clear();
            for (int i = 0; i < vecRewardInfo_size; ++i)
            {
                retMsg.vecRewardInfo.Add(vecRewardInfo[i].DeepClone());
            }

            int heroSurviveReward_size = heroSurviveReward.Count;
            retMsg.heroSurviveReward.Clear();
            for (int i = 0; i < heroSurviveReward_size; ++i)
            {
                retMsg.heroSurviveReward.Add(heroSurviveReward[i].DeepClone());
            }

            return retMsg;
        }
    }


    /*
     * 扫荡闯关请求
     */
    public class P_CZ_SweepInstance_Req : ProtocolBase
    {
        public const ushort PROTO_ID = 278;

        /* 通关进度 */
        public DWORD customsPass = new DWORD();

        /* 闯关ID */
        public WORD instanceID = new WORD();

        /* 闯关次数 */
        public WORD count = new WORD();


        public P_CZ_SweepInstance_Req() : base(278, false)
        {
        }
        /// <summary>
        /// Three fixed-size fields are written in this order with no count prefix, and ReadFromMsg
        /// must read them back in the same order.
        /// </summary>
        public override void WriteToMsg(NetMsg msg)
        {
            msg.Write((customsPass));
            msg.Write((instanceID));
            msg.Write((count));
        }
        public override bool ReadFromMsg(NetMsg msg)
        {
            if (!base.ReadFromMsg(msg))
                return false;

            msg.Read(ref customsPass);
            msg.Read(ref instanceID);
            msg.Read(ref count);


            /* 发送协议事件 */
			inch.dramevo.CommandFactory.getInstance().UpdateProcessCmd(this);
            return true;
        }

        public P_CZ_SweepInstance_Req DeepClone()
        {
            P_CZ_SweepInstance_Req retMsg = new P_CZ_SweepInstance_Req();

            retMsg.customsPass = customsPass.DeepClone();
            retMsg.instanceID = instanceID.DeepClone();
            retMsg.count = count.DeepClone();

            return retMsg;
        }
    }

    /*
     * 扫荡闯关响应
     */
    public class P_ZC_SweepInstance_Ack : ProtocolBase
    {
        public const ushort PROTO_ID = 279;

        /// <summary>
        /// This code is a WORD rather than an ErrorType. Unlike the ErrorType replies above, it
        /// does not gate anything: both lists are always written and read.
        /// </summary>
        public WORD code = new WORD();

        /* 由于通关获得的奖励， */
        public System.Collections.Generic.List<vecRewardContentInfo> vecRewardInfo = new System.Collections.Generic.List<vecRewardContentInfo>();


        /* 由于通关获得的奖励，附件奖励放入邮箱 */
        public System.Collections.Generic.List<vecRewardContentInfo> vecAttachRewardInfo = new System.Collections.Generic.List<vecRewardContentInfo>();


        public P_ZC_SweepInstance_Ack() : base(279, false)
        {
        }
        public override void WriteToMsg(NetMsg msg)
        {
            msg.Write((code));
            // Each of the two lists carries its own one-byte count, so each holds 0 to 255
            // entries.
            msg.Write((System.Byte)vecRewardInfo.Count);
            for (int i = 0; i < vecRewardInfo.Count; ++i)
            {
                msg.Write((vecRewardInfo[i]));
            }
            msg.Write((System.Byte)vecAttachRewardInfo.Count);
            for (int i = 0; i < vecAttachRewardInfo.Count; ++i)
            {
                msg.Write((vecAttachRewardInfo[i]));
            }

        }
        public override bool ReadFromMsg(NetMsg msg)
        {
            if (!base.ReadFromMsg(msg))
                return false;

            msg.Read(ref code);
            // Both lists are cleared and refilled on every read whatever the code's value, because
            // the writer always sends them.
            vecRewardInfo.Clear();
            System.Byte VecSize = 0;
            msg.Read(ref VecSize);
            for (int i = 0; i < VecSize; ++i)
            {
                vecRewardContentInfo value = new vecRewardContentInfo();
                msg.Read(ref value);
                vecRewardInfo.Add(value);
            }
            vecAttachRewardInfo.Clear();
            // The count is reset and read again for the attached-reward list, which follows the
            // first list on the wire.
            VecSize = 0;
            msg.Read(ref VecSize);
            for (int i = 0; i < VecSize; ++i)
            {
                vecRewardContentInfo value = new vecRewardContentInfo();
                msg.Read(ref value);
                vecAttachRewardInfo.Add(value);
            }


            /* 发送协议事件 */
			inch.dramevo.CommandFactory.getInstance().UpdateProcessCmd(this);
            return true;
        }

        /// <summary>
        /// The code and each entry of both lists are cloned, so the copy can be changed without
        /// affecting this message.
        /// </summary>
        public P_ZC_SweepInstance_Ack DeepClone()
        {
            P_ZC_SweepInstance_Ack retMsg = new P_ZC_SweepInstance_Ack();

            retMsg.code = code.DeepClone();
            int vecRewardInfo_size = vecRewardInfo.Count;
            retMsg.vecRewardInfo.Clear();
            for (int i = 0; i < vecRewardInfo_size; ++i)
            {
                retMsg.vecRewardInfo.Add(vecRewardInfo[i].DeepClone());
            }

            int vecAttachRewardInfo_size = vecAttachRewardInfo.Count;
            retMsg.vecAttachRewardInfo.Clear();
            for (int i = 0; i < vecAttachRewardInfo_size; ++i)
            {
                retMsg.vecAttachRewardInfo.Add(vecAttachRewardInfo[i].DeepClone());
            }

            return retMsg;
        }
    }
}
