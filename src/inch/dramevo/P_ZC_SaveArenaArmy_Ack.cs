/*
 * Carries protocol message 790, whose body is a single ErrorType named code. Writing and reading
 * touch only that value, and after a successful read the object is dispatched to the command
 * factory.
 */
using System;
using System.Net.Sockets;
using System.Security.Cryptography;


namespace inch.dramevo
{
  public class P_ZC_SaveArenaArmy_Ack : ProtocolBase  
  {
    public const UInt16 PROTO_ID = 790;

    public inch.dramevo.ErrorType code = new inch.dramevo.ErrorType();

     public P_ZC_SaveArenaArmy_Ack() : base(790,false)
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

      public P_ZC_SaveArenaArmy_Ack DeepClone()
      {
        P_ZC_SaveArenaArmy_Ack  newObj = new P_ZC_SaveArenaArmy_Ack();
        // Copied through DeepClone, not by reference.
        newObj.code = code.DeepClone();
        return newObj;
      }
  }
}
