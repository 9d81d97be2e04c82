/*
 * Carries protocol message 799, which packs five lists in a fixed order: units, heros,
 * unitTecnology, unitSkill and vecScience. Each list goes on the wire as a one-byte count followed
 * by its entries, and ReadFromMsg must consume them in the same order because nothing in the
 * stream marks where one list ends and the next begins. After all five lists are read the object
 * is passed to the command factory, and DeepClone copies each list entry by entry.
 */
using System;
using System.Collections.Generic;
using System.Net.Sockets;
using System.Security.Cryptography;


namespace inch.dramevo
{
  public class P_ZC_ArenaOpponentBattleData_Ntf : ProtocolBase  
  {
    public const UInt16 PROTO_ID = 799;

    public List<UnitDefendInfo> units = new List<UnitDefendInfo>();
    public List<HeroAndItemInfo> heros = new List<HeroAndItemInfo>();
    public List<TechnologyInfo> unitTecnology = new List<TechnologyInfo>();
    public List<UnitSkillData> unitSkill = new List<UnitSkillData>();
    public List<CharacterScience> vecScience = new List<CharacterScience>();

     public P_ZC_ArenaOpponentBattleData_Ntf() : base(799,false)
    {
    }
      public override void WriteToMsg(NetMsg msg)
      {
          // Each count is cast to a byte, so every list must stay within 255 entries; for 4 units
          // and 2 heros this writes 4, four unit entries, 2, then two hero entries.
          msg.Write((byte)(units.Count));
          for (int i = 0; i < units.Count; ++i)
          {
              msg.Write(units[i]);
          }          
          msg.Write((byte)(heros.Count));
          for (int i = 0; i < heros.Count; ++i)
          {
              msg.Write(heros[i]);
          }          
          // The technology and skill lists follow the heros, matching the read order below.
          msg.Write((byte)(unitTecnology.Count));
          for (int i = 0; i < unitTecnology.Count; ++i)
          {
              msg.Write(unitTecnology[i]);
          }          
          msg.Write((byte)(unitSkill.Count));
          for (int i = 0; i < unitSkill.Count; ++i)
          {
              msg.Write(unitSkill[i]);
          }          
          // vecScience is written last; an empty list still writes a zero count so the reader
          // stays aligned.
          msg.Write((byte)(vecScience.Count));
          for (int i = 0; i < vecScience.Count; ++i)
          {
              msg.Write(vecScience[i]);
          }          
      }

      public override bool ReadFromMsg(NetMsg msg)
      {
          if (!base.ReadFromMsg(msg))
              return false;
          // Each list is cleared before refilling so a reused instance does not keep entries from
          // an earlier message.
          units.Clear();
          byte nCountUnits = 0;
          // This count decides how many UnitDefendInfo entries are read before the heros count; a
          // count of 0 reads no entries.
          msg.Read(ref nCountUnits);
          for (int i = 0; i < nCountUnits; ++i)
          {
              UnitDefendInfo lvUnits = new UnitDefendInfo();
              msg.Read(ref lvUnits);
              units.Add(lvUnits);
          }          
          heros.Clear();
          byte nCountHeros = 0;
          msg.Read(ref nCountHeros);
          for (int i = 0; i < nCountHeros; ++i)
          {
              HeroAndItemInfo lvHeros = new HeroAndItemInfo();
              msg.Read(ref lvHeros);
              heros.Add(lvHeros);
          }          
          unitTecnology.Clear();
          byte nCountUnitTecnology = 0;
          msg.Read(ref nCountUnitTecnology);
          for (int i = 0; i < nCountUnitTecnology; ++i)
          {
              TechnologyInfo lvUnitTecnology = new TechnologyInfo();
              msg.Read(ref lvUnitTecnology);
              unitTecnology.Add(lvUnitTecnology);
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
          vecScience.Clear();
          byte nCountVecScience = 0;
          // This is the last count read, and its entries end the body.
          msg.Read(ref nCountVecScience);
          for (int i = 0; i < nCountVecScience; ++i)
          {
              CharacterScience lvVecScience = new CharacterScience();
              msg.Read(ref lvVecScience);
              vecScience.Add(lvVecScience);
          }          
          // Dispatch waits until all five lists are filled, so the handler never receives a partly
          // read object.
          CommandFactory.getInstance().UpdateProcessCmd(this);
          return true;
      }

      public P_ZC_ArenaOpponentBattleData_Ntf DeepClone()
      {
        P_ZC_ArenaOpponentBattleData_Ntf  newObj = new P_ZC_ArenaOpponentBattleData_Ntf();
        // Counts come from this instance, and each entry is added through its DeepClone, in the
        // same list order as the wire format.
        int countUnits = units.Count;
        newObj.units.Clear();
        for (int i = 0; i < countUnits; ++i)
        {
            newObj.units.Add(units[i].DeepClone());
        }
        int countHeros = heros.Count;
        newObj.heros.Clear();
        for (int i = 0; i < countHeros; ++i)
        {
            newObj.heros.Add(heros[i].DeepClone());
        }
        int countUnitTecnology = unitTecnology.Count;
        newObj.unitTecnology.Clear();
        for (int i = 0; i < countUnitTecnology; ++i)
        {
            newObj.unitTecnology.Add(unitTecnology[i].DeepClone());
        }
        int countUnitSkill = unitSkill.Count;
        newObj.unitSkill.Clear();
        for (int i = 0; i < countUnitSkill; ++i)
        {
            newObj.unitSkill.Add(unitSkill[i].DeepClone());
        }
        int countVecScience = vecScience.Count;
        newObj.vecScience.Clear();
        for (int i = 0; i < countVecScience; ++i)
        {
            newObj.vecScience.Add(vecScience[i].DeepClone());
        }
        return newObj;
      }
  }
}
