/*
 * Carries protocol message 818, whose body is one ErrorType named code. It is written and read at
 * the same position, and a successful read hands the object to the command factory.
 */
using System;
using System.Net.Sockets;
using System.Security.Cryptography;


namespace inch.dramevo
{
  public class P_ZC_ResetArenaCooldown_Ack : ProtocolBase  
  {
    public const UInt16 PROTO_ID = 818;

    public inch.dramevo.ErrorType code = new inch.dramevo.ErrorType();

     public P_ZC_ResetArenaCooldown_Ack() : base(818,false)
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

      public P_ZC_ResetArenaCooldown_Ack DeepClone()
      {
        P_ZC_ResetArenaCooldown_Ack  newObj = new P_ZC_ResetArenaCooldown_Ack();
        // The field is copied through its DeepClone.
        newObj.code = code.DeepClone();
        return newObj;
      }
  }
}
