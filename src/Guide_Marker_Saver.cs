/*
 * Keeps a 32-bit mask of passed tutorial markers in currMark, stored on the server under
 * custom-data key 16. Save sends the mask with one more bit set and commits it to currMark only
 * when OnSaveMarkOK arrives while a save is pending; OnLoadAck replaces the mask from loaded data.
 */
using System;
using System.Linq;
using System.Collections.Generic;
using UnityEngine;
using inch.dramevo;

public class Guide_Marker_Saver
{
    static int checkingValue;

    public static int currMark;

    static bool waitCheckSaveOk = false;

	public static void Save(Guide_Marker_Enum marker)
    {
        P_CZ_SaveCustomData_Req send = new P_CZ_SaveCustomData_Req();
        send.key.SetValue(16);

        checkingValue = currMark;

        // The marker value masked to 0..31 picks the bit; marker 3 sets 1 << 3 = 8.
        checkingValue |= (1 << ((int)marker & 0x1F));

        List<byte> data = new List<byte>(BitConverter.GetBytes(checkingValue));

        send.data.SetValue(data);
        GameManager.NetMgr.SendNetMessage(send, false, false);

        waitCheckSaveOk = true;
    }

    public static void OnSaveMarkOK()
    {
        if (waitCheckSaveOk)
        {
            currMark = checkingValue;

            waitCheckSaveOk = false;
            Debug.Log("Saving Curr Mark = " + currMark);
        }
    }

    public static void ReqMark()
    {
        P_CZ_LoadCustomData_Req req = new P_CZ_LoadCustomData_Req();
        req.key.SetValue(16);
        GameManager.NetMgr.SendNetMessage(req, false, false);
    }

    public static void OnLoadAck(List<byte> data)
    {
        // Needs at least four bytes, or BitConverter throws.
        currMark = BitConverter.ToInt32(data.ToArray(), 0);
        Debug.Log("Loaded Curr Mark = " + currMark);
    }

    public static bool checkMarkPassed(Guide_Marker_Enum marker)
    {
        Debug.Log("marker : " + (1 << (int)marker));
        // C# masks int shift counts to five bits, so this tests the same bit that Save's & 0x1F
        // sets.
        int check = 1 << (int)marker;
        return (currMark & (check)) != 0 ? true : false;
    }
}
