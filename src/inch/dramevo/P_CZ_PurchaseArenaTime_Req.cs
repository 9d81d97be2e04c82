/*
 * Defines protocol message 815, which has no body fields, so reading is just the base read
 * followed by a dispatch to the command factory.
 */
using System;
using System.Net.Sockets;
using System.Security.Cryptography;


namespace inch.dramevo
{
  public class P_CZ_PurchaseArenaTime_Req : ProtocolBase  
  {
    public const UInt16 PROTO_ID = 815;

     public P_CZ_PurchaseArenaTime_Req() : base(815,false)
    {
    }
      public override void WriteToMsg(NetMsg msg)
      {          
      }

      public override bool ReadFromMsg(NetMsg msg)
      {
          // If the base read fails, nothing is dispatched and false is returned.
          if (!base.ReadFromMsg(msg))
              return false;
          CommandFactory.getInstance().UpdateProcessCmd(this);
          return true;
      }

      public P_CZ_PurchaseArenaTime_Req DeepClone()
      {
        P_CZ_PurchaseArenaTime_Req  newObj = new P_CZ_PurchaseArenaTime_Req();
        return newObj;
      }
  }
}
