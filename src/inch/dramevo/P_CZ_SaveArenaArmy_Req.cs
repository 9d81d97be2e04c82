/*
 * Carries protocol message 791, whose body is a list of UnitDefendInfo entries sent as a one-byte
 * count followed by each entry in list order. Reading rebuilds the list from that count and then
 * dispatches the object to the command factory.
 */
using System;
using System.Collections.Generic;
using System.Net.Sockets;
using System.Security.Cryptography;


namespace inch.dramevo
{
  public class P_CZ_SaveArenaArmy_Req : ProtocolBase  
  {
    public const UInt16 PROTO_ID = 791;

    public List<UnitDefendInfo> units = new List<UnitDefendInfo>();

     public P_CZ_SaveArenaArmy_Req() : base(791,false)
    {
    }
      public override void WriteToMsg(NetMsg msg)
      {
          // The count is cast to a byte, so the list must stay within 255 entries; three units
          // write the count 3 followed by three entries.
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
          // Cleared first so a reused instance keeps only this message's units; a count of 0
          // leaves the list empty.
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

      public P_CZ_SaveArenaArmy_Req DeepClone()
      {
        P_CZ_SaveArenaArmy_Req  newObj = new P_CZ_SaveArenaArmy_Req();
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
