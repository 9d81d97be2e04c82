/*
 * Defines message 709, a request with no payload fields. Writing adds nothing, reading runs only
 * the base reader and then hands the instance to the command factory, and cloning builds a fresh
 * instance.
 */
namespace inch.dramevo
{
    /// <summary>
    /// 同盟秘境列表 #define MsgID MSG_ListConfraternitySecretRuins_Req 709
    /// </summary>
    public class P_CM_ListConfraternitySecretRuins_Req : ProtocolBase
    {
        public P_CM_ListConfraternitySecretRuins_Req() : base(PROTO_ID, false)
        {
        }

        public const ushort PROTO_ID = 709;

        public override void WriteToMsg(NetMsg msg)
        {
        }

        public override bool ReadFromMsg(NetMsg msg)
        {
            // If the base reader fails, the method returns false and the command factory never
            // sees this message.
            if (!base.ReadFromMsg(msg))
            {
                return false;
            }
            CommandFactory.getInstance().UpdateProcessCmd(this);
            return true;
        }

        public P_CM_ListConfraternitySecretRuins_Req DeepClone()
        {
            var cloneObj = new P_CM_ListConfraternitySecretRuins_Req();
            return cloneObj;
        }

    }
}
