/*
 * Carries protocol message 812, whose body is a single CharacterID named charID. WriteToMsg and
 * ReadFromMsg handle that one field in the same position, and a successful read passes the object
 * to the command factory.
 */
using System;
using System.Net.Sockets;
using System.Security.Cryptography;


namespace inch.dramevo
{
  public class P_CM_QueryOpponentDetailData_Req : ProtocolBase  
  {
    public const UInt16 PROTO_ID = 812;

    public inch.dramevo.CharacterID charID = new inch.dramevo.CharacterID();

     public P_CM_QueryOpponentDetailData_Req() : base(812,false)
    {
    }
      public override void WriteToMsg(NetMsg msg)
      {
          msg.Write(charID);          
      }

      public override bool ReadFromMsg(NetMsg msg)
      {
          if (!base.ReadFromMsg(msg))
              return false;
          msg.Read( ref charID);          
          CommandFactory.getInstance().UpdateProcessCmd(this);
          return true;
      }

      public P_CM_QueryOpponentDetailData_Req DeepClone()
      {
        P_CM_QueryOpponentDetailData_Req  newObj = new P_CM_QueryOpponentDetailData_Req();
        // The field is copied through its DeepClone instead of by assigning the same reference.
        newObj.charID = charID.DeepClone();
        return newObj;
      }
  }
}
