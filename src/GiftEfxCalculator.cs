/*
 * Produces the effect numbers for a skill at a given index and level, and splices them into a
 * description template. GetValues remaps three skill IDs, reads the skill's SkillInfoC record,
 * builds the script named by its LibId through SkillLib and asks that script for values.
 * GetEfxString formats those values into desc, or returns an empty string when no values come
 * back.
 */
using UnityEngine;
using inch.dramevo;

public static class GiftEfxCalculator
{
    public static int[] GetValues( ushort SkillID, int index, byte level )
    {
       


        int[] realvalues = null;
        // Argument layout: [0] = 1, [1] = index, [2] = skill ID after remapping, [3] = level.
        // SkillEfxCalculator passes 0 in the first two slots instead.
        int[] myvalues = new int[4];
        myvalues[0] = 1;
        myvalues[1] = index;
        switch (SkillID) {
            case 606:
                SkillID = 215;
                break;
            case 607:
                SkillID = 216;
                break;
            case 610:
                SkillID = 213;
                break;
        }
        myvalues[2] = SkillID;
        myvalues[3] = level;
        SkillScript libNew ;
        SkillInfoC info =  DataReaderClassEx< SkillInfoC , SkillInfoC_Reader >.getInstance().getInfo( SkillID );
        libNew = SkillLib.GetScriptInstanceByID(info.LibId.GetValue());
         realvalues = libNew.GetSkillEfxValues(myvalues);

         return realvalues;
    }

    public static string GetEfxString( string desc,ushort SkillID,   int index, byte level )
    {
        int[] realvalues = GetValues(SkillID,index, level );
        if (realvalues != null) {

            int num = realvalues.Length;
            string[] strvalues = new string[num];
            for (int i = 0; i < num; i++) {
                strvalues[i] = realvalues[i].ToString();
            }
            // Each value fills its matching placeholder: desc "{0} over {1}s" with values [120, 3]
            // becomes "120 over 3s". A placeholder beyond the array length makes string.Format
            // throw FormatException.
            return  desc = string.Format(desc , strvalues);
        }
        return string.Empty;
    }
}
