/*
 * Carries protocol message 789, whose body is one BYTE named result. It is written and read at the
 * same position, and after a successful read the object is dispatched to the command factory.
 */
using System;
using System.Net.Sockets;
using System.Security.Cryptography;


namespace inch.dramevo
{
  public class P_ZC_ArenaBattleResult_Ntf : ProtocolBase  
  {
    public const UInt16 PROTO_ID = 789;

    public inch.dramevo.BYTE result = new inch.dramevo.BYTE();

     public P_ZC_ArenaBattleResult_Ntf() : base(789,false)
    {
    }
      public override void WriteToMsg(NetMsg msg)
      {
          msg.Write(result);          
      }

      public override bool ReadFromMsg(NetMsg msg)
      {
          if (!base.ReadFromMsg(msg))
              return false;
          msg.Read( ref result);          
          CommandFactory.getInstance().UpdateProcessCmd(this);
          return true;
      }

      public P_ZC_ArenaBattleResult_Ntf DeepClone()
      {
        P_ZC_ArenaBattleResult_Ntf  newObj = new P_ZC_ArenaBattleResult_Ntf();
        // The field is copied through its DeepClone.
        newObj.result = result.DeepClone();
        return newObj;
      }
  }
}
