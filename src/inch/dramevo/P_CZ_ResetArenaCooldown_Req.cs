/*
 * Defines protocol message 817, which has no body fields; ReadFromMsg only runs the base read and,
 * if it succeeds, hands the object to the command factory.
 */
using System;
using System.Net.Sockets;
using System.Security.Cryptography;


namespace inch.dramevo
{
  public class P_CZ_ResetArenaCooldown_Req : ProtocolBase  
  {
    public const UInt16 PROTO_ID = 817;

     public P_CZ_ResetArenaCooldown_Req() : base(817,false)
    {
    }
      public override void WriteToMsg(NetMsg msg)
      {          
      }

      public override bool ReadFromMsg(NetMsg msg)
      {
          if (!base.ReadFromMsg(msg))
              return false;
          CommandFactory.getInstance().UpdateProcessCmd(this);
          return true;
      }

      public P_CZ_ResetArenaCooldown_Req DeepClone()
      {
        // With no fields, a fresh instance is the whole copy.
        P_CZ_ResetArenaCooldown_Req  newObj = new P_CZ_ResetArenaCooldown_Req();
        return newObj;
      }
  }
}
