/*
 * Carries protocol message 786, whose body is one DWORD named defenderID. WriteToMsg and
 * ReadFromMsg handle just that value, and once it is read the object is dispatched to the command
 * factory.
 */
using System;
using System.Net.Sockets;
using System.Security.Cryptography;


namespace inch.dramevo
{
  public class P_CZ_StartArenaBattle_Req : ProtocolBase  
  {
    public const UInt16 PROTO_ID = 786;

    public inch.dramevo.DWORD defenderID = new inch.dramevo.DWORD();

     public P_CZ_StartArenaBattle_Req() : base(786,false)
    {
    }
      public override void WriteToMsg(NetMsg msg)
      {
          msg.Write(defenderID);          
      }

      public override bool ReadFromMsg(NetMsg msg)
      {
          if (!base.ReadFromMsg(msg))
              return false;
          msg.Read( ref defenderID);          
          CommandFactory.getInstance().UpdateProcessCmd(this);
          return true;
      }

      public P_CZ_StartArenaBattle_Req DeepClone()
      {
        P_CZ_StartArenaBattle_Req  newObj = new P_CZ_StartArenaBattle_Req();
        // The field is copied through its DeepClone.
        newObj.defenderID = defenderID.DeepClone();
        return newObj;
      }
  }
}
