/*
 * Draws a debug panel on the right edge of the screen whose buttons send requests through
 * GameManager.NetMgr to create a hero, create an item or set an army unit count, and one that logs
 * out. Two text fields supply the index and the count, and the hero/unit split is decided by the
 * indexed unit's unitType. Awake stores the instance in gCtl.
 */
using System.Text;
using System;
using System.Security.Cryptography;
using UnityEngine;
using inch.dramevo;

//持有各种模块
public class GameMain : MonoBehaviour
{
	/// <summary>
	/// unitType value that Get Hero requires and Get Unit rejects.
	/// </summary>
	private const byte HeroUnitType = 11;

	/// <summary>
	/// Assigned in Awake, so the most recently awoken instance is the one held.
	/// </summary>
	public static GameMain gCtl = null;
	
	private GameObject UI_Main;
	
	public 	ArmyTemplateGUICtrl		armyTemplateGUICtrl = null;
	
	public uint RevengeRoleID = 0;

	private string playerID = "1";

	private string tempID = "2";
	
	private string tempID2 = "50000";
	
	public bool isShowCombatArmyTemplateUI = false;
	
    void Start()
    {
    }
	
	public void RevengeButton()
	{
	}

    public void ShowMainUI()
    {
    }
	
	void Awake()
	{
		gCtl = this;
	}
	
	void OnDestroy() 
	{
	}

    private string String2UTF8(string s)
    {
        // Turns the text into bytes with the platform default encoding, then reads those bytes
        // back as UTF-8.
        byte[] utf8_bytes = System.Text.Encoding.Default.GetBytes(s);
        Encoding u = Encoding.GetEncoding("utf-8");
        return new string(u.GetChars(utf8_bytes));
    }

    void OnGUI()
    {
        // tempID is the index for all three create buttons; tempID2 is used only as the unit
        // count.
        tempID = GUI.TextField(new Rect(Screen.width - 70, 50, 60, 20), tempID);
        tempID2 = GUI.TextField(new Rect(Screen.width - 70, 75, 60, 20), tempID2);

        // After each button y grows by its height plus 5: 30+5=35, 80+5=85, 50+5=55.
        int y = 100;
        // 创建英雄
        if (GUI.Button(new Rect(Screen.width - 100, y, 100, 30), String2UTF8("Get Hero")))
        {
            // UInt16.Parse throws on text that isn't a number or is above 65535, such as "70000".
            ushort index = UInt16.Parse(tempID);
            if ((ProtoByte)UnitBaseInfo_Reader.getInstance().getInfo(index).unitType == HeroUnitType)
            {
                P_CZ_CreateHero_Req Msg = new P_CZ_CreateHero_Req();
                Msg.heroTypeIndex.SetValue(index);
                GameManager.NetMgr.SendNetMessage(Msg);
            }
        }

        y += 35;
        // 创建道具
        if (GUI.Button(new Rect(Screen.width - 100, y, 100, 30), String2UTF8("Get Item")))
        {
            ushort index = UInt16.Parse(tempID);
            P_CZ_GMCreateItem_Req Msg = new P_CZ_GMCreateItem_Req();
            Msg.itemIndex.SetValue(index);
            // Each click requests exactly one item.
            Msg.itemNum.SetValue(1);
            GameManager.NetMgr.SendNetMessage(Msg);
        }
        
        y += 35;
		
        // 创建资源
        if (GUI.Button(new Rect(Screen.width-100, y, 100, 80), String2UTF8("Get Res")))
        {
        }
		
        y += 85;

        // 创建兵种
        if (GUI.Button(new Rect(Screen.width - 100, y, 100, 50), String2UTF8("Get Unit")))
        {
            ushort index = UInt16.Parse(tempID);            
            if ((ProtoByte)UnitBaseInfo_Reader.getInstance().getInfo(index).unitType != HeroUnitType)
            {                
                P_CZ_GMUpdateArmyNum_Req Msg = new P_CZ_GMUpdateArmyNum_Req();
                Msg.unitIndex.SetValue(index);
                // The count comes from the second field, which starts as "50000".
                Msg.unitNum.SetValue(ushort.Parse(tempID2));
                GameManager.NetMgr.SendNetMessage(Msg);
            }
        }
        
        y += 55;

        if (GUI.Button(new Rect(Screen.width - 100, y, 100, 30), "logout"))
        {
            // The connection is closed and user info reset before the scene switches to login.
            GameManager.NetMgr.LogoutAndNetClose();
            GameManager.UserInfoMgr.AllInfoReset();
            GameManager.ChangeScene(GameStateEnum.GameState_GameLogin, LoadingUITypeEnum.Normal, false);
        }
    }
}
