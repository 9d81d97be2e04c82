/*
 * Barrack buildings for the several troop types. Setup decodes the saved training pools into the
 * user record, then refreshes the recruitable units and the army info. Static members such as the
 * selected barrack are shared by every barrack, and ResetStaticVariable clears them. Levels are
 * mapped between a per-barrack sub-level and one combined level kept by the user info manager,
 * using fixed offsets per barrack type.
 */
using UnityEngine;
using System.Collections.Generic;
using inch.dramevo;

public class BarrackBuilding : BaseGameBuilding
{
    private int produceNo;
    private static int produceUnitID;
    private static List<int> newUnitList = new List<int>();
    private static int produceUnitLevel = 1;

    public BarrackBuilding(BuildingDetailType_Enum buildType, uint idValue)
		: base(idValue)
	{
		mBuildingType = (int)buildType;
        produceNo = 0;
	}

    public int ProgressObjIndex
    {
        get
        {
            return progressObjID;
        }
    }


    public int ProduceNo
    {
        get
        {
            return produceNo;
        }
    }
    /// <summary>
    /// Builds the whole panel itself without calling base.GetIn. Slot 1 is the info button for an
    /// infantry barracks still in its build state, and the training button otherwise; slot 2 is a
    /// diamond speed-up.
    /// </summary>
    public override void GetIn()
    {
        GameObject ownUI = HomelandUIMnger.UiOwnerHomeLand;

        string titleName = UI_Manager.getInstance().Get_BuildingInfo_BuildingName(mBuildingType);
        int menuType = DataReaderClassEx<BuildingInfoC, BuildingInfoC_Reader>.getInstance().getInfo(mBuildingType).IconID.GetValue();
        UI_HomeLand_Manager.SetButtonList_Init(ownUI, 2, menuType);

        if (mBuildingType == (int)BuildingDetailType_Enum.BuildingDType_InfantryBar
            && nowStatus == BuildingStateType_Enum.BuildingStateType_Build)
        {
            UI_HomeLand_Manager.SetButtonList_ButtonInfo(ownUI, 1,
                ownUI, "ShowBuildingInfo", mBuildingType, BuildingActBtnName.Info, UI_Type_Resources.None, 0);
        }
        else
        {
            
            UI_HomeLand_Manager.SetButtonList_ButtonInfo(ownUI, 1,
                ownUI, "ShowBuildingFunction", mBuildingType, BuildingActBtnName.BarrackTrainning, UI_Type_Resources.None, 0);
        }


        // Slot 2 is flagged by whether the player can pay DiaCost, the same amount the speed-up
        // button shows.
        UI_HomeLand_Manager.SetButtonList_CostState(ownUI,
            2,
            GameManager.UserInfoMgr.HaveMoney(DiaCost));
                
        UI_HomeLand_Manager.SetButtonList_ButtonInfo(ownUI, 2,
            ownUI, "SpeedUpConstruct", mBuildingType, BuildingActBtnName.SpdUp, UI_Type_Resources.Diamond, DiaCost);


        UI_HomeLand_Manager.SetButtonList_Open(ownUI);//面板出现的动画
    }

    public static uint NowBarrackID
    {
        get 
        {
            if (nowSelectedBarrack != null )
            {
                return nowSelectedBarrack.ID;
            }
            else
                return 0;
        }
    }
    /// <summary>
    /// 初始化可训练兵种的时候都为1级，所以这样用
    /// </summary>
    public override void SetupMe(BuildingInfo bInfo, BuildingUpgradeInfo bUpInfo)
    {
	    List<byte> bin = bInfo.data_bin.GetValue();
        // Decodes only when the length matches a count byte followed by that many 8-byte records;
        // for example a count of 2 needs exactly 17 bytes, and any other length skips decoding.
        if (bin != null && bin.Count != 0 && bin.Count == 1 + bin[0] * 8)
        {
            UserInfoManager uim = GameManager.UserInfoMgr;
            byte[] binAry = bin.ToArray();
            byte count = binAry[0];
            int pos = 1;
            for (int i=0; i<count; ++i)
            {
                // Each record is a 2-byte unit id, a 4-byte delay time and a 2-byte remaining
                // time, read in the platform's byte order and handed to the unit pool for this
                // barrack type.
                ushort unitId = System.BitConverter.ToUInt16(binAry, pos); pos += 2;
                uint delayTime = System.BitConverter.ToUInt32(binAry, pos); pos += 4;
                ushort remanTime = System.BitConverter.ToUInt16(binAry, pos); pos += 2;
                uim.SetUnitPool(unitId, mBuildingType, remanTime, delayTime);
            }
        }

        // Base setup runs after the pools are filled, and the recruitable list and army info are
        // refreshed only after both steps.
        base.SetupMe(bInfo, bUpInfo);

        //更新可操作兵种数据
        BuildingInfoSpot.RecalcRecruitableAtkUnitList();

        GameManager.UserInfoMgr.UpdateMyArmyInfo();
    }

    /// <summary>
    /// Groups runs of equal neighbouring ids. Index 0 gives the first run's length minus one, and
    /// any other index gives the total length of the runs before it. Example: [5,5,7,7,7] gives 1
    /// for index 0 and 2 for index 1.
    /// </summary>
    private static int GetUnitListIndex(int[] produceUnitList, int index)
    {
        List<int> unitType = new List<int>();
        List<int> unitNum = new List<int>();
        if (produceUnitList.Length > 0 && index < produceUnitList.Length)
        {
            unitType.Add(produceUnitList[0]);
            unitNum.Add(0);
            int unitSum = 0;
            for (int i = 0; i < produceUnitList.Length; ++i)
            {
                if (produceUnitList[i] == unitType[unitSum])
                {
                    unitNum[unitSum]++;
                }
                else
                {
                    unitType.Add(produceUnitList[i]);
                    unitNum.Add(1);
                    unitSum++;
                }
            }

        }
        int returnInt = 0;
        if (index == 0)
        {
            return unitNum[0] - 1;
        }
        else
        {
            for (int i = 0; i < index; ++i)
            {
                returnInt += unitNum[i];
            }
        }
        return returnInt;
    }

    /// <summary>
    /// Static, so one selected barrack is shared by all instances until ResetStaticVariable clears
    /// it.
    /// </summary>
    public static BarrackBuilding nowSelectedBarrack = null;
    
    protected override void OnLevelUp()
    {
        base.OnLevelUp();
        GameManager.UserInfoMgr.OnBarrackBuiltOrUpgraded();
        
    }

    /// <summary>
    /// Puts the shared statics back to unit id 0, level 1, no selection and an empty new-unit list.
    /// </summary>
    public static void ResetStaticVariable()
    {
        produceUnitID = 0;
        produceUnitLevel = 1;
        nowSelectedBarrack = null;
        newUnitList.Clear();
    }



    /// <summary>
    /// 此方法根据id获取兵营小等级,用到的名字可能有歧义
    /// </summary>
    /// <param name="subBarrack">兵营Type</param>
    static public int GetSubBarrackLevel(int combinedLevel, int subBarrack)
    {
        // The combined level fills the barracks in turn: infantry takes 0 to 3, the wizard tower
        // the next 2, machinery the next 3 and the devil gate the next 2. Example: combined level
        // 6 gives infantry 3, wizard 2, machinery 1 and devil gate 0.
        switch (subBarrack)
        {
            case (int)BuildingDetailType_Enum.BuildingDType_InfantryBar:
                return Mathf.Clamp(combinedLevel, 0, 3);
            case (int)BuildingDetailType_Enum.BuildingDType_WizardTower:
                return Mathf.Clamp(combinedLevel - 3, 0, 2);
            case (int)BuildingDetailType_Enum.BuildingDType_MachineryFactory:
                return Mathf.Clamp(combinedLevel - 5, 0, 3);
            case (int)BuildingDetailType_Enum.BuildingDType_DevilGate:
                return Mathf.Clamp(combinedLevel - 8, 0, 2);
            default:
                return 0;
        }
    }

    /// <summary>
    /// 把sublevel转化和UserInfoMgr控制的级别数据
    /// </summary>
    static public int GetCombinedBarrackLevel(int subLevel, int subBarrack)
    {
        // Inverse of GetSubBarrackLevel with the same offsets 0, 3, 5 and 8. Machinery sub-level 1
        // gives 6, which maps back to 1; unknown types give 0.
        switch (subBarrack)
        {
            case (int)BuildingDetailType_Enum.BuildingDType_InfantryBar:
                return subLevel;
            case (int)BuildingDetailType_Enum.BuildingDType_WizardTower:
                return subLevel + 3;
            case (int)BuildingDetailType_Enum.BuildingDType_MachineryFactory:
                return subLevel + 5;
            case (int)BuildingDetailType_Enum.BuildingDType_DevilGate:
                return subLevel + 8;
            default:
                return 0;
        }
    }

	public override void ShowFunction(bool bFromUI)
    {
		// Opened from the UI, the parent panel hides while the training panel is open; this
		// barrack is passed to that panel.
		HomelandUIMnger.Push(UI_Manager.UI_ObjectType.ResObject_Build_Barracks, this, bFromUI ? UIOpenOption.HideParent : UIOpenOption.None);
    }
}
