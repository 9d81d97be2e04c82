/*
 * Carries protocol message 795: an ErrorType code followed by a list of UnitDefendInfo entries
 * sent as a one-byte count plus each entry. Reading uses the same order and dispatches the object
 * once both parts are in, and DeepClone copies the code and every unit.
 */
using System;
using System.Collections.Generic;
using System.Net.Sockets;
using System.Security.Cryptography;


namespace inch.dramevo
{
  public class P_ZC_QueryArenaArmy_Ack : ProtocolBase  
  {
    public const UInt16 PROTO_ID = 795;

    public inch.dramevo.ErrorType code = new inch.dramevo.ErrorType();
    public List<UnitDefendInfo> units = new List<UnitDefendInfo>();

     public P_ZC_QueryArenaArmy_Ack() : base(795,false)
    {
    }
      public override void WriteToMsg(NetMsg msg)
      {
          msg.Write(code);
          // The count must fit in a byte, so at most 255 units; with 0 units only the code and a
          // zero count are written.
          msg.Write((byte)(units.Count));
          for (int i = 0; i < units.Count; ++i)
          {
              msg.Write(units[i]);
          }          
      }

      public override bool ReadFromMsg(NetMsg msg)
      {
          if (!base.ReadFromMsg(msg))
              return false;
          msg.Read( ref code);
          // Cleared so only this message's units remain.
          units.Clear();
          byte nCountUnits = 0;
          msg.Read(ref nCountUnits);
          for (int i = 0; i < nCountUnits; ++i)
          {
              UnitDefendInfo lvUnits = new UnitDefendInfo();
              msg.Read(ref lvUnits);
              units.Add(lvUnits);
          }          
          CommandFactory.getInstance().UpdateProcessCmd(this);
          return true;
      }

      public P_ZC_QueryArenaArmy_Ack DeepClone()
      {
        P_ZC_QueryArenaArmy_Ack  newObj = new P_ZC_QueryArenaArmy_Ack();
        newObj.code = code.DeepClone();
        int countUnits = units.Count;
        newObj.units.Clear();
        for (int i = 0; i < countUnits; ++i)
        {
            newObj.units.Add(units[i].DeepClone());
        }
        return newObj;
      }
  }
}
