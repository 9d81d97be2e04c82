/*
 * Reply carrying one DWORD power value under protocol id 581. The value is written alone and read
 * back after the base read, then the reply is passed to the command factory.
 */
using System.Xml.Serialization;
using inch.dramevo;
namespace inch.dramevo
{
    ///查询兵团战力返回(#581)
    public class P_ZC_QueryArmyPower_Ack : ProtocolBase
    {
        public const ushort PROTO_ID = 581;

        public DWORD power = new DWORD();


        public P_ZC_QueryArmyPower_Ack() : base(581, false)
        {
        }

        public override void WriteToMsg(NetMsg msg)
        {
            msg.Write<DWORD>(power);
        }

        public override bool ReadFromMsg(NetMsg msg)
        {
            if (!base.ReadFromMsg(msg))
            {
                return false;
            }
            msg.Read<DWORD>(ref power);
            CommandFactory.getInstance().UpdateProcessCmd(this);
            return true;
        }

        public P_ZC_QueryArmyPower_Ack DeepClone()
        {
            var result = new P_ZC_QueryArmyPower_Ack();
            // Takes the clone's power from DWORD's DeepClone rather than assigning this instance's
            // field directly.
            result.power = power.DeepClone();
            return result;
        }
    }
}
