/*
 * Computes a skill's effect numbers at a given level through the SkillScript that SkillLib builds
 * from the skill's SkillInfoC LibId. GetEfxString formats those numbers into a description
 * template, while GetSkillEfxValues asks the same kind of script for a BattleAttribute instead.
 */
using UnityEngine;
using inch.dramevo;

public static class SkillEfxCalculator
{
    public static int []  GetValues(ushort skillID, byte level)
    {
        int[] myvalues = new int[4];
        int[] realvalues = null;
        // Slots 0 and 1 stay 0 here, whereas GiftEfxCalculator puts 1 and an index in them.
        myvalues[0] = 0;
        myvalues[1] = 0;
        // Skill IDs 606, 607 and 610 are replaced by 215, 216 and 213 before both the array store
        // and the SkillInfoC lookup, so the script sees only the substitute ID.
        switch (skillID) {
            case 606:
               skillID = 215;
               break;
            case 607:
               skillID = 216;
               break;
            case 610:
                skillID = 213;
                break;
        }
        myvalues[2] = skillID;
        myvalues[3] = level;
        SkillScript libNew ;
        SkillInfoC info =  DataReaderClassEx< SkillInfoC , SkillInfoC_Reader >.getInstance().getInfo( skillID );
        libNew = SkillLib.GetScriptInstanceByID(info.LibId.GetValue());
         realvalues = libNew.GetSkillEfxValues(myvalues);

         return realvalues;
    }

    public static string GetEfxString( string desc, ushort skillID, byte level  )
    {
      
        int[] realvalues = GetValues(skillID, level);
        string  [] strvalues=null;
        if (realvalues != null) {

            int num = realvalues.Length;
            strvalues = new string[num];
            for (int i = 0; i != num; i++) {
                strvalues[i] = realvalues[i].ToString();
            }

            return string.Format(desc, strvalues);
        }
        return string.Empty;
    }

	public static inch.dramevo.BattleAttribute GetSkillEfxValues(ushort SkillID,byte level){
        // This path passes just two slots, [skill ID, level], and skips the 606/607/610 remap, so
        // those IDs read their own SkillInfoC record.
        int[] myvalues = new int[2];
        myvalues[0] = SkillID;
		myvalues[1] = level;
        SkillScript libNew;
        SkillInfoC info = DataReaderClassEx<SkillInfoC, SkillInfoC_Reader>.getInstance().getInfo(SkillID);
        libNew = SkillLib.GetScriptInstanceByID(info.LibId.GetValue());   
		return libNew.GetSkillEfxAttr (myvalues);

	}
	
	
}
