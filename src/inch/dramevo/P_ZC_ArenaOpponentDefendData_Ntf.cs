/*
 * Carries protocol message 777 with three lists in this order: unitTecnology, units and unitSkill,
 * each as a one-byte count plus entries. This order differs from message 799, where units come
 * first, so code shared between the two must follow each class's own order. ReadFromMsg clears and
 * refills the lists, then dispatches the object to the command factory.
 */
using System;
using System.Collections.Generic;
using System.Net.Sockets;
using System.Security.Cryptography;


namespace inch.dramevo
{
  public class P_ZC_ArenaOpponentDefendData_Ntf : ProtocolBase  
  {
    public const UInt16 PROTO_ID = 777;

    public List<TechnologyInfo> unitTecnology = new List<TechnologyInfo>();
    public List<UnitDefendInfo> units = new List<UnitDefendInfo>();
    public List<UnitSkillData> unitSkill = new List<UnitSkillData>();

     public P_ZC_ArenaOpponentDefendData_Ntf() : base(777,false)
    {
    }
      public override void WriteToMsg(NetMsg msg)
      {
          // Technology goes first here; every count is cast to a byte, so each list must stay
          // within 255 entries.
          msg.Write((byte)(unitTecnology.Count));
          for (int i = 0; i < unitTecnology.Count; ++i)
          {
              msg.Write(unitTecnology[i]);
          }          
          msg.Write((byte)(units.Count));
          for (int i = 0; i < units.Count; ++i)
          {
              msg.Write(units[i]);
          }          
          // The skill list closes the body and is the last list read.
          msg.Write((byte)(unitSkill.Count));
          for (int i = 0; i < unitSkill.Count; ++i)
          {
              msg.Write(unitSkill[i]);
          }          
      }

      public override bool ReadFromMsg(NetMsg msg)
      {
          if (!base.ReadFromMsg(msg))
              return false;
          // Clearing before each read keeps a reused instance from mixing entries of two messages;
          // a zero count leaves the list empty.
          unitTecnology.Clear();
          byte nCountUnitTecnology = 0;
          msg.Read(ref nCountUnitTecnology);
          for (int i = 0; i < nCountUnitTecnology; ++i)
          {
              TechnologyInfo lvUnitTecnology = new TechnologyInfo();
              msg.Read(ref lvUnitTecnology);
              unitTecnology.Add(lvUnitTecnology);
          }          
          units.Clear();
          byte nCountUnits = 0;
          // This count is read right after the technology entries, so a misread there would shift
          // it.
          msg.Read(ref nCountUnits);
          for (int i = 0; i < nCountUnits; ++i)
          {
              UnitDefendInfo lvUnits = new UnitDefendInfo();
              msg.Read(ref lvUnits);
              units.Add(lvUnits);
          }          
          unitSkill.Clear();
          byte nCountUnitSkill = 0;
          msg.Read(ref nCountUnitSkill);
          for (int i = 0; i < nCountUnitSkill; ++i)
          {
              UnitSkillData lvUnitSkill = new UnitSkillData();
              msg.Read(ref lvUnitSkill);
              unitSkill.Add(lvUnitSkill);
          }          
          // Dispatch waits until all three lists are read.
          CommandFactory.getInstance().UpdateProcessCmd(this);
          return true;
      }

      public P_ZC_ArenaOpponentDefendData_Ntf DeepClone()
      {
        P_ZC_ArenaOpponentDefendData_Ntf  newObj = new P_ZC_ArenaOpponentDefendData_Ntf();
        // The clone follows the same list order, adding each entry through its DeepClone.
        int countUnitTecnology = unitTecnology.Count;
        newObj.unitTecnology.Clear();
        for (int i = 0; i < countUnitTecnology; ++i)
        {
            newObj.unitTecnology.Add(unitTecnology[i].DeepClone());
        }
        int countUnits = units.Count;
        newObj.units.Clear();
        for (int i = 0; i < countUnits; ++i)
        {
            newObj.units.Add(units[i].DeepClone());
        }
        int countUnitSkill = unitSkill.Count;
        newObj.unitSkill.Clear();
        for (int i = 0; i < countUnitSkill; ++i)
        {
            newObj.unitSkill.Add(unitSkill[i].DeepClone());
        }
        return newObj;
      }
  }
}
