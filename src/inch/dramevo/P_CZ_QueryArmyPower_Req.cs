/*
 * Request with no payload fields, sent under protocol id 254: writing adds nothing, and reading
 * only checks the base read before passing itself to the command factory.
 */
using System.Xml.Serialization;
using inch.dramevo;
namespace inch.dramevo
{
    ///查询兵团战力(#254)
    public class P_CZ_QueryArmyPower_Req : ProtocolBase
    {
        public const ushort PROTO_ID = 254;


        public P_CZ_QueryArmyPower_Req() : base(254, false)
        {
        }

        public override void WriteToMsg(NetMsg msg)
        {
        }

        public override bool ReadFromMsg(NetMsg msg)
        {
            if (!base.ReadFromMsg(msg))
            {
                return false;
            }
            // Skipped when the base read fails, so only messages that parsed reach the factory.
            CommandFactory.getInstance().UpdateProcessCmd(this);
            return true;
        }

        public P_CZ_QueryArmyPower_Req DeepClone()
        {
            var result = new P_CZ_QueryArmyPower_Req();
            return result;
        }
    }
}
