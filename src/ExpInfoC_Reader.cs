/*
 * Reader for ExpInfoC records keyed by id, with static helpers on the shared instance. getMaxLv
 * returns the record count. getAmount and getLv walk ids from 1 upward, summing NeedExp; when an
 * id is missing they log the KeyNotFoundException rather than rethrow it.
 */
using System.Collections.Generic;
using inch.dramevo;
using UnityEngine;
public class ExpInfoC_Reader : DataReaderClassEx< inch.dramevo.ExpInfoC, ExpInfoC_Reader > {

	public const string CONF_DAT_FILE_PATH = "/Config/ExpInfoC.dat";
	
	#region implemented abstract members of FileClass
    public ExpInfoC_Reader()
        : base()
	{
	}

    protected override int getKey(inch.dramevo.ExpInfoC info)
    {
		return info.id.GetValue();
	}
	
	public override string	getLoadFileName()
	{
		return CONF_DAT_FILE_PATH;
	}
	
	#endregion

    public static int getMaxLv() {
        ExpInfoC_Reader reader = ExpInfoC_Reader.getInstance();
        return reader.getCount();
    }


    /// <summary>
    /// Sums NeedExp for ids 1..lv, so lv 2 gives NeedExp(1)+NeedExp(2). If an id is missing, the
    /// partial sum reached so far is returned.
    /// </summary>
    public static uint getAmount(int lv) {
        uint amount = 0;
        byte i = 0;
        ExpInfoC_Reader reader = ExpInfoC_Reader.getInstance();
        if(lv==0) {
            return 0;
        }
        try {
            while(i<lv) {
                i++;
                inch.dramevo.ExpInfoC expInfoC = reader.getInfo(i);
                amount += expInfoC.NeedExp.GetValue();
            }
	    } catch (System.Collections.Generic.KeyNotFoundException e) {
            Debug.Log(e.Message);
	    }
        return amount;


    }

    /// <summary>
    /// Returns the first id whose running NeedExp total exceeds experience. With 100 per id,
    /// experience 150 moves the total 0→100→200 and returns 2.
    /// </summary>
    public static byte getLv(int experience) {
        uint amount = 0;
        byte i = 0;
        ExpInfoC_Reader reader = ExpInfoC_Reader.getInstance();
        try {
            while(experience>=amount) {
                i++;
                inch.dramevo.ExpInfoC expInfoC = reader.getInfo(i);
                amount += expInfoC.NeedExp.GetValue();

			}
		} catch (System.Collections.Generic.KeyNotFoundException e) {
			Debug.Log (e.Message);
		}
        return i;
    }
	
}
