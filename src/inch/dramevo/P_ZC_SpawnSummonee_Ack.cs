/*
 * Acknowledgement whose only payload is one ErrorType code, under protocol id 217. The code is
 * written on its own and read back after a successful base read, and the reply is then passed to
 * the command factory.
 */
using System.Xml.Serialization;
using inch.dramevo;
namespace inch.dramevo
{
    ///召唤物复活协议应答(#217)
    public class P_ZC_SpawnSummonee_Ack : ProtocolBase
    {
        public const ushort PROTO_ID = 217;

        public ErrorType code = new ErrorType();


        public P_ZC_SpawnSummonee_Ack() : base(217, false)
        {
        }

        public override void WriteToMsg(NetMsg msg)
        {
            msg.Write<ErrorType>(code);
        }

        public override bool ReadFromMsg(NetMsg msg)
        {
            if (!base.ReadFromMsg(msg))
            {
                // Returning here leaves code at the value set by its field initializer, and the
                // factory is never called.
                return false;
            }
            msg.Read<ErrorType>(ref code);
            CommandFactory.getInstance().UpdateProcessCmd(this);
            return true;
        }

        public P_ZC_SpawnSummonee_Ack DeepClone()
        {
            var result = new P_ZC_SpawnSummonee_Ack();
            result.code = code.DeepClone();
            return result;
        }
    }
}
