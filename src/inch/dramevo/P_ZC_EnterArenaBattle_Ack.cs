/*
 * Carries protocol message 811, whose body is a single WORD named code. The write and read handle
 * only that value, and once it is read the object goes to the command factory.
 */
using System;
using System.Net.Sockets;
using System.Security.Cryptography;


namespace inch.dramevo
{
  public class P_ZC_EnterArenaBattle_Ack : ProtocolBase  
  {
    public const UInt16 PROTO_ID = 811;

    public inch.dramevo.WORD code = new inch.dramevo.WORD();

     public P_ZC_EnterArenaBattle_Ack() : base(811,false)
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

      public P_ZC_EnterArenaBattle_Ack DeepClone()
      {
        P_ZC_EnterArenaBattle_Ack  newObj = new P_ZC_EnterArenaBattle_Ack();
        // The field is copied through its DeepClone.
        newObj.code = code.DeepClone();
        return newObj;
      }
  }
}
