/*
 * Runs the tavern building, the last one constructed being kept in a static Instance, and records
 * the tavern id from setup data. SetupWorkTime starts a work bar with the evolving hero's icon and
 * sets the building to Working. UpdateMe refreshes that bar once per second while a hero is
 * evolving, and ResetWorkTime removes it and clears the state. ResetStaticVariable clears the
 * static id and instance.
 */
using System.Collections.Generic;
using inch.dramevo;
using ICSharpCode.SharpZipLib.GZip;
using UnityEngine;

/// <summary>
/// 酒馆
/// </summary>
public class TavernBuilding : BaseGameBuilding
{
    /// <summary>
    /// Overwritten by every SetupMe call with the id from the server data.
    /// </summary>
    public static uint MyTavernID = 0;
    public TavernBuilding(uint idValue) : base(idValue)
    {
        mBuildingType = (int)BuildingDetailType_Enum.BuildingDType_Tavern;
        // Each new tavern replaces the static instance; ResetStaticVariable sets it back to null.
        instance = this;
    }

    /// <summary>
    /// 酒馆工作进度条相关索引
    /// </summary>
    protected int progressBarIndex = -1;

    static TavernBuilding instance = null;
    public static TavernBuilding Instance
    {
        get
        {
            return instance;
        }
    }

    public override void GetIn()
    {
        base.GetIn();

        if (nowStatus == BuildingStateType_Enum.BuildingStateType_Upgrade)
        {
            GameObject hlAny = HomelandUIMnger.UiOwnerHomeLand;
            UI_HomeLand_Manager.SetButtonList_ButtonInfo(
                hlAny, 1,
                hlAny, "ShowBuildingFunction", mBuildingType, BuildingActBtnName.ViewHero, UI_Type_Resources.None, 0
            );
        }
    }

    public override void SetupMe(BuildingInfo bInfo, BuildingUpgradeInfo bUpInfo)
    {
        base.SetupMe(bInfo, bUpInfo);

        MyTavernID = bInfo.id.GetValue();

        List<byte> recData = bInfo.data_bin.GetValue();
        BuildingActionTypeEnum bActT = (BuildingActionTypeEnum)bInfo.action_type.GetValue();
        // For a hero-evolve action with a 4-byte payload, the value is read as a uint and narrowed
        // to ushort.
        if (recData.Count > 0)
        {
            if (bActT == BuildingActionTypeEnum.BATE_EVOLVE_HERO_ACTION)    //若意义相同就使用相同的字段进行记忆
            {
                ushort m_EvolveIndex = 0;
                if (recData.Count == 4)
                {
                    m_EvolveIndex = (ushort)System.BitConverter.ToUInt32(recData.ToArray(), 0);
                }
            }
        }
    }

    public void SetupWorkTime(float timeX, float timeY)
    {
        // Has no effect on the world map, where the homeland work bar is not shown.
        if (GameManager.GameState == GameStateEnum.GameState_GameWorldmap)
        {
            return;
        }
        mWorkTime = timeX;
        mTotalTime = timeY;

        //设置头像
        ushort heroIndex = GameManager.UserInfoMgr.GetEvolvingHeroIndex();

        // Any existing bar is destroyed first, so each tavern shows at most one.
        if (progressBarIndex != -1)
        {
            HomelandUIMnger.DestroyWorkBar(progressBarIndex);
        }

        progressBarIndex =
            HomelandUIMnger.AddWorkBar(this.attachedTransform.gameObject,
            WorkRemainTime, WorkRate, UI_Type_Icon.Hero, heroIndex);

        nowStatus = BuildingStateType_Enum.BuildingStateType_Working;
    }

    public override void UpdateMe(float timePassed)
    {
        base.UpdateMe(timePassed);
        if (nowStatus == BuildingStateType_Enum.BuildingStateType_Working)
        {
            ushort heroIndex = GameManager.UserInfoMgr.GetEvolvingHeroIndex();
            // A hero index of 0 means no hero is evolving, and the bar is left unchanged.
            if (heroIndex != 0)
            {
                // Updates at most once per second, when the homeland manager marks that a second
                // has passed.
                if (HomelandUIMnger.FlagSecPassed)
                {
                    if (progressBarIndex != -1)
                    {
                        HomelandUIMnger.UpdateWorkBar(progressBarIndex,
                            WorkRemainTime, WorkRate, UI_Type_Icon.Hero, heroIndex);
                    }
                }
            }
        }
    }

    public void ResetWorkTime()
    {
        mWorkTime = mTotalTime = 0.0d;
        if (progressBarIndex != -1)
        {
            HomelandUIMnger.DestroyWorkBar(progressBarIndex);
            progressBarIndex = -1;
        }
        // Leaving Working stops UpdateMe from refreshing a bar.
        nowStatus = BuildingStateType_Enum.BuildingStateType_None;
    }

    public static void ResetStaticVariable()
    {
        MyTavernID = 0;
        instance = null;
    }

    public override void ShowFunction(bool bFromUI)
    {
        UI_Hero_Data.UI_Tavern_Param param = new UI_Hero_Data.UI_Tavern_Param();
        // Opens the hero screen with show type 0 and hero index 0. It hides the parent screen only
        // when opened from UI.
        param.showType = 0;
        param.heroIndex = 0;
        HomelandUIMnger.Push(UI_Manager.UI_ObjectType.ResObject_Hero, param, bFromUI ? UIOpenOption.HideParent : UIOpenOption.None);
    }
}
