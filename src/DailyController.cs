/*
 * Tracks how many stamina and arena-challenge purchases the player has made today, and reads
 * purchase limits and costs from daily config tables. One shared instance holds the two counters.
 * Each Update method compares the calendar day of the player's last-refresh record with the
 * current server day. It then either zeroes its counter or reloads the count stored in the
 * player's daily record list. Record type 1 is used for stamina and type 4 for arena challenges,
 * and the same numbers are passed as DailyInfo ids.
 */
using System;
using UnityEngine;
using System.Collections.Generic;

using inch.dramevo;

public class DailyController
{
    /// <summary>
    /// Created eagerly and never replaced, so every caller of GetInstance shares these counters.
    /// </summary>
    private static DailyController mInstance = new DailyController();

    public static DailyController GetInstance()
    {
        return mInstance;
    }
    
    

    /// <summary>
    /// Stamina purchases made today; set to zero by RefreshStaminaBuyCount or loaded from the type
    /// 1 daily record.
    /// </summary>
    private int mStaminaBuyCount = 0;

    // 竞技场相关（非日常类型）
    private int mArenaChallengeBuyCount = 0;

    /// <summary>
    /// Returns the largest buyTimes among the entries of the given DailyInfo whose needVipLevel the
    /// player meets, or 0 if none qualify. Entries (vip 0, 2 buys) and (vip 3, 5 buys) give 2 at
    /// VIP 1 and 5 at VIP 4. The entries need not be sorted, since the maximum is taken.
    /// </summary>
    public int GetMaxBuyCountById(int id)
    {
        UserInfoManager userInfoManager = GameManager.UserInfoMgr;
        int vipLevel = GameManager.UserInfoMgr.VipLevel;

        int buytimes = 0;
        
        inch.dramevo.DailyInfo info = DataReaderClassEx<inch.dramevo.DailyInfo,DailyInfo_Reader>.getInstance().getInfo(id);
        foreach(DailyItem item in info.items)
        {
            int itemBuyTimes  = (int)item.buyTimes.GetValue();
            byte needVipLevel = item.needVipLevel.GetValue();
            if (vipLevel >= needVipLevel )
            {
                if (buytimes < itemBuyTimes)
                {
                    buytimes = itemBuyTimes;
                }          
            }
        }
        return buytimes;
    }

    public void BuyStaminaSuccess()
    {
        mStaminaBuyCount++;
    }

    public void SetStaminaBuyCount(int count)
    {
        mStaminaBuyCount = count;
    }

    // for ui
    public int GetStaminaBuyCount()
    {
        return mStaminaBuyCount;
    }

    public int GetStaminaRegenCD()
    {
        // 恢复一个体力的cd
        inch.dramevo.GlobalInfo gInfo = DataReaderClassEx<inch.dramevo.GlobalInfo,GlobalInfo_Reader>.getInstance().getInfo(48);
        // int.Parse throws if global entry 48 does not hold an integer string.
        return int.Parse(gInfo.Value.GetValue());
    }

    public ushort GetBuyStaminaCount(int buyCount)
    {
        inch.dramevo.DailyInfo info = DataReaderClassEx<inch.dramevo.DailyInfo, DailyInfo_Reader>.getInstance().getInfo(1);
        // buyCount indexes the stamina entries directly, so it must be below the item count or
        // this throws. Only the first gain detail is read.
        return info.items[buyCount].gain.gainDetails[0].body.pveStamina.count.GetValue();
    }

    public void RefreshStaminaBuyCount()
    {
        mStaminaBuyCount = 0;            
     
    }

    // 获取上次刷新时间
    public long GetBuyStaminaLastUpdateTime()
    {
        UserInfoManager userInfoManager = GameManager.UserInfoMgr;
        List<inch.dramevo.DailyRecord> DailyRecordList = userInfoManager.GetDailyRecordList();
        // Returns the time of the first type 1 record. If there is none it returns 0, which
        // UpdateBuyStaminaCount turns into a date other than today, so the counter is reset.
        foreach (inch.dramevo.DailyRecord record in DailyRecordList)
        {
            uint type = (uint)record.type.GetValue();
            if (type == 1)// 购买体力刷新时间
            {
                long time = (long)record.lastUpdateTime.GetValue();
                return time;
            }
        }
        return 0;
    }

    public void SetBuyStaminaCountWithOutRefresh()
    {
        UserInfoManager userInfoManager = GameManager.UserInfoMgr;

        List<inch.dramevo.DailyRecord> DailyRecordList = userInfoManager.GetDailyRecordList();
        foreach (inch.dramevo.DailyRecord record in DailyRecordList)
        {
            uint type = (uint)record.type.GetValue();
            if (type == 1)// 购买体力刷新
            {
                // Only the first type 1 record is used. If none exists, the counter keeps its
                // current value.
                mStaminaBuyCount = record.value.GetValue();
                break;                
            }
        }
    }

    public void UpdateBuyStaminaCount()
    {
        TimeManager time = GameManager.TimeMgr;

        long lastUpdateTime = GetBuyStaminaLastUpdateTime();
        // Both timestamps are read as seconds counted from DateTime's year-1 origin and compared
        // by date only. The comparison is meaningful only if the record time and the server time
        // share one base.
        DateTime dateTime = new DateTime(lastUpdateTime * TimeSpan.TicksPerSecond);
        DateTime lastDay = dateTime.Date;

        lastUpdateTime = time.GetNowTimeBaseOnServerStartAtZERO();
        dateTime = new DateTime(lastUpdateTime * TimeSpan.TicksPerSecond);
        DateTime toDay = dateTime.Date;

        // A new day discards the local count. On the same day the server-stored value replaces it.
        if (lastDay != toDay)
        {
            RefreshStaminaBuyCount();
        }
        else
        {
            SetBuyStaminaCountWithOutRefresh();
        }
                
           
        
    }
	/*******************竞技场挑战次数相关****************************/
    public int GetArenaChallengeBuyCount()
    {
        return mArenaChallengeBuyCount;
    }

    public void SetArenaChallegeBuyCount(int val)
    {
        mArenaChallengeBuyCount = val;
    }

    public void SetArenaChallengeBuyCountWithOutRefresh()
    {
        UserInfoManager userInfoManager = GameManager.UserInfoMgr;

        List<DailyRecord> DailyRecordList = userInfoManager.GetDailyRecordList();
        foreach (DailyRecord record in DailyRecordList)
        {
            uint type = (uint)record.type.GetValue();
            if (type == 4)// 竞技场挑战次数刷新
            {
                // Mirrors the stamina reload for type 4 records, and leaves the counter unchanged
                // when no record matches.
                mArenaChallengeBuyCount = record.value.GetValue();
                break;                
            }
        }
    }

    // 获取上次刷新时间
    public long GetLastBuyArenaChallengeTimesUpdateTime()
    {
        UserInfoManager userInfoManager = GameManager.UserInfoMgr;
        List<inch.dramevo.DailyRecord> DailyRecordList = userInfoManager.GetDailyRecordList();
        foreach (inch.dramevo.DailyRecord record in DailyRecordList)
        {
            uint type = (uint)record.type.GetValue();
            if (type == 4)// 竞技场挑战次数刷新时间
            {
                long time = (long)record.lastUpdateTime.GetValue();
                return time;
            }
        }
        return 0;
    }

    public void UpdateBuyArenaChallengeTimesCount()
    {
        TimeManager time = GameManager.TimeMgr;

        long lastUpdateTime = GetLastBuyArenaChallengeTimesUpdateTime();
        DateTime dateTime = new DateTime(lastUpdateTime * TimeSpan.TicksPerSecond);
        DateTime lastDay = dateTime.Date;

        lastUpdateTime = time.GetNowTimeBaseOnServerStartAtZERO();
        dateTime = new DateTime(lastUpdateTime * TimeSpan.TicksPerSecond);
        DateTime toDay = dateTime.Date;

        // Same day test as UpdateBuyStaminaCount, but the reset is done inline.
        if (lastDay != toDay)
        {
            mArenaChallengeBuyCount = 0;            
        }
        else
        {
            SetArenaChallengeBuyCountWithOutRefresh();
        }
    }

    public bool CanBuyArenaChallengeTimes()
    {
        // True while today's arena purchases are below the VIP-dependent limit from DailyInfo 4.
        return (GetMaxBuyCountById(4) > mArenaChallengeBuyCount);
    }

    public uint GetBuyArenaChallengeTimesCost()
    {
        uint cost = 0;
        UserInfoManager userInfoManager = GameManager.UserInfoMgr;
        int vipLevel = GameManager.UserInfoMgr.VipLevel;

        inch.dramevo.DailyInfo info = DataReaderClassEx<inch.dramevo.DailyInfo, DailyInfo_Reader>.getInstance().getInfo(4);
        foreach (DailyItem item in info.items)
        {
            int itemBuyTimes = (int)item.buyTimes.GetValue();
            byte needVipLevel = item.needVipLevel.GetValue();
            if (vipLevel >= needVipLevel )
            {
                // The loop never breaks, so the last qualifying entry with buyTimes at or above
                // the count sets the price. With entries (1 buy, 10) and (3 buys, 20), a count of
                // 2 gives 20, and a count of 0 also gives 20. The cost stays 0 if nothing
                // qualifies.
                if (mArenaChallengeBuyCount <= itemBuyTimes)
                {
                    // Only the diamond count of the first cost detail is read.
                    cost = (uint)item.cost.costDetails[0].body.diamond.count.GetValue();
                }          
            }
        }
        return cost;        
    }

  
   
}
