/*
 * Carries protocol message 810, whose body is one CharacterID named opponentCharID. That field is
 * written, read back from the same position, and after a successful read the object goes to the
 * command factory.
 */
using System;
using System.Net.Sockets;
using System.Security.Cryptography;


namespace inch.dramevo
{
  public class P_CZ_EnterArenaBattle_Req : ProtocolBase  
  {
    public const UInt16 PROTO_ID = 810;

    public inch.dramevo.CharacterID opponentCharID = new inch.dramevo.CharacterID();

     public P_CZ_EnterArenaBattle_Req() : base(810,false)
    {
    }
      public override void WriteToMsg(NetMsg msg)
      {
          msg.Write(opponentCharID);          
      }

      public override bool ReadFromMsg(NetMsg msg)
      {
          if (!base.ReadFromMsg(msg))
              return false;
          msg.Read( ref opponentCharID);          
          CommandFactory.getInstance().UpdateProcessCmd(this);
          return true;
      }

      public P_CZ_EnterArenaBattle_Req DeepClone()
      {
        P_CZ_EnterArenaBattle_Req  newObj = new P_CZ_EnterArenaBattle_Req();
        // The field is copied through its DeepClone, not assigned by reference.
        newObj.opponentCharID = opponentCharID.DeepClone();
        return newObj;
      }
  }
}
