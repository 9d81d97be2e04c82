/*
 * Defines protocol message 793 with an empty body: nothing is written, and a successful base read
 * is followed directly by dispatch to the command factory.
 */
using System;
using System.Net.Sockets;
using System.Security.Cryptography;


namespace inch.dramevo
{
  public class P_CZ_QueryArenaArmy_Req : ProtocolBase  
  {
    public const UInt16 PROTO_ID = 793;

     public P_CZ_QueryArenaArmy_Req() : base(793,false)
    {
    }
      public override void WriteToMsg(NetMsg msg)
      {          
      }

      public override bool ReadFromMsg(NetMsg msg)
      {
          if (!base.ReadFromMsg(msg))
              return false;
          // Runs only after base.ReadFromMsg returned true.
          CommandFactory.getInstance().UpdateProcessCmd(this);
          return true;
      }

      public P_CZ_QueryArenaArmy_Req DeepClone()
      {
        P_CZ_QueryArenaArmy_Req  newObj = new P_CZ_QueryArenaArmy_Req();
        return newObj;
      }
  }
}
