/*
 * Plain data structs for player stamina and for broadcast payloads about building, barracks and
 * newly unlocked units. UserStamina regenerates one point per RecInterval elapsed since
 * LastRecTime, with time values in whatever unit the caller supplies.
 */
using System;
using System.Collections.Generic;
using UnityEngine;
using inch.dramevo;

public struct UserStamina
{
    public int CurrentValue;
    public int MaxValue;
    public int RecInterval;
    public long LastRecTime;

    public bool IsNotEnough(int consumption)
    {
        return this.CurrentValue < consumption;
    }

    public int GetMargin()
    {
        return this.MaxValue - this.CurrentValue;
    }

    public void Restore()
    {
        this.CurrentValue = this.MaxValue;
    }

    public int GetNextCountDown(long nowTime)
    {
        if (GetMargin() > 0)
        {
            // For example, with RecInterval 300, LastRecTime 1000 and now 1120, the next point is
            // 180 away.
            return RecInterval - (int)(nowTime - LastRecTime);
        }

        return 0;
    }

    public int GetFullCountDown(long nowTime)
    {
        int margin = GetMargin();

        if (margin > 0)
        {
            // With a margin of 3 in that example, full stamina is 3*300-120 = 780 away.
            return margin * RecInterval - (int)(nowTime - LastRecTime);
        }

        return 0;
    }

    public int GetIncrement(long nowTime)
    {
        // Integer division counts only whole intervals (120/300 gives 0) and does not cap the
        // result at MaxValue.
        return (int)(nowTime - LastRecTime) / RecInterval;
    }

    public void Increase(int inc)
    {
        CurrentValue += inc;
        // LastRecTime advances by whole intervals only, so leftover partial time carries into the
        // next point; an increase of 2 moves it by 600.
        LastRecTime += inc * RecInterval;
    }
}

//建筑解读内容信息
public struct BuildingDeepReadState
{
    public bool CanShowAtktechTips;
    public bool CanShowDeftechTips;
    public bool CanShowAlchemyTips;
    public bool CanShowTavernTips;
    public bool CanSmithyTips;
    public void BuildingDeepReadStateInit()
    {
        CanShowAtktechTips = false;
        CanShowDeftechTips = false;
        CanShowAlchemyTips = false;
        CanShowTavernTips = false;
        CanSmithyTips = false;
    }
}

//兵营兵种变化的广播  房子==> 兵营
public struct BarrackHouseSwitchInfo
{
    public UInt32 HousePtId;   //房子的位置编号
    public UInt32 BarrackPtId; //（新）兵营的位置编号
    public BarrackHouseSwitchInfo(uint houseId, uint barracId)
    {
        HousePtId = houseId;
        BarrackPtId = barracId;
    }
};

//【建筑升级广播相关信息】
public struct BuildingLvUpInfo
{
    public int numChange;              //剩余升级建筑数量的变化量
    public bool isNew;                 //是否刚刚新建了一个建筑

    public static BuildingLvUpInfo newInit()
    {
        BuildingLvUpInfo msg = new BuildingLvUpInfo();
        msg.numChange = 0;
        msg.isNew = false;

        return msg;
    }
    public void InitToZero()
    {
        this.isNew = false;
        this.numChange = 0;
    }
}

//【NEW标志的广播相关信息】
public struct NewUnitInfo
{
    public List<int> NewUnitIdList;     //流程中,有新解锁的单位,在此记录

    public bool FlagRefresh;            //游戏流程标志刷新

    public static NewUnitInfo newInit()
    {
        NewUnitInfo msg = new NewUnitInfo();
        // The list is allocated here, and InitToZero needs it because a default struct holds a
        // null list.
        msg.NewUnitIdList = new List<int>();
        msg.FlagRefresh = false;

        return msg;
    }

    public void InitToZero()
    {
        this.FlagRefresh = false;
        this.NewUnitIdList.Clear();
    }
}
