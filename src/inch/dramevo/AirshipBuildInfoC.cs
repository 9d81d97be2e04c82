/*
 * Writes id, allArmyMaxNum and allHeroMaxNum to a NetMsg and reads them back in that same fixed
 * order. DeepClone builds a new instance from each field's own DeepClone.
 */
namespace inch.dramevo
{
   public class AirshipBuildInfoC : ProtocolBase
    {
   public BYTE    id = new BYTE();
   public WORD    allArmyMaxNum = new WORD();
   public WORD    allHeroMaxNum = new WORD();
   public AirshipBuildInfoC()
   {
   }
   public override void WriteToMsg(NetMsg msg)
   {
   msg.Write<BYTE>(id);
   msg.Write<WORD>(allArmyMaxNum);
   msg.Write<WORD>(allHeroMaxNum);
   }

   public override bool ReadFromMsg(NetMsg msg)
   {
   // Reads must follow the order WriteToMsg used, or later fields get the wrong values.
   msg.Read<BYTE>(ref id);
   msg.Read<WORD>(ref allArmyMaxNum);
   msg.Read<WORD>(ref allHeroMaxNum);

   // Returns true in every case.
   return true;
   }
   public AirshipBuildInfoC DeepClone()
   {
   AirshipBuildInfoC o = new AirshipBuildInfoC();
     o.id = this.id.DeepClone(); 
     o.allArmyMaxNum = this.allArmyMaxNum.DeepClone(); 
     o.allHeroMaxNum = this.allHeroMaxNum.DeepClone(); 
   
   return o;
   }
    }
}
