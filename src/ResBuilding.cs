/*
 * Runs a resource mine (two ore types and a winery) that fills a local store over time, lets the
 * player collect it, and plays its visuals. SyncMe and OnLevelUp load per-level storage, yield and
 * collect thresholds from BuildingInfoSpot. SetupMe and UpgradeByCastle credit output produced
 * while away, counted from lastIdleTime. UpdateMe then adds one yield per 60 seconds of
 * accumulated mTick. A click runs TryReapMe, which shows the amount, sends the collect request
 * through ForceReap and refreshes effects and slot icons. A mine can also occupy extra building
 * slots; each one gets the same icons, effects and robbery blasts.
 */
using UnityEngine;
using System;
using System.Collections.Generic;
using ICSharpCode.SharpZipLib.GZip;
using inch.dramevo;


// 资源矿相关
public class ResBuilding : BaseGameBuilding
{
    /// <summary>
    /// 生产间隔
    /// </summary>
    private const float ProduceInterval = 60;

    /// <summary>
    /// 资源类型
    /// </summary>
    private ResourceType_Enum mResType;

    /// <summary>
    /// 资源矿储量
    /// </summary>
    private uint mResource;

    /// <summary>
    /// 当前矿仓容量上限
    /// </summary>
    private uint mMaxStorage;

    /// <summary>
    /// 每个生产间隔的产量
    /// </summary>
    private uint mYield;
    
    /// <summary>
    /// 领取资源（小）时，需要满足的阈值
    /// </summary>
    private uint mSmallThreshold;

    /// <summary>
    /// 领取资源（大）时，需要满足的阈值
    /// </summary>
    private uint mBigThreshold;

    /// <summary>
    /// 统计相关
    /// </summary>
    private float mTick;

    /// <summary>
    /// 是否已经进行初始化（影响升级、收获后，时间相关计算）
    /// </summary>
    private bool mInitialized;

    /// <summary>
    /// 除主槽外，额外占用的槽（目前仅雷神和青鸟）
    /// </summary>
    private List<int> mExtraSlotIndices;

    /// <summary>
    /// Sets the size of the per-slot animation timers, effect sockets and reap particle arrays.
    /// </summary>
    public const int MAX_SLOT_COUNT = 8;

    //动画计时控制相关
    Vector2[] mAnimationTimer;

    //动画组件相关
    Animation[] mAnimComponents;

    //动画特效挂点相关
    GameObject[] mEffectSockets;

    //收获特效剩余时间
    private float mParticleTime;

    //收获特效实例
    private GameObject[] mParticleObjects;


    public ResBuilding(BuildingDetailType_Enum buildType, uint idValue) : base(idValue)
    {
        mBuildingType = (int)buildType;
        // Building types other than the three listed leave mResType at its default.
        if (buildType == BuildingDetailType_Enum.BuildingDType_MineRes1)
        {
            mResType = ResourceType_Enum.ResourceType_Res1;
        }
        else if (buildType == BuildingDetailType_Enum.BuildingDType_MineRes2)
        {
            mResType = ResourceType_Enum.ResourceType_Res2;
        }
        else if (buildType == BuildingDetailType_Enum.BuildingDType_Winery)
        {
            mResType = ResourceType_Enum.ResourceType_Wine;
        }
        
        mAnimationTimer = new Vector2[MAX_SLOT_COUNT];
        for (int index = 0; index < MAX_SLOT_COUNT; index++)
        {
            // x starts between 2 and 4 and must pass 6.5, so the first play comes 2.5 to 4.5
            // seconds in. This spreads out the starting moments of the animations; after that,
            // each one repeats every 6.5 seconds.
            mAnimationTimer[index] = new Vector2(UnityEngine.Random.Range(2f, 4f), 6.5f);
        }

        mEffectSockets = new GameObject[MAX_SLOT_COUNT];
        mParticleObjects = new GameObject[MAX_SLOT_COUNT];

        mInitialized = false;
    }


    public override void SyncMe(BuildingInfo bInfo)
    {
        base.SyncMe(bInfo);

        List<byte> recData = bInfo.data_bin.GetValue();
        // Only a payload of exactly 4 bytes is read as the stored amount, using BitConverter's
        // platform byte order. Any other payload, or none, means an empty store.
        if ((recData != null) && (recData.Count == 4))
        {
            mResource = System.BitConverter.ToUInt32(recData.ToArray(), 0);
        }
        else
        {
            mResource = 0;
        }

        mMaxStorage = BuildingInfoSpot.GetMineMaxStorage(BuildingTypeCode,level);
        mYield = BuildingInfoSpot.GetMineProduce(BuildingTypeCode, level);
        mSmallThreshold = BuildingInfoSpot.GetMineSmallCollect(BuildingTypeCode,level);
        mBigThreshold = BuildingInfoSpot.GetMineBigCollect(BuildingTypeCode,level);
    }


    public override void UpdateMe(float timePassed)
    {
        base.UpdateMe(timePassed);

        DoAnimation(timePassed);

        // Once the reap effect's time runs out, every spawned reap particle, on the main slot and
        // on the extra slots, is destroyed together.
        if (mParticleTime > 0)
        {
            mParticleTime -= timePassed;
            if (mParticleTime <= 0)
            {
                for (int index = 0; index < MAX_SLOT_COUNT; index++)
                {
                    if (mParticleObjects[index] != null)
                    {
                        GameObject.Destroy(mParticleObjects[index]);
                        mParticleObjects[index] = null;
                    }
                }
            }
        }

        // Nothing is produced while the building is under construction.
        if (nowStatus != BuildingStateType_Enum.BuildingStateType_Build)
        {
            mTick += timePassed;

            // Subtracting the interval keeps any extra time, so 61.5 seconds of ticks leave 1.5
            // toward the next yield. At most one yield is added per call.
            if (mTick > ProduceInterval)
            {
                mTick -= ProduceInterval;
                TryIncreaseStorage(mYield);
                UpdateSlotIcon();
            }
        }
    }

    /// <summary>
    /// 尝试增加矿仓储量
    /// </summary>
    /// <param name="increament"></param>
    private void TryIncreaseStorage(uint increament)
    {
        // Output is capped at the current storage limit, e.g. 950 stored, yield 100, limit 1000
        // gives 1000.
        mResource += increament;
        if (mResource > mMaxStorage)
        {
            mResource = mMaxStorage;
        }
    }

    /// <summary>
    /// 更新主槽和附属槽的状态以及可收获标示（主要由收获/资源量变化时触发）
    /// </summary>
    public void UpdateSlotIcon()
    {
        // Passes 0 when the player's own storage still has room for this resource and 3 when it
        // has none.
        float DARKTIME = GameManager.UserInfoMgr.GetResStorageMargin(mResType) > 0 ? 0 : 3;
        // An empty mine (one being built has no threshold) has nothing to reap.
        bool canReap = mResource > 0 && mResource >= mSmallThreshold;
        // Wine uses icon type 9 instead of its enum value; the other resources pass the enum value
        // directly.
        int type = mResType == ResourceType_Enum.ResourceType_Wine ? 9 : (int)mResType;
        GameHomeland.gCtl.SetSlotIcon(slotIndex, canReap, type, DARKTIME, 0);
        // Extra slots receive the same icon and state as the main slot.
        if (mExtraSlotIndices != null)
        {
            foreach (int index in mExtraSlotIndices)
            {
                GameHomeland.gCtl.SetSlotIcon(index, canReap, type, DARKTIME, 0);
            }
        }
    }

    public void ShowReapEffect()
    {
        //根据资源数 > big小 > small来选择播放不同特效
        EffectsName effectsName;
        // Res1 mines use the Res1 effects. Every other type, wine included, uses the Res2 effects.
        // The tier is chosen by comparing the amount left after collecting against the big and
        // small thresholds.
        if (mBuildingType == (int)BuildingDetailType_Enum.BuildingDType_MineRes1)
        {
            if (mResource >= mBigThreshold)
            {
                effectsName = EffectsName.Res1Reap3;
            }
            else if(mResource >= mSmallThreshold)
            {
                effectsName = EffectsName.Res1Reap2;
            }
            else
            {
                effectsName = EffectsName.Res1Reap1;
            }
        }
        else
        {
            if (mResource >= mBigThreshold)
            {
                effectsName = EffectsName.Res2Reap3;
            }
            else if(mResource >= mSmallThreshold)
            {
                effectsName =  EffectsName.Res2Reap2;
            }
            else
            {
                effectsName = EffectsName.Res2Reap1;
            }
        }

        int eplicitIndex = 0;
        GameObject prefab = BuildingModelHelper.GetEfxPrefab(effectsName);
        InstantiateReapEffect(eplicitIndex, prefab, attachedTransform);
        // Takes the effect duration from the particle in slot 0. If an earlier particle is still
        // there, InstantiateReapEffect keeps it and that one's time is used.
        mParticleTime = mParticleObjects[0].GetComponentInChildren<EfxTime>().TotalTime;

        if ( mExtraSlotIndices != null )
        {
            foreach (int index1 in mExtraSlotIndices)
            {
                InstantiateReapEffect(++eplicitIndex, prefab, GameHomeland.gCtl.GetBuildingSlot(index1).transform);
            }
        }
    }


    /// <summary>
    /// 显示领取动画，收获了多少资源(不兼容DEMO代码，参数列表有变化)
    /// </summary>
    /// <param name="margin"></param>
    private void ShowReapCount(uint margin)
    {
        // Shows at most what the player's storage can take, e.g. 500 stored with room for 300
        // shows 300.
        uint count = (mResource > margin ? margin : mResource);
        //资源类型
        UI_Type_Resources type = UI_Type_Resources.None;
        if (mResType == ResourceType_Enum.ResourceType_Res1)
        {
            type = UI_Type_Resources.Gold;
        }
        else if (mResType == ResourceType_Enum.ResourceType_Res2)
        {
            type = UI_Type_Resources.Crystal;
        }
        else if (mResType == ResourceType_Enum.ResourceType_Wine)
        {
            type = UI_Type_Resources.Wine;
            // Wine is scaled by the percentage WineSpeed and capped at this mine's storage limit,
            // matching the amount ForceReap grants. For example, 300 at a speed of 150 becomes
            // 450.
            count = (uint)(count * GameManager.UserInfoMgr.WineSpeed / 100);
            count = count > mMaxStorage ? mMaxStorage : count;
        }
        //找到离点击点最近的效果挂点(被点击的有可能是附属建筑）
        Vector3 target = GameHomeland.gCtl.GetHitpos();
        Vector3 origin = Slot.ActionPosition;
        // Starts from the main slot and switches to an extra slot only if that slot is strictly
        // closer to the hit point, by squared distance.
        float minSqrDist = Vector3.SqrMagnitude(target - origin);
        if ( mExtraSlotIndices != null )
        {
            foreach (int index1 in mExtraSlotIndices)
            {
                Vector3 pos = GameHomeland.gCtl.GetBuildingSlot(index1).ActionPosition;
                float sqrDist = Vector3.SqrMagnitude(target - pos);
                if ( sqrDist < minSqrDist)
                {
                    minSqrDist = sqrDist;
                    origin = pos;
                }
            }
        }
        //展示领取动效
        HomelandUIMnger.ShowReapEfx(type, (int)count, origin, new Vector3(0, -3, 0));
    }

    private void InstantiateReapEffect(int index, GameObject prefab, Transform attach)
    {
        // A slot that still holds a particle is left as it is, so repeated collects do not stack
        // effects.
        if (mParticleObjects[index] == null)
        {
            GameObject obj = GameObject.Instantiate(prefab) as GameObject;
            obj.transform.parent = attach;
            obj.transform.localPosition = Vector3.zero;

            mParticleObjects[index] = obj;
        }
    }

    /// <summary>
    /// 尝试领取矿仓中的东西
    /// </summary>
    private bool TryReapMe()
    {
        uint margin = GameManager.UserInfoMgr.GetResStorageMargin(mResType);

        // A full player storage blocks collecting. The warning is found by offsetting from
        // Res1FullReapError by the resource enum value minus one, so the warning entries must
        // follow the resource enum order.
        if (margin == 0)
        {
            HomelandMsgEnum msgNum = (HomelandMsgEnum)((int)HomelandMsgEnum.Res1FullReapError + (int)mResType - 1);

            GameManager._GMgr.ShowBuildingWarningInfo(msgNum, 2.0f);

            return false;
        }

        // The amount is shown before ForceReap reduces mResource. The effect and icon are updated
        // afterwards, so they reflect what remains.
        ShowReapCount(margin);
        ForceReap(margin,GameManager.TimeMgr.GetNowTimeBaseOnServer());
        ShowReapEffect();
        UpdateSlotIcon();

        return true;
    }


    public override void SetupMe(BuildingInfo bInfo, BuildingUpgradeInfo bUpInfo)
    {
        base.SetupMe(bInfo, bUpInfo);

        // Skipped after an offline castle upgrade, which has already credited idle output up to
        // now.
        if (mInitialized)
        {
            return;
        }

        int nowTime = GameManager.TimeMgr.GetNowTimeBaseOnServer();
        // Idle seconds become whole intervals plus a remainder. For example, 150 seconds with
        // yield 10 adds 20 and leaves mTick at 30.
        int idleTime = Mathf.Max(0, nowTime - lastIdleTime);
        float times = Mathf.Floor(idleTime / 60);
        TryIncreaseStorage((uint)(times * mYield));
        mTick = Mathf.Max( 0, idleTime - times * 60);
        UpdateExtraSlots();
        UpdateSlotIcon();
    }

    /// <summary>
    /// 建筑升级时，重置动画计时
    /// </summary>
    public override void UpgradeMeNoCheck()
    {
        base.UpgradeMeNoCheck();

        for (int index = 0; index < MAX_SLOT_COUNT; index++)
        {
            // Setting x equal to y makes the next DoAnimation call pass the strict threshold, so
            // every animation replays at once after an upgrade.
            mAnimationTimer[index].x = mAnimationTimer[index].y;
        }
    }

    /// <summary>
    /// 播放主体建筑中的动画(播放矿生产动画，选择雷神相关特效，运行矿生产鬼火）
    /// </summary>
    /// <param name="timePassed"></param>
    private void DoAnimation(float timePassed)
    {
        if (mAnimComponents == null)
        {
            // Collected lazily from the current model. Each Animation's index also indexes
            // mAnimationTimer and mEffectSockets, and its "Socket_001" child becomes the effect
            // anchor.
            mAnimComponents = attachedTransform.GetComponentsInChildren<Animation>();
            for (int index = 0; index < mAnimComponents.Length; index++)
            {
                mEffectSockets[index] = GameHelper.FindGameObjectRecursive(mAnimComponents[index].gameObject, "Socket_001");
            }
        }

        for (int index = 0, total = mAnimComponents.Length; index < total; index++)
        {
            Animation comp = mAnimComponents[index];

            mAnimationTimer[index].x += timePassed;

            if (mAnimationTimer[index].x > mAnimationTimer[index].y)
            {
                mAnimationTimer[index].x = 0;

                comp.Play("Working");

                // Res1 mines spawn the gold working effect and tint the "Head" material, then
                // later return it to zero. All other types take the crystal branch: one effect
                // that follows the socket, then a burst.
                if (BuildingTypeCode == BuildingDetailType_Enum.BuildingDType_MineRes1)
                {
                    #region//雷神
                    //金矿动画相关(core animation)
                    float delayTime = 0.5f;
                    //特效
                    Harmonic.Spawner spawner = new Harmonic.Spawner("Efx/HomeLand/Construction/Gold_Working");
                    Harmonic.PerformHandler performerEfx1 = new Harmonic.PerformHandler(spawner, attachedTransform.gameObject);
                    performerEfx1.Show(delayTime + 0.2f, mEffectSockets[index], Vector3.zero);
                    performerEfx1.Destroy(delayTime + 6.0f);
                    performerEfx1.Start();

                    //材质
                    Harmonic.MaterialHandler materialPerformer = new Harmonic.MaterialHandler(attachedTransform.gameObject);
                    materialPerformer.MaterialParamChange(delayTime + 0.5f, 1.0f, "Head", "_Color", new Vector4(1.2f, 0.1f, 0.0f, 0.0f));
                    materialPerformer.MaterialParamChange(delayTime + 4.5f, 0.5f, "Head", "_Color", Vector4.zero);
                    materialPerformer.Start();
                    #endregion
                }
                else
                {
                    #region//青鸟
                    //晶矿动画相关(core animation)
                    float delayTime = 0.66f;
                    //特效1
                    Harmonic.Spawner spawner = new Harmonic.Spawner("Efx/HomeLand/Construction/Crystal_Working");
                    Harmonic.PerformHandler performerEfx1 = new Harmonic.PerformHandler(spawner, attachedTransform.gameObject);
                    //开始
                    performerEfx1.Show(delayTime, mEffectSockets[index], Vector3.zero);
                    //挂接
                    performerEfx1.Follow(delayTime + 1.33f, 0.66f, mEffectSockets[index]);
                    //结束
                    performerEfx1.Destroy(delayTime + 2.8f);
                    //启动
                    performerEfx1.Start();

                    //特效2 
                    delayTime = 3.46f;
                    spawner = new Harmonic.Spawner("Efx/HomeLand/Construction/Crystal_Burst");
                    Harmonic.PerformHandler performerEfx2 = new Harmonic.PerformHandler(spawner, attachedTransform.gameObject);
                    performerEfx2.Show(delayTime, mEffectSockets[index], Vector3.zero);
                    performerEfx2.Destroy(delayTime + 2.0f);
                    performerEfx2.Start();
                    #endregion
                }
            }
        }
    }


    protected override void OnLevelUp()
    {
        base.OnLevelUp();

        // Levelling up ends construction, so production in UpdateMe resumes.
        nowStatus = BuildingStateType_Enum.BuildingStateType_Working;

        mMaxStorage = BuildingInfoSpot.GetMineMaxStorage(BuildingTypeCode, level);
        mYield = BuildingInfoSpot.GetMineProduce(BuildingTypeCode, level);
        mSmallThreshold = BuildingInfoSpot.GetMineSmallCollect(BuildingTypeCode, level);
        mBigThreshold = BuildingInfoSpot.GetMineBigCollect(BuildingTypeCode, level);

        UpdateExtraSlots();

        // Cleared so that DoAnimation collects the Animations again from the upgraded model on its
        // next call.
        mAnimComponents = null;
    }

    public override bool ClickMe()
    {
        // A click collects only when the collect flag icon is showing. A successful collect
        // returns false and skips the base click; otherwise the base click runs.
        if (mSlot.FlagIconShowed)
        {
            if (TryReapMe())
            {
                return false;
            }
        }
        return base.ClickMe();
    }

    public override void ShowFunction(bool bFromUI)
    {
        // The winery opens the cellar screen instead of the base building function.
        if (mResType == ResourceType_Enum.ResourceType_Wine)
        {
            HomelandUIMnger.Push(UI_Manager.UI_ObjectType.ResObject_Cellar, UIOpenOption.None);
        }
        else
        {
            base.ShowFunction(bFromUI);
        }
    }

    ///  城堡一键升级资源矿预留接口
    /// *********************************************************************
    public void UpgradeByCastle(bool online, int upgradeTime)
    {
        P_CZ_UpgradeBuilding_Req req = new P_CZ_UpgradeBuilding_Req();
        req.instID.SetValue((uint)mBuildingType);
        GameManager.NetMgr.SendNetMessage(req);

        // The player's free storage is read once, before any output is added, and limits the
        // single collect below.
        uint margin = GameManager.UserInfoMgr.GetResStorageMargin(mResType);
        if (online)
        {   //在线升级，直接领取所有资源，刷新状态
            // Online: everything collectable is gathered at the current server time and the build
            // completes straight away.
            ForceReap(margin, GameManager.TimeMgr.GetNowTimeBaseOnServer());
            BuildComplete(true);
        }
        else
        {   //离线升级，计算收集到升级时间/升级过程的资源/升级完成的资源
            // Offline: output is credited from the last collect up to the upgrade time and
            // gathered at that moment, which moves lastIdleTime to upgradeTime. Output from the
            // upgrade time until now then stays in the mine. mInitialized stops a later SetupMe
            // from counting idle time again.
            int totalTime = Mathf.Max(0,upgradeTime - lastIdleTime);
            float times = Mathf.Floor(totalTime / 60);
            TryIncreaseStorage((uint)(times * mYield));
            ForceReap(margin, upgradeTime);
            //设置完成状态
            BuildComplete(false);
            totalTime = Mathf.Max(0,GameManager.TimeMgr.GetNowTimeBaseOnServer() - upgradeTime);
            times = Mathf.Floor(totalTime / 60);
            TryIncreaseStorage((uint)(times * mYield));
            mTick = Mathf.Max( 0, totalTime - times * 60);
            mInitialized = true;
        }

        P_CZ_CompleteUpgradeBuilding_Req completReq = new P_CZ_CompleteUpgradeBuilding_Req();
        completReq.instID.SetValue((uint)mBuildingType);
        GameManager.NetMgr.SendNetMessage(completReq);
        UpdateSlotIcon();
    }

    /// <summary>
    /// 强制执行领取操作
    /// </summary>
    /// <param name="margin"></param>
    private void ForceReap(uint margin, int timeStamp)
    {
        // Collects the smaller of the stored amount and the room in the player's storage; the rest
        // stays in the mine.
        uint recePure = (mResource > margin ? margin : mResource);
        mResource -= recePure;
        if (mResType == ResourceType_Enum.ResourceType_Wine)
        {
            recePure = (uint)(recePure * GameManager.UserInfoMgr.WineSpeed / 100);
            recePure = recePure > mMaxStorage ? mMaxStorage : recePure;
        }

        //向上层汇报请求，资源被领取（修改当前缓存的、以及服务器的值）
        P_CZ_CollectResources_Req req = new P_CZ_CollectResources_Req();
        req.buildingType.SetValue((uint)mBuildingType);
        req.collectResNum.SetValue(recePure);
        req.retainNum.SetValue(mResource);
        // The request is sent even when nothing was collected. It reports both the gathered amount
        // and what is left in the mine.
        GameManager.NetMgr.SendNetMessage(req);

        //增加资源量
        if (recePure > 0)
        {
            GameManager.UserInfoMgr.GainResource(mResType, recePure);
            GameManager.UserInfoMgr.flagUpdateResource = true;
        }


        //计时相关置零
        mTick = 0;

        Debug.Log("last:" + lastIdleTime + " now: " + timeStamp + "@" + level + " of " + BuildingTypeCode);
        lastIdleTime = timeStamp;
    }

    //安装相关
    private void UpdateExtraSlots()
    {
        // A null list means the mine uses only its main slot; each method that loops over extra
        // slots checks for this.
        mExtraSlotIndices = BuildingInfoSpot.GetMineExtraSlots(BuildingTypeCode, level);
        if (mExtraSlotIndices == null)
        {
            return;
        }
        foreach (int index in mExtraSlotIndices)
        {
            GameBuildingSlot gbs = GameHomeland.gCtl.GetBuildingSlot(index);
            if (gbs != null)
            {
                // Links each extra slot to this building so clicks there reach the same mine.
                gbs.SetBuilding(this);
            }
        }
    }

    public void BeRobbed(GameObject blastPrefab, AudioClip blastSE)
    {
        UI_Plunder_Data ui = HomelandUIMnger.GetUI(UI_Manager.UI_ObjectType.ResObject_Plunder) as UI_Plunder_Data;
        Vector3 Target;
        string efxName;
        if (mResType == ResourceType_Enum.ResourceType_Res1)
        {
            Target = ui.Get_Play_ResGold_Pos();
            efxName = "Efx/HomeLand/CollectResource/HomeLand_Rob_Gold_II";
        }
        else
        {
            Target = ui.Get_Play_ResCrystal_Pos();
            efxName = "Efx/HomeLand/CollectResource/HomeLand_Rob_Crystal_II";
        }
        // A z of 40 is used as the distance from the camera when ScreenToWorldPoint converts the
        // UI position.
        Target.z = 40f;
        Vector3 screenPos = Camera.main.ScreenToWorldPoint(Target);
        float duringTime = InstantiateRobberyEffect(efxName,screenPos);
        // "OnRobberyBegin" is broadcast once the first effect has finished its flight.
        mSlot.StartCoroutine(DelayCoroutine(duringTime));
        Demolish(blastPrefab, blastSE);

        // Unity runs a coroutine up to its first yield right away. With no extra slots, the
        // damaged model is therefore swapped in during this call.
        mSlot.StartCoroutine(BeRobbedOneByOne(efxName,screenPos,blastPrefab,blastSE,0.4f));
    }

    System.Collections.IEnumerator DelayCoroutine(float delayTime)
    {
        yield return new WaitForSeconds(delayTime);
        HomelandUIMnger.BroadCast("OnRobberyBegin");
    }

    System.Collections.IEnumerator BeRobbedOneByOne(string efxName, Vector3 pos, GameObject blastPrefab, AudioClip blastSE,float interval)
    {
        const int cutOffIndex = 0;
        // Each extra slot gets its own flying effect and blast, 0.4 seconds apart. Demolish places
        // every blast at the main building's position.
        if (mExtraSlotIndices != null && mExtraSlotIndices.Count > cutOffIndex)
        {
            int count = mExtraSlotIndices.Count;
            int i = cutOffIndex;
            do
            {
                yield return new WaitForSeconds(interval);
                GameBuildingSlot slot = GameHomeland.gCtl.GetBuildingSlot(mExtraSlotIndices[i]);
                InstantiateRobberyEffect(efxName, pos);
                Demolish(blastPrefab, blastSE);
                i++;
            } while (i < count);
        }

        mSlot.ChangeModel(BuildingModelHelper.GetBuildingDamagedModel(BuildingTypeCode));
    }

    private float InstantiateRobberyEffect(string efxName, Vector3 target)
    {
        Harmonic.Spawner spawner = new Harmonic.Spawner(efxName);
        Harmonic.PerformHandler performerEfx = new Harmonic.PerformHandler(spawner, mSlot.gameObject);
        performerEfx.Show(0f, Vector3.up);
        // The flight time grows with distance at 66 units per second, so 132 units take 2 seconds.
        // The effect is removed 0.2 seconds after it lands.
        float durTime = (target - attachedTransform.position).magnitude / 66.0f;
        performerEfx.HermiteCurve(0.0f, durTime, target, Vector3.zero, 80f, 1.2f, 100f,0f);
        performerEfx.Destroy(durTime + 0.2f);
        performerEfx.Start();

        return durTime;
    }

    private void Demolish(GameObject blastPrefab, AudioClip blastSE)
    {
        GameObject.Instantiate(blastPrefab, attachedTransform.position, Quaternion.identity);
        AudioPlayer audio = AudioManager.GetSEPlayer(mSlot.gameObject);
        audio.SetAudioClip(blastSE);
        audio.Play(0.0f, 1.0f, false);
    }
}
