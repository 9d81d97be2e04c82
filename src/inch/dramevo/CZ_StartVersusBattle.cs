/*
 * Holds three protocol messages: one with a defenderID, one with an ErrorType code, and one that
 * bundles a list of RewardContentInfo with result, score, progress, time and player-score fields.
 * Every class decodes only after a successful base read and then hands itself to the
 * CommandFactory singleton through UpdateProcessCmd. The third message is the only one of variable
 * length. Its reward list travels as a one-byte count followed by that many entries, and the fixed
 * fields come after the list, so the count must be read first to find where they start.
 */
namespace inch.dramevo
{
    using System;
    using System.Collections.Generic;

    public class P_CZ_StartVersusBattle_Req : ProtocolBase
    {
        public P_CZ_StartVersusBattle_Req() : base(15, false)
        {
            this.defenderID = new DWORD();
        }

        public P_CZ_StartVersusBattle_Req DeepClone()
        {
            return new P_CZ_StartVersusBattle_Req { 
                defenderID = this.defenderID.DeepClone()
            };
        }

        public override bool ReadFromMsg(NetMsg msg)
        {
            if (!base.ReadFromMsg(msg))
            {
                return false;
            }
            msg.Read<DWORD>(ref this.defenderID);
            CommandFactory.getInstance().UpdateProcessCmd(this);
            return true;
        }

        public override void WriteToMsg(NetMsg msg)
        {
            msg.Write<DWORD>(this.defenderID);
        }

        public DWORD defenderID;

        public const ushort PROTO_ID = 15;
    }

    public class P_ZC_StartVersusBattle_Ack : ProtocolBase
    {
        public P_ZC_StartVersusBattle_Ack() : base(0x3b, false)
        {
            this.code = new ErrorType();
        }

        public P_ZC_StartVersusBattle_Ack DeepClone()
        {
            return new P_ZC_StartVersusBattle_Ack { code = this.code.DeepClone() };
        }

        public override bool ReadFromMsg(NetMsg msg)
        {
            if (!base.ReadFromMsg(msg))
            {
                return false;
            }
            msg.Read<ErrorType>(ref this.code);
            CommandFactory.getInstance().UpdateProcessCmd(this);
            return true;
        }

        public override void WriteToMsg(NetMsg msg)
        {
            msg.Write<ErrorType>(this.code);
        }

        public ErrorType code;

        public const ushort PROTO_ID = 0x3b;
    }

    public class P_ZC_VersusResult_Ntf : ProtocolBase
    {
        public P_ZC_VersusResult_Ntf() : base(0x16, false)
        {
            this.vecRewardInfo = new List<RewardContentInfo>();
            this.result = new ResultType();
            this.score = new ScoreType();
            this.progressRate = new BYTE();
            this.consumeTime = new WORD();
            this.curPlayerScore = new DWORD();
        }

        public P_ZC_VersusResult_Ntf DeepClone()
        {
            P_ZC_VersusResult_Ntf _ntf = new P_ZC_VersusResult_Ntf();
            // The new instance starts with an empty list from its constructor; each reward is
            // cloned in turn, so the copy keeps the same order and count.
            int count = this.vecRewardInfo.Count;
            _ntf.vecRewardInfo.Clear();
            for (int i = 0; i < count; i++)
            {
                _ntf.vecRewardInfo.Add(this.vecRewardInfo[i].DeepClone());
            }
            _ntf.result = this.result.DeepClone();
            _ntf.score = this.score.DeepClone();
            _ntf.progressRate = this.progressRate.DeepClone();
            _ntf.consumeTime = this.consumeTime.DeepClone();
            _ntf.curPlayerScore = this.curPlayerScore.DeepClone();
            return _ntf;
        }

        public override bool ReadFromMsg(NetMsg msg)
        {
            if (!base.ReadFromMsg(msg))
            {
                return false;
            }
            // Clearing first lets a reused instance be read again without keeping rewards from an
            // earlier message.
            this.vecRewardInfo.Clear();
            byte b = 0;
            // The count is a single byte, so at most 255 rewards are read; for example, a count of
            // 3 reads three RewardContentInfo entries before the result field.
            msg.Read(ref b);
            for (int i = 0; i < b; i++)
            {
                // A fresh object for each entry keeps every list element distinct, rather than all
                // of them pointing at one instance.
                RewardContentInfo item = new RewardContentInfo();
                msg.Read<RewardContentInfo>(ref item);
                this.vecRewardInfo.Add(item);
            }
            msg.Read<ResultType>(ref this.result);
            msg.Read<ScoreType>(ref this.score);
            msg.Read<BYTE>(ref this.progressRate);
            msg.Read<WORD>(ref this.consumeTime);
            msg.Read<DWORD>(ref this.curPlayerScore);
            CommandFactory.getInstance().UpdateProcessCmd(this);
            return true;
        }

        public override void WriteToMsg(NetMsg msg)
        {
            // The count is cast to byte to match the one-byte count that ReadFromMsg expects.
            msg.Write((byte) this.vecRewardInfo.Count);
            for (int i = 0; i < this.vecRewardInfo.Count; i++)
            {
                msg.Write<RewardContentInfo>(this.vecRewardInfo[i]);
            }
            // The fixed fields follow the list in the order ReadFromMsg reads them: result, score,
            // progressRate, consumeTime, curPlayerScore.
            msg.Write<ResultType>(this.result);
            msg.Write<ScoreType>(this.score);
            msg.Write<BYTE>(this.progressRate);
            msg.Write<WORD>(this.consumeTime);
            msg.Write<DWORD>(this.curPlayerScore);
        }

        public List<RewardContentInfo> vecRewardInfo;

        public ResultType result;

        public ScoreType score;

        public BYTE progressRate;

        public WORD consumeTime;

        public DWORD curPlayerScore;

        public const ushort PROTO_ID = 0x16;
    }
}
