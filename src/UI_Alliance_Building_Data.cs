/*
 * Shows the alliance building panel: the city building's level, upgrade cost and member-cap gain,
 * and a list of the other alliance buildings with their next level, lock state, cost and buttons.
 * Every view change is forwarded to the BuildingUpdate component through thin wrapper methods.
 * ShowImp fills a per-type Cache array from the live buildings and the level tables, then draws
 * everything from that cache. An upgrade request sets its entry's updateFlag, and
 * RefreshAllianceBuildingUI later recomputes only the flagged entries and redraws. Initialize must
 * run before ShowImp, because it creates the cache array.
 */
using System;
using UnityEngine;
using inch.dramevo;
public class UI_Alliance_Building_Data : UI_Base_Data
{
	/// <summary>
	/// View component that receives every display call; each Set wrapper below dereferences it, so
	/// it must be assigned before Initialize runs.
	/// </summary>
	public UI_Alliance_Building_Update BuildingUpdate;
	/// <summary>
	/// Together with mBuildingType, holds the cost and type of the most recent upgrade request made
	/// by ReqBuildingLvUp.
	/// </summary>
	int mCost = 0;
	ConfraternityStationType mBuildingType;
	/// <summary>
	/// Per-building snapshot built from the live building and its level table; needMoney is the
	/// cost of the next level and nextLv is the level sent with an upgrade request.
	/// </summary>
	struct Cache
	{ public AllianceGameBuilding buildingInst;
	  public bool updateFlag;
      public AlBuildingInfoC info;
      public bool isMaxLv;
      public int needMoney;
      public ConfraternityStationType buildingType;
      public int nextLv; }//-1表示已经满级
    /// <summary>
    /// Indexed by (int)ConfraternityStationType and sized by the enum's value count, so this only
    /// lines up if the enum values run from zero with no gaps.
    /// </summary>
    Cache[] mCacheData;
    /// <summary>
    /// True only for the AG_SECONDARY and AG_PRESIDENT grades; it gates the upgrade buttons in
    /// SetBuildingList.
    /// </summary>
    bool mHavePermission;

	void SetButtonClose(GameObject funcTarget, string funcName, object funcPara)
	{
		BuildingUpdate.SetButtonClose(funcTarget, funcName, funcPara);
	}
	void SetResCount(uint count)
	{
		BuildingUpdate.SetResCount(count);
	}
	void SetGoldCount(int count, bool isenough)
	{
		BuildingUpdate.SetGoldCount(count, isenough);
	}
	void SetGoldButton(GameObject funcTarget, string funcName, object funcPara)
	{
		BuildingUpdate.SetGoldButton(funcTarget, funcName, funcPara);
	}
	void SetGoldButtonActive(bool isShow)
	{
		BuildingUpdate.SetGoldButtonActive(isShow);
	}
	void SetButtonCastle(GameObject funcTarget, string funcName, object funcPara)
	{
		BuildingUpdate.SetButtonCastle(funcTarget, funcName, funcPara);
	}
	void SetBuildingLv(int lv)
	{
		BuildingUpdate.SetBuildingLv(lv);
	}
	void SetBuildingIcon(int iconId) 
	{
		BuildingUpdate.SetBuildingIcon(iconId);
    }
	void SetMembersCap1(int count) 
	{
		BuildingUpdate.SetMembersCap1(count);
    }
	void SetMembersCap2(int count) 
	{
		BuildingUpdate.SetMembersCap2(count);
    }
	void SetBuildingBaseInfo(int index, bool havePermission, int nameId, int iconId)
	{
		BuildingUpdate.SetBuildingBaseInfo(index, havePermission, nameId, iconId);
	}
	void SetBuildingInfo(int index, string desc, int nextLv, bool isMax, bool isLock, int unlockLv)
	{
		BuildingUpdate.SetBuildingInfo(index, desc, nextLv, isMax, isLock, unlockLv);
	}
	void SetIsEnough(int index, int needMoney, bool isEnough)
	{
		BuildingUpdate.SetIsEnough(index, needMoney, isEnough);
	}
	void SetBuildingButton(int index, GameObject funcTarget, string funcName, object funcPara)
	{
		BuildingUpdate.SetBuildingButton(index, funcTarget, funcName, funcPara);
	}
	void SetInfoButton(int index, GameObject funcTarget, string funcName, object funcPara)
	{
		BuildingUpdate.SetInfoButton(index, funcTarget, funcName, funcPara);
	}

	public void Disappear()
	{
		UnityEngine.Object.Destroy(gameObject);
	}
	public void Open()
	{
		gameObject.SetActive(true);
	}

	public void Close()
	{
		gameObject.SetActive(false);
	}

	public override void Initialize()
    {
        // The button callback is passed by method name as a string, so the name must match a
        // method reachable on this gameObject.
        SetButtonClose(gameObject, "CloseSelf", 0);
        int size = System.Enum.GetValues(typeof(ConfraternityStationType)).Length;
        // Entries start at their defaults; InitCacheData fills them each time the panel is shown.
        mCacheData = new Cache[size];
    }

    void InitCacheData()
    {
        int gradation = GameManager.UserInfoMgr.GetUserGradation();
        if (gradation == (int)AllianceGradation.AG_SECONDARY || gradation == (int)AllianceGradation.AG_PRESIDENT)
        {
            mHavePermission = true;
        }
        else
        {
            mHavePermission = false;
        }
        for (int i = 0; i < mCacheData.Length; i++)
        {
            ConfraternityStationType type = (ConfraternityStationType)i;
            // Skipped types keep default entries; CST_CITY is still filled here because
            // SetCastleInfo reads it.
            if (type == ConfraternityStationType.CST_NULL || type == ConfraternityStationType.CST_SENATE_HALL|| type == ConfraternityStationType.CST_SECRETAREA)
            {
                continue;
            }
            mCacheData[i].updateFlag = false;
            mCacheData[i].buildingInst = GameHomeland.gCtl.GetAllianceBuildingByType(type);
            // The level table is looked up by the enum's integer value, the same index as the
            // cache.
            mCacheData[i].info = DataReaderClassEx<AlBuildingInfoC, AlBuildingInfoC_Reader>.getInstance().getInfo(i);
            // BuildingLvInfo has one entry per level step, so a building at level Count has no
            // next step; with 5 entries, level 5 is max.
            if (mCacheData[i].buildingInst != null
            &&  mCacheData[i].buildingInst.Level == mCacheData[i].info.BuildingLvInfo.Count)
            {
                mCacheData[i].isMaxLv = true;
            }
            else
            {
                mCacheData[i].isMaxLv = false;
            }
            if (mCacheData[i].isMaxLv)
            {
                mCacheData[i].needMoney = 0;
                mCacheData[i].nextLv = 0;   
            }
            else if (mCacheData[i].buildingInst == null)
            {
                mCacheData[i].needMoney = (int)mCacheData[i].info.BuildingLvInfo[0].CostResNum.GetValue();
                mCacheData[i].nextLv = 1;
            }
            else
            {
                // Entry Level holds the cost of going to Level + 1, e.g. a level 2 building reads
                // BuildingLvInfo[2] and gets nextLv 3; an unbuilt one reads entry 0 and gets
                // nextLv 1.
                mCacheData[i].needMoney = (int)mCacheData[i].info.BuildingLvInfo[mCacheData[i].buildingInst.Level].CostResNum.GetValue();
                mCacheData[i].nextLv = mCacheData[i].buildingInst.Level + 1;
            }
            mCacheData[i].buildingType = type;
        }
    }
	protected override void ShowImp()
	{
        // InitCacheData must come before the Set calls, since all of them read mCacheData.
        Open();
        InitCacheData();
		SetCastleInfo();
		SetListBaseInfo();
		SetBuildingList();
		SetResCount(GameManager.UserInfoMgr.GetUserAllianceInfo().briefInfo.bankroll.GetValue());
        // Any queued quest-guide actions are dropped when this panel opens.
        if (FenreBex.GuideInstance<FenreBex.QuestGuider>.getInstance().GetAcionQueue() > 0)
        {
            FenreBex.GuideInstance<FenreBex.QuestGuider>.getInstance().ClearAllAction();
        }
        JokerEventSender.SendShowUI(JokerEvent.SHOW_UI_TYPE.SUT_CHOOSE_ALLIANCE_BUILDING, true);
    }
	
	/// <summary>
	/// Expects the city building to exist, because its Level is read without a null check.
	/// </summary>
	void SetCastleInfo()
    {
		Cache cache = mCacheData[(int)ConfraternityStationType.CST_CITY];
		int level = cache.buildingInst.Level;
		SetButtonCastle(gameObject, "ShowBuildingInfo", new AllianceBuildingInfoPara(level, ConfraternityStationType.CST_CITY));
		SetBuildingLv(level);
		
		// At max level the gold button is hidden and no cost or member-cap change is shown.
		bool isShow = !cache.isMaxLv;
		
		SetGoldButtonActive(isShow);

		if (isShow)
		{
			int resValue = (int)GameManager.UserInfoMgr.GetUserAllianceInfo().briefInfo.bankroll.GetValue();
			bool isenough = resValue >= cache.needMoney;
			SetGoldCount(cache.needMoney, isenough);
			SetGoldButton(gameObject, "ReqBuildingLvUp", ConfraternityStationType.CST_CITY);

			// Member-cap tables are looked up by level; e.g. cap 20 at level 3 and 25 at level 4
			// shows 20 and a gain of 5.
			int num = DataReaderClassEx<ConfraternityMemberCountInfo, ConfraternityMemberCountInfo_Reader>.getInstance().getInfo(level).memberGrades[0].count.GetValue();
			int num2 = DataReaderClassEx<ConfraternityMemberCountInfo, ConfraternityMemberCountInfo_Reader>.getInstance().getInfo(level + 1).memberGrades[0].count.GetValue();
            SetMembersCap1(num);
            SetMembersCap2(num2 - num);
		}
	}
    void SetListBaseInfo()
    {
        int i = 0;
        // The slot index counts only shown buildings. This loop and the one in SetBuildingList
        // must skip the same four types, or names and levels land in different slots.
        foreach(ConfraternityStationType type in System.Enum.GetValues(typeof(ConfraternityStationType)))
        {
             if (type == ConfraternityStationType.CST_NULL || type == ConfraternityStationType.CST_SENATE_HALL || type == ConfraternityStationType.CST_CITY|| type == ConfraternityStationType.CST_SECRETAREA)
             {
                 continue;
             }
            Cache cache = mCacheData[(int)type];
            // Name and icon are set only here, from ShowImp; the refresh path does not call this
            // again.
            SetBuildingBaseInfo(i, mHavePermission, cache.info.NameStrID.GetValue(), cache.info.IconID.GetValue());
            i++;
        }
    }

    void SetBuildingList()
    {
        // Funds are read once and compared against each building's cached cost.
        int resValue = (int)GameManager.UserInfoMgr.GetUserAllianceInfo().briefInfo.bankroll.GetValue();
        int cityLevel = mCacheData[(int)ConfraternityStationType.CST_CITY].buildingInst.Level;
        int i = 0;
        foreach (ConfraternityStationType type in System.Enum.GetValues(typeof(ConfraternityStationType)))
        {
            if (type == ConfraternityStationType.CST_NULL || type == ConfraternityStationType.CST_SENATE_HALL || type == ConfraternityStationType.CST_CITY|| type ==ConfraternityStationType.CST_SECRETAREA)
            {
                continue;
            }
            Cache cache = mCacheData[(int)type];
            AllianceGameBuilding building = cache.buildingInst;
            AllianceBuildingInfoPara infoPara = new AllianceBuildingInfoPara(0, type);
            int needMoney = cache.needMoney;
			bool isenough = resValue >= needMoney;
			string buildingInfo = string.Empty;
            // Only donation and research buildings get a description: level 0 when unbuilt, the
            // current level when not maxed, and an empty string at max level.
            if (type == ConfraternityStationType.CST_DONATION || type == ConfraternityStationType.CST_RESEARCH)
            {
                int level = -1;
				if (building == null)
				{
					level = 0;
				}
				else if (building != null && !cache.isMaxLv)
				{
					level = building.Level;
				}
				if (level != -1)
				{
					buildingInfo = BuildingInfoSpot.GetBuildingUpgradeUtility(type, level)[0];
				}
            }
            // A building is locked while its required city level is above the current one; e.g.
            // NeedPreLv 4 with city level 3 shows it locked until level 4.
            if (building == null)
            {
				int needPreLv = cache.info.BuildingLvInfo[0].NeedPreLv.GetValue();
				bool isLock = needPreLv > cityLevel;
                SetBuildingInfo(i, buildingInfo, 1, false, isLock, needPreLv);
                infoPara.level = 0;
            }
            else
            {
                infoPara.level = building.Level;
                int nextLv = 0;
                int unlockLv = -1;
                bool isLock;
                if (cache.isMaxLv)
                {
                    // At max level the row shows the current level and no unlock requirement (-1).
                    nextLv = cache.buildingInst.Level;
                    isLock = false;
                }
                else
                {
					nextLv = cache.buildingInst.Level + 1;
                    unlockLv = cache.info.BuildingLvInfo[cache.buildingInst.Level].NeedPreLv.GetValue();
                    isLock = unlockLv > cityLevel;
                }
                    SetBuildingInfo(i, buildingInfo, nextLv, cache.isMaxLv, isLock, unlockLv);
            }
			SetIsEnough(i, needMoney, isenough);
			// The upgrade button is set only for players with permission on buildings below max
			// level.
			if (cache.isMaxLv || !mHavePermission)
			{
                
			}
			else
			{
                SetBuildingButton(i, gameObject, "ReqBuildingLvUp",type);
			}
			// The info button is set for every row, with level 0 for unbuilt buildings.
			SetInfoButton(i, gameObject, "ShowBuildingInfo", infoPara);
			i++;
        }
    }

	/// <summary>
	/// Called by the upgrade buttons with the building type as parameter; the funds check here uses
	/// the cached cost.
	/// </summary>
	void ReqBuildingLvUp(ConfraternityStationType type)
	{
        Cache cache = mCacheData[(int)type];
		int resValue = (int)GameManager.UserInfoMgr.GetUserAllianceInfo().briefInfo.bankroll.GetValue();
		if (cache.needMoney > resValue)
		{
			GameManager._GMgr.ShowBuildingWarningInfo(HomelandMsgEnum.NotEnoughRes, 2);
			return;
		}
		mBuildingType = type;
        mCost = cache.needMoney;
        // nextLv is narrowed to byte for the request.
        GameHomeland.gCtl.ReqConstructAllianceBuilding(type, (byte)cache.nextLv);
        // Marks this entry so the next UpdateCacheData recomputes its level, cost and max state.
        mCacheData[(int)type].updateFlag = true;
    }

    void ShowBuildingInfo(AllianceBuildingInfoPara para)
    {
		HomelandUIMnger.Push(UI_Manager.UI_ObjectType.ResObject_Alliance_Building_Info, para);
    }

    /// <summary>
    /// Recomputes only entries flagged by ReqBuildingLvUp and clears each flag, using the same
    /// max-level and cost rules as InitCacheData.
    /// </summary>
    void UpdateCacheData()
    {
        for (int i = 0; i < mCacheData.Length; i++)
        {
            ConfraternityStationType type = (ConfraternityStationType)i;
            if (type == ConfraternityStationType.CST_SENATE_HALL || type == ConfraternityStationType.CST_SECRETAREA)
            {
                continue;
            }
            if (mCacheData[i].updateFlag)
            {
                mCacheData[i].updateFlag = false;
                // The building instance is fetched only if it was missing, which covers a building
                // that has just been constructed.
                if (mCacheData[i].buildingInst == null)
                {
                    mCacheData[i].buildingInst = GameHomeland.gCtl.GetAllianceBuildingByType((ConfraternityStationType)i);
                }
                if (mCacheData[i].buildingInst != null
                && mCacheData[i].buildingInst.Level == mCacheData[i].info.BuildingLvInfo.Count)
                {
                    mCacheData[i].isMaxLv = true;
                }
                else
                {
                    mCacheData[i].isMaxLv = false;
                }
                if (mCacheData[i].isMaxLv)
                {
                    mCacheData[i].needMoney = 0;
                    mCacheData[i].nextLv = -1;
                }
                else if (mCacheData[i].buildingInst == null)
                {
                    mCacheData[i].needMoney = (int)mCacheData[i].info.BuildingLvInfo[0].CostResNum.GetValue();
                    mCacheData[i].nextLv = 1;
                }
                else
                {
                    mCacheData[i].needMoney = (int)mCacheData[i].info.BuildingLvInfo[mCacheData[i].buildingInst.Level].CostResNum.GetValue();
                    mCacheData[i].nextLv = mCacheData[i].buildingInst.Level + 1;
                }
                mCacheData[i].buildingType = type;
            }
        }
    }
    /// <summary>
    /// Redraws funds, the city row and the list from the refreshed cache; names and icons from
    /// SetListBaseInfo are left as they were.
    /// </summary>
    void RefreshAllianceBuildingUI()
    {
		SetResCount(GameManager.UserInfoMgr.GetUserAllianceInfo().briefInfo.bankroll.GetValue());
            UpdateCacheData();
			SetCastleInfo();
			SetBuildingList();
    }
	/// <summary>
	/// Mirrors ShowImp: deactivates the panel and sends the same show-UI event with false.
	/// </summary>
	protected override void HideImp()
    {
        Close();
        JokerEventSender.SendShowUI(JokerEvent.SHOW_UI_TYPE.SUT_CHOOSE_ALLIANCE_BUILDING, false);
    }
}
