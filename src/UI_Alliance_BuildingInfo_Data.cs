/*
 * A UI panel component that, when shown, fills a linked update view with an alliance building's
 * details, city member-count progress, buildings whose unlock is one city level away, and
 * donation-count progress. Parameter must be assigned before showing, because ShowImp reads the
 * building type and level from it. Initialize binds the close button to "CloseSelf" on this
 * object. The private setters only forward to InfoUpdate. Showing and hiding toggle the object's
 * active state, while Disappear destroys it.
 */
using UnityEngine;

public class UI_Alliance_BuildingInfo_Data : UI_Base_Data
{
    public UI_Alliance_BuildingInfo_Update InfoUpdate;
    /// <summary>
    /// Starts as an empty instance, so ShowImp can read it even if Parameter was never assigned.
    /// </summary>
    private AllianceBuildingInfoPara mInfoPara = new AllianceBuildingInfoPara();

    private void SetButtonClose(GameObject funcTarget, string funcName, System.Object funcPara)
    {
        InfoUpdate.SetButtonClose(funcTarget, funcName, funcPara);
    }

    private void SetBuildingInfo(inch.dramevo.ConfraternityStationType buildingType, int lv)
    {
        InfoUpdate.SetBuildingInfo(buildingType, lv);
    }

    private void SetCastleMemInfo(int mem1, int mem2, int maxMem)
    {
        InfoUpdate.SetCastleMemInfo(mem1, mem2, maxMem);
    }

    private void SetUnlockBuilding(int index, int iconId, int lv)
    {
        InfoUpdate.SetUnlockBuilding(index, iconId, lv);
    }

    private void SetDonateTimesInfo(int time1, int time2, int maxTimes)
    {
        InfoUpdate.SetDonateTimesInfo(time1, time2, maxTimes);
    }

    public void Disappear()
    {
        GameObject.Destroy(gameObject);
    }

    public void Open()
    {
        gameObject.SetActive(true);
    }

    public void Close()
    {
        gameObject.SetActive(false);
    }

    override public object Parameter
    {
       // The cast throws if the value is of another type.
       set { mInfoPara = (AllianceBuildingInfoPara)value; }
    }

    override public void Initialize()
    {
        SetButtonClose(gameObject, "CloseSelf", 0);
    }

    protected override void ShowImp()
    {
        this.Open();
        SetBuildingInfo(mInfoPara.buildingType, mInfoPara.level);

        int lv = GameManager.UserInfoMgr.GetAllianceBuildingLevel(inch.dramevo.ConfraternityStationType.CST_CITY);
        // The city's maximum level is the number of level entries in its building data.
        int maxLv = DataReaderClassEx<inch.dramevo.AlBuildingInfoC, AlBuildingInfoC_Reader>.getInstance().getInfo((int)inch.dramevo.ConfraternityStationType.CST_CITY).BuildingLvInfo.Count; 
        
        var memList = DataReaderClassEx<inch.dramevo.ConfraternityMemberCountInfo, ConfraternityMemberCountInfo_Reader>.getInstance();
        bool IsMax = (maxLv == lv);
        // Only the first member grade's count is used for each level.
        int currMemCount = memList.getInfo(lv).memberGrades[0].count.GetValue();
        int nextMemCount = 0;
        // At max level, next equals current, so the increment passed below is 0.
        if (!IsMax)
        {
            nextMemCount = memList.getInfo(lv + 1).memberGrades[0].count.GetValue();
        }
        else
        {
            nextMemCount = currMemCount;
        }
        int maxMemCount = memList.getInfo(maxLv).memberGrades[0].count.GetValue();
        // Passes current, increment and cap. Example: 20 members now and 25 at the next level
        // gives (20, 5, max).
        SetCastleMemInfo(currMemCount, nextMemCount - currMemCount, maxMemCount);

        int i = 0;
        // i counts every station type that is not skipped, whether or not it is shown, so each
        // type keeps a fixed slot index.
        foreach (inch.dramevo.ConfraternityStationType stationType in System.Enum.GetValues(typeof(inch.dramevo.ConfraternityStationType)))
        {
            if (stationType == inch.dramevo.ConfraternityStationType.CST_NULL || stationType == inch.dramevo.ConfraternityStationType.CST_CITY || stationType == inch.dramevo.ConfraternityStationType.CST_SECRETAREA)
                continue;

            int level = GameManager.UserInfoMgr.GetAllianceBuildingLevel(stationType);
            inch.dramevo.AlBuildingInfoC info = DataReaderClassEx<inch.dramevo.AlBuildingInfoC, AlBuildingInfoC_Reader>.getInstance().getInfo((int)stationType);
            bool _IsMax = (level == DataReaderClassEx<inch.dramevo.AlBuildingInfoC, AlBuildingInfoC_Reader>.getInstance().getInfo((int)stationType).BuildingLvInfo.Count);
            
            int preLv;
            // A building at its max level gets -1, which can never pass the check below. Otherwise
            // it takes NeedPreLv from the level entry at index level.
            preLv = _IsMax ? -1 : info.BuildingLvInfo[level].NeedPreLv.GetValue();
            bool isAllow = (preLv > lv);
            bool isNext = (lv + 1 >= preLv);
            // Both checks together hold only when preLv is lv + 1. Example: with city level 3, a
            // requirement of 4 is shown, while 3 or 5 is not.
            if (isAllow && isNext)
            {                
                SetUnlockBuilding(i, info.IconID.GetValue(), level);
            }

            i++;
        }

        var donateList = DataReaderClassEx<inch.dramevo.DonationBuildInfo, DonationBuildInfo_Reader>.getInstance();
        int donationLv = GameManager.UserInfoMgr.GetAllianceBuildingLevel(inch.dramevo.ConfraternityStationType.CST_DONATION);
        int donateMaxLv = DataReaderClassEx<inch.dramevo.AlBuildingInfoC, AlBuildingInfoC_Reader>.getInstance().getInfo((int)inch.dramevo.ConfraternityStationType.CST_DONATION).BuildingLvInfo.Count;
        int currDonateTimes = 0;
        int nextDonateTimes = 0;
        int donateMaxTimes = (int)donateList.getInfo(donateMaxLv).maxCount.GetValue();
        // With no donation building, current is 0 and next is the level-1 count.
        if (donationLv == 0)
        {
            currDonateTimes = 0;
            nextDonateTimes = (int)donateList.getInfo(1).maxCount.GetValue();            
        }
        else if (donationLv == donateMaxLv)
        {
            currDonateTimes = donateMaxTimes;
            nextDonateTimes = donateMaxTimes;
        }
        else
        {
            currDonateTimes = (int)donateList.getInfo(donationLv).maxCount.GetValue();
            nextDonateTimes = (int)donateList.getInfo(donationLv + 1).maxCount.GetValue();
        }

        // Passes current, increment and cap; at max level the increment is 0.
        SetDonateTimesInfo(currDonateTimes, nextDonateTimes - currDonateTimes, donateMaxTimes);
    }

    protected override void HideImp()
    {
        this.Close();
    }
}
