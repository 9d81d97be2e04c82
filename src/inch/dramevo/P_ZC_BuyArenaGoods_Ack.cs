/*
 * Carries protocol message 802, whose body is one WORD named code. It is written and read at the
 * same position, and a successful read passes the object to the command factory.
 */
using System;
using System.Net.Sockets;
using System.Security.Cryptography;


namespace inch.dramevo
{
  public class P_ZC_BuyArenaGoods_Ack : ProtocolBase  
  {
    public const UInt16 PROTO_ID = 802;

    public inch.dramevo.WORD code = new inch.dramevo.WORD();

     public P_ZC_BuyArenaGoods_Ack() : base(802,false)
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
          msg.Read( ref code);          
          CommandFactory.getInstance().UpdateProcessCmd(this);
          return true;
      }

      public P_ZC_BuyArenaGoods_Ack DeepClone()
      {
        P_ZC_BuyArenaGoods_Ack  newObj = new P_ZC_BuyArenaGoods_Ack();
        // Copied through DeepClone, not by reference.
        newObj.code = code.DeepClone();
        return newObj;
      }
  }
}
