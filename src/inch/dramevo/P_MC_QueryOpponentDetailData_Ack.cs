/*
 * Carries protocol message 778, whose body is a WORD code followed by an ArenaOpponentDetailData.
 * Both fields are written and read in that order, and a successful read hands the object to the
 * command factory.
 */
using System;
using System.Net.Sockets;
using System.Security.Cryptography;


namespace inch.dramevo
{
  public class P_MC_QueryOpponentDetailData_Ack : ProtocolBase  
  {
    public const UInt16 PROTO_ID = 778;

    public inch.dramevo.WORD code = new inch.dramevo.WORD();
    public inch.dramevo.ArenaOpponentDetailData detailData = new inch.dramevo.ArenaOpponentDetailData();

     public P_MC_QueryOpponentDetailData_Ack() : base(778,false)
    {
    }
      public override void WriteToMsg(NetMsg msg)
      {
          // code must come before detailData, the order ReadFromMsg expects.
          msg.Write(code);
          msg.Write(detailData);          
      }

      public override bool ReadFromMsg(NetMsg msg)
      {
          if (!base.ReadFromMsg(msg))
              return false;
          msg.Read( ref code);
          msg.Read( ref detailData);          
          CommandFactory.getInstance().UpdateProcessCmd(this);
          return true;
      }

      public P_MC_QueryOpponentDetailData_Ack DeepClone()
      {
        P_MC_QueryOpponentDetailData_Ack  newObj = new P_MC_QueryOpponentDetailData_Ack();
        // Each field is copied through its own DeepClone rather than by sharing the reference.
        newObj.code = code.DeepClone();
        newObj.detailData = detailData.DeepClone();
        return newObj;
      }
  }
}
