/*
 * Defines network message payloads for platform validation replies, recharge records, presents and
 * quest object-trigger types. Each ProtocolBase type writes its fields to a NetMsg in a fixed
 * order and reads them back in that same order, so reordering a field on one side breaks the
 * other. Nested payloads are passed whole to msg.Write/msg.Read, which embeds the child's field
 * order in the parent's. Each DeepClone builds a new object and clones field by field. The
 * validation receipt is the only message whose body varies, chosen by the platform type byte when
 * reading.
 */
using UnityEngine;

namespace inch.dramevo
{   
    #region 平台验证的回复包
    /// <summary>
    /// Wire layout is platformType, reserved, then an optional Qihu body; there is no length or
    /// presence flag, so the reader infers the body from platformType alone.
    /// </summary>
    public class PlatformValidateReceipt : ProtocolBase
    {
        //以下为包体数据

        // 平台类型
        public BYTE platformType = new BYTE();
        public BYTE reserved = new BYTE();

        /// <summary>
        /// Holds at most one platform-specific body; qihu stays null unless set by the caller or by
        /// ReadFromMsg.
        /// </summary>
        public BODY body = new BODY();
        // 包体数据
        public class BODY
        {
            // qihu
            public Qihu qihu = null;

            /// <summary>
            /// Serialized as three strings in the order mid, token, refresh_token.
            /// </summary>
            public class Qihu : ProtocolBase
            {
                //qihu平台mid
                public ProtoString mid = new ProtoString();

                //qihutoken
                public ProtoString token = new ProtoString();

                // refresh_token
                public ProtoString refresh_token = new ProtoString();

                public override void WriteToMsg(NetMsg msg)
                {
                    msg.Write(this.mid);
                    msg.Write(this.token);
                    msg.Write(this.refresh_token);
                }

                public override bool ReadFromMsg(NetMsg msg)
                {
                    // Unlike the other readers here, this one defers to the base reader first and
                    // stops with false if it fails, before touching any field.
                    if (!base.ReadFromMsg(msg))
                    {
                        return false;
                    }
                    msg.Read(ref this.mid);
                    msg.Read(ref this.token);
                    msg.Read(ref this.refresh_token);
                    return true;
                }
                public Qihu DeepClone()
                {
                    var clone = new Qihu();
                    clone.mid = this.mid.DeepClone();
                    clone.token = this.token.DeepClone();
                    clone.refresh_token = this.refresh_token.DeepClone();

                    return clone;
                }
            }
        };

        public override void WriteToMsg(NetMsg msg)
        {
            msg.Write(this.platformType);
            msg.Write(this.reserved);
            // The body is written whenever qihu is set, regardless of platformType; to round-trip,
            // set qihu exactly when platformType is 4, since that is the only case the reader
            // reads it.
            if(this.body.qihu != null)
            {
                msg.Write(this.body.qihu);
            }
        }

        public override bool ReadFromMsg(NetMsg msg)
        {
            msg.Read(ref this.platformType);
            msg.Read(ref this.reserved);
            // Any other platformType leaves qihu as it was and reads nothing more, so the bytes
            // after reserved are left unread.
            if(this.platformType.GetValue() == 4)
            {
                this.body.qihu = new BODY.Qihu();
                msg.Read(ref this.body.qihu);
            }
            // Returns true whatever the nested read reported.
            return true;
        }

        /// <summary>
        /// The clone starts with a fresh BODY from the field initializer, so its qihu stays null
        /// when the source has none.
        /// </summary>
        public PlatformValidateReceipt DeepClone()
        {
            var clone = new PlatformValidateReceipt();
            clone.platformType = this.platformType.DeepClone();
            clone.reserved = this.reserved.DeepClone();
            if(this.body.qihu != null)
            {
                clone.body.qihu = this.body.qihu.DeepClone();
            }
            
            return clone;
        }

    }
    #endregion
}



namespace inch.dramevo {
    #region 充值

    /// <summary>
    /// Wire order is rechargeId, charId, mCash, platformID (a WORD, not a DWORD), then orderID.
    /// </summary>
    public class PlatformRechargeInfo : ProtocolBase
    {
        public DWORD rechargeId = new DWORD(); //id  
        public DWORD charId = new DWORD();  		//充值帐号ID
        public DWORD mCash = new DWORD();        //充值元宝
        public WORD platformID = new WORD();        //充值平台
        public ProtoString orderID = new ProtoString();      //订单ID
        
        public override void WriteToMsg(NetMsg msg)
        {
            msg.Write(rechargeId);
            msg.Write(charId);
            msg.Write(mCash);
            msg.Write(platformID);
            msg.Write(orderID);            
        }

        public override bool ReadFromMsg(NetMsg msg)
        {
            msg.Read(ref rechargeId);
            msg.Read(ref charId);
            msg.Read(ref mCash);
            msg.Read(ref platformID);
            msg.Read(ref orderID);            
            return true;
        }
        
        /// <summary>
        /// Each numeric field and the order string is cloned, so the copy shares no field objects
        /// with the source.
        /// </summary>
        public PlatformRechargeInfo DeepClone()
        {
            var clone = new PlatformRechargeInfo();
            clone.rechargeId = rechargeId.DeepClone();
            clone.charId = charId.DeepClone();
            clone.mCash = mCash.DeepClone();
            clone.platformID = platformID.DeepClone();
            clone.orderID = orderID.DeepClone();
                          
            return clone;
        }
    }

    /// <summary>
    /// DeepClone copies through GetValue/SetValue so the result keeps the PresentID type instead of
    /// a plain DWORD.
    /// </summary>
    public class PresentID : DWORD
    {
        public PresentID DeepClone()
        {
            PresentID tmp = new PresentID();
            tmp.SetValue(GetValue());
            return tmp;
        }
    }

    public class PresentDesc : ProtoString
    {
        public PresentDesc DeepClone()
        {
            PresentDesc tmp = new PresentDesc();
            tmp.SetValue(GetValue());
            return tmp;
        }
    }

    /// <summary>
    /// Exposed as a const inside a class, so callers read MAX_ROLE_PRESENT_NUM.value.
    /// </summary>
    public class MAX_ROLE_PRESENT_NUM
    {
        public const int value = 100;	//玩家活动最大数量
    }

    /// <summary>
    /// Wire order is id, presentType, presentDescID, parameter, rewardItemID, sendTime; presentType
    /// is a single byte among otherwise wider fields.
    /// </summary>
    public class PresentInfo : ProtocolBase
    {
        public DWORD id = new DWORD();
        public BYTE presentType = new BYTE();
        public DWORD presentDescID = new DWORD();
        public DWORD parameter = new DWORD();
        public DWORD rewardItemID = new DWORD();
        public time_t sendTime = new time_t();
        public override void WriteToMsg(NetMsg msg)
        {
            msg.Write(id);
            msg.Write(presentType);
            msg.Write(presentDescID);
            msg.Write(parameter);
            msg.Write(rewardItemID);
            msg.Write(sendTime);
        }
        public override bool ReadFromMsg(NetMsg msg)
        {
            msg.Read(ref id);
            msg.Read(ref presentType);
            msg.Read(ref presentDescID);
            msg.Read(ref parameter);
            msg.Read(ref rewardItemID);
            msg.Read(ref sendTime);
            return true;
        }
        public PresentInfo DeepClone()
        {
            PresentInfo tmp = new PresentInfo();
            tmp.id = id.DeepClone();
            tmp.presentType = presentType.DeepClone();
            tmp.presentDescID = presentDescID.DeepClone();
            tmp.parameter = parameter.DeepClone();
            tmp.rewardItemID = rewardItemID.DeepClone();
            tmp.sendTime = sendTime.DeepClone();
            return tmp;
        }
    }

    /// <summary>
    /// Pairs a present record with its reward content, serialized in that order.
    /// </summary>
    public class PresentData : ProtocolBase
    {
        public PresentInfo presentInfo = new PresentInfo();
        public RewardContentInfo rewardInfo = new RewardContentInfo();

        public override void WriteToMsg(NetMsg msg)
        {
            msg.Write(this.presentInfo);
            msg.Write(this.rewardInfo);
        }
        public override bool ReadFromMsg(NetMsg msg)
        {
            // Read order must match WriteToMsg: presentInfo first, then rewardInfo.
            msg.Read(ref presentInfo);
            msg.Read(ref this.rewardInfo);
            return true;
        }

        /// <summary>
        /// Relies on RewardContentInfo providing its own DeepClone; both parts are replaced, not
        /// shared.
        /// </summary>
        public PresentData DeepClone()
        {
            var clone = new PresentData();
            clone.presentInfo = this.presentInfo.DeepClone();
            clone.rewardInfo = this.rewardInfo.DeepClone();
            return clone;
        }
    }

    #endregion
}






namespace inch.dramevo {
    #region Quest
    /// <summary>
    /// Same const-in-class pattern as MAX_ROLE_PRESENT_NUM, read as MAX_ROLE_QUEST_NUM.value.
    /// </summary>
    public class MAX_ROLE_QUEST_NUM
    {
        public const int value = 20;	//玩家任务与活动最大数量
    }

	//对象触发类型
    public class QuestObjectTypeInfo : ProtocolBase
    {
        /// <summary>
        /// Serialized as a WORD id followed by the trustClient byte, three bytes of fields in
        /// total.
        /// </summary>
        public WORD id = new WORD();
        public BYTE trustClient = new BYTE();
        public override void WriteToMsg(NetMsg msg)
        {
            msg.Write(id);
            msg.Write(trustClient);
        }
        /// <summary>
        /// Always returns true; it does not check either read.
        /// </summary>
        public override bool ReadFromMsg(NetMsg msg)
        {
            msg.Read(ref id);
            msg.Read(ref trustClient);
            return true;
        }
        public QuestObjectTypeInfo DeepClone()
        {
            QuestObjectTypeInfo tmp = new QuestObjectTypeInfo();
            tmp.id = id.DeepClone();
            tmp.trustClient = trustClient.DeepClone();
            
            return tmp;
        }
    };
    #endregion    
}
