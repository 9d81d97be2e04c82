/*
 * Research buildings for attack, defence and trap tech. Each keeps two lists of upgrade entries
 * for its type: one fetched for level 99 at construction, and one for the current level that is
 * refetched on setup and on level-up. Tech and skill upgrades are sent as server requests tagged
 * with the building type. A level-up also broadcasts to the homeland UI.
 */
using System.Collections.Generic;
using UnityEngine;
using inch.dramevo;

public class BaseTechBuilding : BaseGameBuilding
{
	protected List<ScienceBuildUpgradeUnitInfoC> mFullTechInfo;
	protected List<ScienceBuildUpgradeUnitInfoC> mNowTechInfo;

	public BaseTechBuilding(BuildingDetailType_Enum detailType, uint idValue)
		: base(idValue)
	{
		mBuildingType = (int)detailType;
		mFullTechInfo = BuildingInfoSpot.GetScienceBuildUnitList(BuildingTypeCode, 99);
	}


    public List<ScienceBuildUpgradeUnitInfoC> FullTechInfo
	{
		get { return mFullTechInfo; }
	}

	public List<ScienceBuildUpgradeUnitInfoC> NowBuildingProvideTechInfo
	{
		get { return mNowTechInfo; }
	}
	
	/// <summary>
	/// Linear search by unit id; returns -1 when no entry matches.
	/// </summary>
	private int GetIndexByUnitID(int unitId)
	{
		int cnt = mFullTechInfo.Count;
		for(int i=0; i<cnt;++i)
			if (unitId == mFullTechInfo[i].id.GetValue())
				return i;
		return -1;
	}

	public override void SetupMe(BuildingInfo bInfo, BuildingUpgradeInfo bUpInfo)
	{
        base.SetupMe(bInfo, bUpInfo);
        // The current-level list is fetched after base setup, using the level as it stands at that
        // point.
        mNowTechInfo = BuildingInfoSpot.GetScienceBuildUnitList(BuildingTypeCode, level);
	}

	public void Upgrade_Unit_Tech(ushort techID, byte techLv) 
	{	
        Message.Message_Homeland.UpgradeUnitTechReq((uint)mBuildingType, techID, techLv);
	}

    public void Upgrade_Unit_Skill(ushort techID, byte skillLv)
    {
        Message.Message_Homeland.UpgradeUnitSkill((uint)mBuildingType, techID, skillLv);
    }

	public override void GetIn()
	{
		base.GetIn();
		if (nowStatus == BuildingStateType_Enum.BuildingStateType_Upgrade)
		{
			GameObject ownUI = HomelandUIMnger.UiOwnerHomeLand;
			BuildingActBtnName btnName;
            // Any other type falls back to the All button name.
            switch (BuildingTypeCode)
            {
                case BuildingDetailType_Enum.BuildingDType_AttackTechnology:
                    btnName = BuildingActBtnName.AtkTechView;
                    break;
                case BuildingDetailType_Enum.BuildingDType_DefenceTechnology:
                    btnName = BuildingActBtnName.DefTechView;
                    break;
                case BuildingDetailType_Enum.BuildingDType_TrapTechnology:
                    btnName = BuildingActBtnName.TrapTechView;
                    break;
                default:
                    btnName = BuildingActBtnName.All;
                    break;
            }

			UI_HomeLand_Manager.SetButtonList_ButtonInfo(ownUI, 1,
				ownUI, "ShowBuildingFunction", mBuildingType, btnName, UI_Type_Resources.None, 0);
		}
	}

	public override void ShowFunction(bool bFromUI)
    {
        // Opened from the UI, the parent panel hides while the training panel is open.
        HomelandUIMnger.Push(UI_Manager.UI_ObjectType.ResObject_Build_Train, this, bFromUI ? UIOpenOption.HideParent : UIOpenOption.None);
    }

    protected override void OnLevelUp()
    {
        base.OnLevelUp();
        mNowTechInfo = BuildingInfoSpot.GetScienceBuildUnitList(BuildingTypeCode, level);// 这些数据可能被读取了一次，喜爱进行重新读取
        // The broadcast goes out after the list is refetched, so listeners that read
        // NowBuildingProvideTechInfo see the new level's entries.
        HomelandUIMnger.BroadCast("OnResearchBuildingUpgrade", this);
    }
}
