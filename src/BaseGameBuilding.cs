/*
 * Runs a homeland building through its life: idle, timed build or upgrade, a working timer, and
 * the model, scaffold and effect objects placed under its slot's transform. UpdateMe is called
 * each tick with elapsed seconds and moves mWorkTime toward mTotalTime. Each advance reprices the
 * diamond speed-up and refreshes the progress bar, and on reaching the total it sends a completion
 * request and runs BuildComplete, which raises the level, swaps the model and removes the
 * attachments. SyncMe, SetupMe and SetupMeByBrief load server data, and SetupMe finishes at once
 * any build whose end time has already passed. The Slot setter must run before anything that
 * touches mSlot or attachedTransform. PlayerCastle changes the menus and the level-up side
 * effects, and tries to upgrade its mines when a build completes.
 */
using System.Collections.Generic;
using inch.dramevo;

/// <summary>
/// The virtual members are hooks for subclasses; PlayerCastle's overrides of OnLevelUp and
/// BuildComplete call the base version first, so base state is already updated when their extra
/// steps run.
/// </summary>
public class BaseGameBuilding : IGameBuilding
{
    /// <summary>
    /// Instance id; it is the argument PeekCmd packs into the speed-up, cancel and destroy
    /// commands.
    /// </summary>
    protected uint id;
    protected int slotIndex;
    protected int buildingInfoUiIndex;

    /// <summary>
    /// Integer form of BuildingDetailType_Enum; it is also the key for new-status entries, UI
    /// lookups, table reads and the cached MyBuildInfo entry.
    /// </summary>
    protected int mBuildingType;
    protected BuildingStateType_Enum nowStatus;
    protected UnityEngine.Bounds mBounds;

    /// <summary>
    /// Elapsed and total seconds of the current timer; WorkRate and WorkRemainTime are derived from
    /// this pair, and the timers stop advancing once mWorkTime reaches mTotalTime.
    /// </summary>
    protected double mWorkTime;
    protected double mTotalTime;

    protected int level;

    /// <summary>
    /// Button position that shows the speed-up price; GetIn resets it to 0, SetSpdUpButton sets it,
    /// and UpdateDiaCostValue does nothing while it is below 1.
    /// </summary>
    protected int DiaButtonPos;
    protected int mDiamondCost;
    /// <summary>
    /// Handle returned by HomelandUIMnger.AddWorkBar; -1 means no bar exists, and every place that
    /// creates a bar checks for -1 first so a building never gets a second bar.
    /// </summary>
    protected int progressObjID = -1;

    /// <summary>
    /// Number is not an attachment kind; it is the count of the kinds above it and sizes
    /// mAttachments.
    /// </summary>
    protected enum AttachmentType
    {
        Scaffold,
        ConstructEfx,
        Number
    }
    /// <summary>
    /// One slot per attachment kind, indexed by the enum value; Attach fills a slot and Dettach
    /// destroys its object and empties it.
    /// </summary>
    private UnityEngine.GameObject[] mAttachments;
    private UnityEngine.GameObject mNewIconObj;

    /// <summary>
    /// Shared across all buildings and looked up lazily on first use; ChangeSelectMat and
    /// UnselectMe compare renderer shaders against them.
    /// </summary>
    private static UnityEngine.Shader smShaderSpecified = null;
    private static UnityEngine.Shader smShaderSelected = null;

    /// <summary>
    /// Materials saved from the model before the first selection swap, so UnselectMe can put them
    /// back; BuildComplete refreshes mBaseMat from the new model.
    /// </summary>
    private UnityEngine.Material mBaseMat;
    private UnityEngine.Material mBaseAniMat;

    /// <summary>
    /// Starts idle at level 0 with no timers; type, slot index and level come later from SyncMe,
    /// SetupMeByBrief or a subclass constructor.
    /// </summary>
    public BaseGameBuilding(uint idValue)
    {
        id = idValue;

        nowStatus = BuildingStateType_Enum.BuildingStateType_Normal;

        level = 0;

        buildingInfoUiIndex = -1;

        mWorkTime = mTotalTime = 0;

        mAttachments = new UnityEngine.GameObject[(int)AttachmentType.Number];
    }

    public uint ID
    {
        get { return id; }
        set { id = value; }
    }
    public int SlotIndex
    {
        get { return slotIndex; }
        set { slotIndex = value; }
    }

    public int BuildingType
    {
        get { return mBuildingType; }
    }
    public BuildingDetailType_Enum BuildingTypeCode
    {
        get { return (BuildingDetailType_Enum)mBuildingType; }
    }
    public BuildingStateType_Enum NowStatus
    {
        get { return nowStatus; }
        set { nowStatus = value; }
    }

    public UnityEngine.Bounds Bound
    {
        get { return mBounds; }
    }
    /// <summary>
    /// The table gives a width and a height; with (4, 6) the center becomes (0, 3, 0) and the size
    /// (4, 6, 4). That puts the box on the ground with a square footprint. mSlot must be assigned,
    /// since the slot is asked to recompute its own bounds afterwards.
    /// </summary>
    protected void ResetBoundingBox()
    {
        UnityEngine.Vector2 size2D = BuildingInfoSpot.GetBuildingModelBoundBox(
            BuildingTypeCode,
            level);

        mBounds.center = new UnityEngine.Vector3(0, size2D.y * 0.5f, 0);
        mBounds.size = new UnityEngine.Vector3(size2D.x, size2D.y, size2D.x);

        mSlot.UpdateBounds();
    }

    /// <summary>
    /// Only an idle building can start; any other status returns false and changes nothing.
    /// Duration is the level-0 build time scaled by the building buff ratio, for example 600 × 0.9
    /// = 540 seconds.
    /// </summary>
    public virtual bool BuildMe()
    {
        if (nowStatus != BuildingStateType_Enum.BuildingStateType_Normal)
            return false;

        nowStatus = BuildingStateType_Enum.BuildingStateType_Build;
        mWorkTime = 0;
        mTotalTime = BuildingInfoSpot.GetBuildTime(BuildingTypeCode, 0) * BuildingInfoSpot.GetCharBuffRatio(CharacterBuffType.CBT_BUILDING);

        // An existing bar is kept as it is; a new one is created only when none is attached.
        if (progressObjID == -1)
        {
            progressObjID = HomelandUIMnger.AddWorkBar(
            attachedTransform.gameObject,
            this.WorkRemainTime,
            this.WorkRate,
            UI_Type_Icon.None,
            mBuildingType);
        }

        ResetBoundingBox();

        // Scaffold and effect are attached after the bounds reset; BuildComplete destroys both
        // again through Dettach when the build ends online.
        Attach(AttachmentType.Scaffold);
        Attach(AttachmentType.ConstructEfx);

        HomelandUIMnger.BroadCast("OnBuildingUpdate", mBuildingType);

        return true;
    }

    //跳过状态判断
    public virtual void UpgradeMeNoCheck()
    {
        // Skips any status check, so it can restart a timer that is already running. The duration
        // uses the current level's build time, which is the cost of reaching the next level.
        // Unlike BuildMe, an existing bar is updated in place.
        nowStatus = BuildingStateType_Enum.BuildingStateType_Upgrade;
        mWorkTime = 0;
        mTotalTime = BuildingInfoSpot.GetBuildTime(BuildingTypeCode, this.level) * BuildingInfoSpot.GetCharBuffRatio(CharacterBuffType.CBT_BUILDING);

        if (progressObjID == -1)
        {
            progressObjID = HomelandUIMnger.AddWorkBar(
            attachedTransform.gameObject,
            this.WorkRemainTime,
            this.WorkRate,
            UI_Type_Icon.None,
            mBuildingType);
        }
        else
        {
            HomelandUIMnger.UpdateWorkBar(
                progressObjID,
                this.WorkRemainTime,
                this.WorkRate,
                UI_Type_Icon.None,
                0);
        }

        ResetBoundingBox();

        Attach(AttachmentType.Scaffold);
        Attach(AttachmentType.ConstructEfx);

        HomelandUIMnger.BroadCast("OnBuildingUpdate", mBuildingType);
    }

    public int Level
    {
        get { return level; }
    }
    public int DiaCost
    {
        get { return mDiamondCost; }
    }
    /// <summary>
    /// Waits until HomelandUIMnger.FlagSecPassed is set and a speed-up button position is known.
    /// The price is always recomputed, but the button is only rewritten while this building is the
    /// selected slot's building.
    /// </summary>
    public virtual void UpdateDiaCostValue()
    {
        if (!HomelandUIMnger.FlagSecPassed)
            return;

        if (DiaButtonPos < 1)
            return;

        UpdateDiaCost();

        if (GameHomeland.gCtl.nowSelectedSlot != null && GameHomeland.gCtl.nowSelectedSlot.BuildingPt == this)
        {
            UI_HomeLand_Manager.SetButtonList_ButtonInfo(
                    HomelandUIMnger.UiOwnerHomeLand,
                    DiaButtonPos,
                    GameHomeland.gCtl.gameObject,
                    "SendHomelandAct", HomelandUIMnger.PeekCmd(HomelandActCode.ShowSpendMoneyConfirmWnd, (int)id),
                    BuildingActBtnName.SpdUp,
                    UI_Type_Resources.Diamond,
                    mDiamondCost);
        }
    }
    /// <summary>
    /// Price is remaining seconds divided by the per-diamond seconds from the table, rounded up:
    /// with 125 s left and 60 s per diamond, ceil(2.08) = 3. Max(0, …) keeps an overrun timer from
    /// going negative, and every other status costs 0.
    /// </summary>
    public void UpdateDiaCost()
    {
        if (nowStatus == BuildingStateType_Enum.BuildingStateType_Build ||
            nowStatus == BuildingStateType_Enum.BuildingStateType_Upgrade ||
            nowStatus == BuildingStateType_Enum.BuildingStateType_Working)
        {
            float wastTime = UnityEngine.Mathf.Max(0, (float)(mTotalTime - mWorkTime));
            int tDPerSec = BuildingInfoSpot.GetBuildInfo(BuildingTypeCode, BuildingInfoEnum.DaimondPerOffset, level);
            mDiamondCost = UnityEngine.Mathf.CeilToInt(wastTime / tDPerSec);
        }
        else
        {
            mDiamondCost = 0;
        }
    }
    /// <summary>
    /// Advances a build or upgrade timer. Completion fires on the tick that first reaches the
    /// total; after that the status is no longer build or upgrade, so UpdateMe stops calling here.
    /// </summary>
    protected virtual void BuildUpdate(float timePassed)
    {
        if (mWorkTime <= mTotalTime)
        {
            mWorkTime += timePassed;
            UpdateDiaCost();
            if (mWorkTime >= mTotalTime)
            {
                // Snapping to the total makes WorkRate end at exactly 1 and WorkRemainTime at 0.
                mWorkTime = mTotalTime;

                // Status must be read before BuildComplete, because OnLevelUp inside it resets the
                // status to Normal.
                if (nowStatus == BuildingStateType_Enum.BuildingStateType_Build)
                {
                    SendCompleteConstructRequest(mBuildingType);
                }
                else
                {
                    SendCompleteUpgradeRequest(mBuildingType);
                }

                this.BuildComplete();

                JokerEventSender.SendCompleteBuilding((BuildingDetailType_Enum)mBuildingType);
            }
        }

        // After completion BuildComplete has already destroyed the bar and set progressObjID to
        // -1, so this refresh is skipped on that tick.
        if (HomelandUIMnger.FlagSecPassed && progressObjID != -1)
        {
            HomelandUIMnger.UpdateWorkBar(
                progressObjID,
                this.WorkRemainTime,
                WorkRate,
                UI_Type_Icon.None,
                mBuildingType);
        }
    }
    /// <summary>
    /// Working timers only count up and reprice; reaching the total triggers nothing here, and the
    /// bar keeps being refreshed while it exists.
    /// </summary>
    protected virtual void WorkUpdate(float timePassed)
    {
        if (mWorkTime < mTotalTime)
        {
            mWorkTime += timePassed;

            UpdateDiaCost();
        }
        if (HomelandUIMnger.FlagSecPassed && progressObjID != -1)
        {
            HomelandUIMnger.UpdateWorkBar(
                progressObjID,
                this.WorkRemainTime,
                WorkRate,
                UI_Type_Icon.None,
                mBuildingType);
        }
    }

    /// <summary>
    /// Two separate checks rather than else-if; a finished build leaves the status Normal, so the
    /// working branch cannot also run on the same tick.
    /// </summary>
    public virtual void UpdateMe(float timePassed)
    {
        if (nowStatus == BuildingStateType_Enum.BuildingStateType_Build ||
            nowStatus == BuildingStateType_Enum.BuildingStateType_Upgrade)
        {
            BuildUpdate(timePassed);
        }
        if (nowStatus == BuildingStateType_Enum.BuildingStateType_Working)
        {
            WorkUpdate(timePassed);
        }
    }

    /////Model解決法

    public void ChangeModel(BuildingDetailType_Enum typeCode)
    {
        // Does nothing until a slot has been assigned.
        if (null == attachedTransform)
            return;

        //destroy old model
        UnityEngine.Transform oldModelObj = null;
        // Model objects are the children whose name starts with 'C'. Unparenting removes a child
        // from childCount at once, while Destroy only takes effect later, so c -= 1 revisits the
        // index the next child has shifted into.
        for (int c = 0; c < attachedTransform.childCount; ++c)
        {
            UnityEngine.Transform tmpT = attachedTransform.GetChild(c);
            if (tmpT.name[0] == 'C')
            {
                oldModelObj = tmpT;
                tmpT.parent = null;
                UnityEngine.Object.Destroy(tmpT.gameObject);
                c -= 1;
            }
        }

        //instantiate new model
        UnityEngine.GameObject newModel;
        UnityEngine.GameObject prefab;
        // The wishing tree and the pit always use their level-1 model, whatever their level.
        if (typeCode == BuildingDetailType_Enum.BuildingDType_WishingTree
            || typeCode == BuildingDetailType_Enum.BuildingDType_Pit)
            prefab = BuildingModelHelper.GetBuildingModel(typeCode, 1);
        else
            prefab = BuildingModelHelper.GetBuildingModel(typeCode, level);
        newModel = (UnityEngine.GameObject)UnityEngine.Object.Instantiate(prefab);

        newModel.transform.parent = attachedTransform;
        // The fixed name "C" is how this method, the selection material swaps and BuildComplete
        // find the model again.
        newModel.name = "C";
        newModel.transform.localPosition = UnityEngine.Vector3.zero;
        newModel.transform.localRotation = UnityEngine.Quaternion.identity;
    }

    /// <summary>
    /// Instantiates the scaffold or construction-effect prefab for the current type and level at
    /// the slot's origin and records it in the slot for its kind. A null prefab leaves that slot as
    /// it was.
    /// </summary>
    private void Attach(AttachmentType atype)
    {
        UnityEngine.GameObject attachPrefab = null;

        if (atype == AttachmentType.Scaffold)
            attachPrefab = BuildingModelHelper.GetBuildingScaffoldModel(
                BuildingTypeCode,
                level);

        else if (atype == AttachmentType.ConstructEfx)
            attachPrefab = BuildingModelHelper.GetBuildingConstructEffect(
                BuildingTypeCode);

        if (attachPrefab == null)
            return;

        UnityEngine.GameObject go = UnityEngine.Object.Instantiate(
            attachPrefab)
            as UnityEngine.GameObject;

        go.transform.parent = attachedTransform;
        go.transform.localPosition = UnityEngine.Vector3.zero;

        int atypei = (int)atype;
        mAttachments[atypei] = go;
    }
    /// <summary>
    /// Does nothing when the slot is empty; clearing it after Destroy makes repeated calls
    /// harmless.
    /// </summary>
    private void Dettach(AttachmentType atype)
    {
        int atypei = (int)atype;
        UnityEngine.GameObject go = mAttachments[atypei];

        if (go != null)
        {
            UnityEngine.Object.Destroy(go);
            mAttachments[atypei] = null;
        }
    }

    private void AttachBuildingNewIcon()
    {
        mNewIconObj = HomelandUIMnger.AddNewBubble(this.AttachedTransform.transform);
    }
    /// <summary>
    /// Safe to call when no bubble exists; it always ends with the reference cleared.
    /// </summary>
    protected void DettachBuildingNewIcon()
    {
        if (mNewIconObj != null)
            UnityEngine.Object.Destroy(mNewIconObj);

        mNewIconObj = null;
    }

    /// <summary>
    /// Walks the direct children of the "C" model and skips those whose name ends in 'w' or 'W'.
    /// Only a child whose first renderer still uses the Mobile/Diffuse shader is swapped, so
    /// selecting twice cannot save the selection material as the original. A single saved material
    /// per renderer kind stands in for every part.
    /// </summary>
    protected void ChangeSelectMat(UnityEngine.Material newMat)
    {
        if (smShaderSpecified == null)
            smShaderSpecified = NGUITools.findShader("Mobile/Diffuse");

        UnityEngine.Transform t1 = attachedTransform.FindChild("C");
        if (t1 != null)
        {
            int childs = t1.childCount;
            for (int i = 0; i < childs; ++i)
            {
                UnityEngine.Transform t2 = t1.GetChild(i);
                char c2 = t2.name[t2.name.Length - 1];
                if (c2 == 'w' || c2 == 'W')
                {
                    continue;
                }

                UnityEngine.Renderer tempRenderer = t2.GetComponentInChildren<UnityEngine.Renderer>();

                UnityEngine.MeshRenderer m1 = tempRenderer as UnityEngine.MeshRenderer;
                UnityEngine.SkinnedMeshRenderer m2 = tempRenderer as UnityEngine.SkinnedMeshRenderer;

                if (m1 != null &&
                    m1.sharedMaterial.shader == smShaderSpecified)
                {
                    if (mBaseMat == null)
                    {
                        // Reading .material gives a per-renderer instance, which keeps the
                        // original texture, color and light texture for the restore.
                        mBaseMat = m1.material;
                    }

                    // newMat is the shared selection material passed in by SelectMe; its texture,
                    // color and light texture are overwritten with this building's values on every
                    // call.
                    newMat.mainTexture = mBaseMat.mainTexture;
                    if (mBaseMat.HasProperty("_Color"))
                        newMat.SetColor("_Color", mBaseMat.GetColor("_Color"));
                    if (mBaseMat.HasProperty("_LightTex") && newMat.HasProperty("_LightTex"))
                        newMat.SetTexture("_LightTex", mBaseMat.GetTexture("_LightTex"));

                    m1.material = newMat;
                }
                else if (m2 != null &&
                    m2.sharedMaterial.shader == smShaderSpecified)
                {
                    if (mBaseAniMat == null)
                    {
                        mBaseAniMat = m2.material;
                    }

                    newMat.mainTexture = mBaseAniMat.mainTexture;
                    if (mBaseAniMat.HasProperty("_Color"))
                        newMat.SetColor("_Color", mBaseAniMat.GetColor("_Color"));
                    if (mBaseAniMat.HasProperty("_LightTex") && newMat.HasProperty("_LightTex"))
                        newMat.SetTexture("_LightTex", mBaseAniMat.GetTexture("_LightTex"));

                    m2.material = newMat;
                }
            }
        }
    }

    public virtual void SelectMe()
    {
        ChangeSelectMat(GameHomeland.gCtl.selectionMat);
    }

    /// <summary>
    /// Reverses ChangeSelectMat with the same child walk and 'w'/'W' skip. It restores the saved
    /// materials on renderers whose shared shader is the homeland house shader, then calls the
    /// UnselectMeImp hook.
    /// </summary>
    public void UnselectMe()
    {
        if (smShaderSelected == null)
            smShaderSelected = NGUITools.findShader(
                "JokerShaders/Scene/UnityBaked_Homeland_House");

        UnityEngine.Transform t1 = attachedTransform.FindChild("C");

        if (t1 != null)
        {
            int childs = t1.childCount;
            for (int i = 0; i < childs; ++i)
            {
                UnityEngine.Transform t2 = t1.GetChild(i);

                char c2 = t2.name[t2.name.Length - 1];
                if (c2 == 'w' || c2 == 'W')
                {
                    continue;
                }

                UnityEngine.Renderer tempRenderer = t2.GetComponentInChildren<UnityEngine.Renderer>();

                UnityEngine.MeshRenderer m1 = tempRenderer as UnityEngine.MeshRenderer;
                UnityEngine.SkinnedMeshRenderer m2 = tempRenderer as UnityEngine.SkinnedMeshRenderer;

                if (m1 != null &&
                    m1.sharedMaterial.shader == smShaderSelected)
                {
                    m1.material = mBaseMat;
                }
                else if (m2 != null &&
                    m2.sharedMaterial.shader == smShaderSelected)
                {
                    m2.material = mBaseAniMat;
                }
            }
        }

        UnselectMeImp();
    }

    /// <summary>
    /// Empty hook for subclasses; it runs at the end of UnselectMe.
    /// </summary>
    public virtual void UnselectMeImp()
    {
    }

    /// <summary>
    /// online is false when SetupMe finds the build already over at load. In that case no scaffold
    /// was attached and no completion effect is played. The bar is destroyed first, then OnLevelUp
    /// raises the level, so the model fetched afterwards is the new level's.
    /// </summary>
    public virtual void BuildComplete(bool online = true)
    {
        if (progressObjID != -1)
        {
            HomelandUIMnger.DestroyWorkBar(progressObjID);
            progressObjID = -1;
        }

        HomelandUIMnger.NeedUpdateNewBuildingState = true;
        // Marks this building as the one just finished, and sets a flag that the new-building
        // state needs refreshing.
        HomelandUIMnger.UpgradePt = this;

        ResetBoundingBox();
        OnLevelUp();

        HomelandUIMnger.BroadCast("BuildingUpdate");

        mSlot.ChangeModel(BuildingModelHelper.GetBuildingModel(BuildingTypeCode, level));

        if (online)
        {
            Dettach(AttachmentType.Scaffold);
            Dettach(AttachmentType.ConstructEfx);

            //play construct complete effect
            GameHomeland.gCtl.AddParticle("Efx/HomeLand/Construction/Building_Destruct",
                attachedTransform.position);
        }


        // Takes the material of the first model child whose name starts with "CMB" as the new
        // original for UnselectMe; non-matching children are skipped, and the loop breaks at the
        // first match.
        UnityEngine.Transform t1 = attachedTransform.Find("C");
        for (int i = 0; i < t1.childCount; i++)
        {
            UnityEngine.Transform t = t1.GetChild(i);
            if (!t.name.StartsWith("CMB"))
                continue;
            else
            {
                mBaseMat = t.GetComponentInChildren<UnityEngine.MeshRenderer>().material;
            }
            break;
        }


        HomelandUIMnger.BroadCast("OnBuildingUpdate", mBuildingType);
    }

    /// <summary>
    /// Seconds value from the server's last action time; SetupMe overwrites it with the end time of
    /// a build that finished while offline, and PlayerCastle hands it to mine upgrades.
    /// </summary>
    protected int lastIdleTime;
    public int LastIdleTime
    {
        get { return lastIdleTime; }
    }

    /// <summary>
    /// Returns the building to Normal and adds one level. Reaching level 1 means the first
    /// construction is done, so the type is registered and saved as new and a bubble shown, unless
    /// it is already listed. The cached MyBuildInfo entry is then matched by type, and only the
    /// first match gets the new level.
    /// </summary>
    protected virtual void OnLevelUp()
    {
        nowStatus = BuildingStateType_Enum.BuildingStateType_Normal;
        ++level;

        if (level == 1)
        {
            NewStatusMgr nsIns = NewStatusMgr.GetInstance();
            BuildingDetailType_Enum type = (BuildingDetailType_Enum)mBuildingType;

            if(false == nsIns.CheckIsInNewStatusList(CustomDataTypeEnum.CDTE_BUILDING_NEW, (uint)mBuildingType))
            {
                nsIns.PushNewStatus(CustomDataTypeEnum.CDTE_BUILDING_NEW, (uint)mBuildingType);
                nsIns.SaveNewDataToSrv(CustomDataTypeEnum.CDTE_BUILDING_NEW);
                AttachBuildingNewIcon();
            }
        }

        //更新本地數據
        List<BuildingInfo> arr = GameManager.UserInfoMgr.MyBuildInfo;
        foreach( BuildingInfo info in arr)
        {           
            if(info.type.GetValue() == this.mBuildingType)
            {
                info.level.SetValue((byte)(this.level));
                break;
            }
        }
    }
    /// <summary>
    /// Copies server fields only; status, timers, model and bounds are left untouched.
    /// </summary>
    public virtual void SyncMe(BuildingInfo bInfo)
    {
        id = bInfo.id.GetValue();
        mBuildingType = bInfo.type.GetValue();
        slotIndex = bInfo.slotIndex.GetValue();
        level = bInfo.level.GetValue();
        lastIdleTime = bInfo.lastActionTime.GetValue();
    }

    /// <summary>
    /// parameter is sent as the instance id of the construct-complete request.
    /// </summary>
    protected void SendCompleteConstructRequest(int parameter)
    {
        P_CZ_CompleteConstructBuilding_Req request = new P_CZ_CompleteConstructBuilding_Req();
        request.instID.SetValue((uint)parameter);

        GameManager.NetMgr.SendNetMessage(request, false);
    }
    /// <summary>
    /// The request's instance id is taken from mBuildingType.
    /// </summary>
    protected void SendCompleteUpgradeRequest(int parameter)
    {
        P_CZ_CompleteUpgradeBuilding_Req request = new P_CZ_CompleteUpgradeBuilding_Req();
        request.instID.SetValue((uint)mBuildingType);

        GameManager.NetMgr.SendNetMessage(request, false);
    }

    /// <summary>
    /// A non-null upgrade record means a timer is running: level 0 is a first construction,
    /// anything higher an upgrade. level must already be loaded, for example by SyncMe. When server
    /// time is past the end, completion is requested and applied offline, and the method returns
    /// before the model setup below.
    /// </summary>
    public virtual void SetupMe(BuildingInfo bInfo,
        BuildingUpgradeInfo bUpInfo)
    {
        if (bUpInfo != null)
        {
            if (level == 0)
            {
                nowStatus = BuildingStateType_Enum.BuildingStateType_Build;
            }
            else
            {
                nowStatus = BuildingStateType_Enum.BuildingStateType_Upgrade;
            }

            int nowTime = GameManager.TimeMgr.GetNowTimeBaseOnServer();
            int endTime = (int)bUpInfo.upgradeEndTime.GetValue();

            if (nowTime > endTime)
            {
                //通知修好
                lastIdleTime = endTime;
                if (level == 0)
                {
                    SendCompleteConstructRequest(mBuildingType);
                }
                else
                {
                    SendCompleteUpgradeRequest(mBuildingType);
                }
                this.BuildComplete(false);

                return;
            }
            else
            {
                // Start 1000, end 1600 and now 1200 give needTime 600 and 400 s remaining, so
                // mWorkTime becomes 200 and WorkRate about 0.33.
                int needTime = (int)endTime - (int)bUpInfo.upgradeStartTime.GetValue();
                this.SetupWorkProgress((int)((ulong)endTime - (ulong)nowTime), needTime);
                //建築中
                Attach(AttachmentType.Scaffold);
                Attach(AttachmentType.ConstructEfx);
            }
        }
        // Reached when no timer is running or one is still running; the model and bounds follow
        // the current level.
        UnityEngine.GameObject model = BuildingModelHelper.GetBuildingModel(BuildingTypeCode, level);
        this.mSlot.ChangeModel(model);

        ResetBoundingBox();

        // Restores the new-building bubble for types still on the saved new list.
        bool bStatusInNew = NewStatusMgr.GetInstance().CheckIsInNewStatusList(CustomDataTypeEnum.CDTE_BUILDING_NEW, (uint)mBuildingType);

        if (bStatusInNew == true)
        {
            this.AttachBuildingNewIcon();
        }
    }

    /// <summary>
    /// Lighter load: identity, type, level and slot plus the model, always idle, with no timers,
    /// attachments, bounds or bubble.
    /// </summary>
    public virtual void SetupMeByBrief(BuildingInfo bInfo)
    {
        id = bInfo.id.GetValue();
        mBuildingType = bInfo.type.GetValue();
        level = bInfo.level.GetValue();
        slotIndex = bInfo.slotIndex.GetValue();
        nowStatus = BuildingStateType_Enum.BuildingStateType_Normal;

        UnityEngine.GameObject model = BuildingModelHelper.GetBuildingModel(BuildingTypeCode, level);
        this.mSlot.ChangeModel(model);
    }

    /// <summary>
    /// Kept in step by the Slot setter; attachedTransform is the slot's own transform, or null when
    /// there is no slot.
    /// </summary>
    protected GameBuildingSlot mSlot;
    protected UnityEngine.Transform attachedTransform;

    public virtual GameBuildingSlot Slot
    {
        get { return mSlot; }
        set { 
            mSlot = value;

            if (value == null)
                attachedTransform = null;
            else
                attachedTransform = value.gameObject.transform;
        }
    }
    public UnityEngine.Transform AttachedTransform 
    {
        get { return attachedTransform; } }


    /// <summary>
    /// Debug aid that draws the slot's bounds in green.
    /// </summary>
    public virtual void RenderBoundBox()
    {
        UnityEngine.Bounds bnd = mSlot.Bound;
        JokerConfig.DebugDraw.Bounds(
            bnd.min, bnd.max, UnityEngine.Color.green);
    }

    /// <summary>
    /// Rebuilds the timer from remaining and total seconds, with clamping: remain 700 of total 600
    /// gives mWorkTime 0, and remain 0 gives 600 with no bar. A bar is only added for a non-idle
    /// building that has no bar yet.
    /// </summary>
    public virtual void SetupWorkProgress(
        int remainTime, int totalTime)
    {
        this.mTotalTime = totalTime;
        this.mWorkTime = UnityEngine.Mathf.Clamp(
            totalTime - remainTime,
            0,
            totalTime);

        if (mWorkTime < mTotalTime && progressObjID == -1 && nowStatus != BuildingStateType_Enum.BuildingStateType_Normal)
        {
            progressObjID = HomelandUIMnger.AddWorkBar(
            attachedTransform.gameObject,
            this.WorkRemainTime,
            this.WorkRate,
            UI_Type_Icon.None,
            mBuildingType);
        }
    }

    /// <summary>
    /// Same rebuild as SetupWorkProgress but without the status check. When both values are 0 an
    /// existing bar is removed, for example when a working timer is cleared.
    /// </summary>
    public virtual void SetupWorkTime(uint remainTime, int needTime)
    {
        this.mTotalTime = needTime;
        this.mWorkTime = UnityEngine.Mathf.Clamp(
            needTime - remainTime,
            0,
            needTime);

        if (mWorkTime < mTotalTime && progressObjID == -1)
        {
            progressObjID = HomelandUIMnger.AddWorkBar(
            attachedTransform.gameObject,
            this.WorkRemainTime,
            this.WorkRate,
            UI_Type_Icon.None,
            mBuildingType);
        }
        if (progressObjID != -1 && remainTime == 0 && needTime == 0)
        {
            HomelandUIMnger.DestroyWorkBar(progressObjID);
            progressObjID = -1;
        }
    }

    /// <summary>
    /// Rebuilds the selection menu: button 1 shows info, button 2 speeds up for DiaCost diamonds
    /// with its affordability state, and button 3 cancels or demolishes. DiaButtonPos is reset to
    /// 0, so UpdateDiaCostValue will not rewrite this menu's price.
    /// </summary>
    public virtual void GetIn()
    {
        DiaButtonPos = 0;

        string name = UI_Manager.getInstance().Get_BuildingInfo_BuildingName(mBuildingType);

        UnityEngine.GameObject oOwner = HomelandUIMnger.UiOwnerHomeLand;
        SetButtonList_Icon(oOwner);

        UI_HomeLand_Manager.SetButtonList_ButtonInfo(oOwner,
                1,
                oOwner,
                "ShowBuildingInfo", mBuildingType,
                BuildingActBtnName.Info, UI_Type_Resources.None, 0);
        UI_HomeLand_Manager.SetButtonList_CostState(oOwner,
            2,
            GameManager.UserInfoMgr.HaveMoney(DiaCost)
            );
        UI_HomeLand_Manager.SetButtonList_ButtonInfo(oOwner,
            2,
            oOwner,
            "SpeedUpConstruct", mBuildingType,
            BuildingActBtnName.SpdUp, UI_Type_Resources.Diamond, DiaCost);
        // The third button calls the work off, or demolishes the building when it is idle.
        bool working = nowStatus == BuildingStateType_Enum.BuildingStateType_Build || nowStatus == BuildingStateType_Enum.BuildingStateType_Upgrade;
        // Working counts as idle here and gets the destroy option; Build maps to cancel-build and
        // Upgrade to cancel-upgrade.
        HomelandActCode third = !working ? HomelandActCode.ShowDestroyConfirmWnd
            : nowStatus == BuildingStateType_Enum.BuildingStateType_Build ? HomelandActCode.ShowCancelBuildWnd : HomelandActCode.ShowCancelUpgradeWnd;
        UI_HomeLand_Manager.SetButtonList_ButtonInfo(oOwner,
            3,
            GameHomeland.gCtl.gameObject,
            "SendHomelandAct", HomelandUIMnger.PeekCmd(third, (int)id),
            working ? BuildingActBtnName.CancelNowOp : BuildingActBtnName.Sell, UI_Type_Resources.None, 0);
        UI_HomeLand_Manager.SetButtonList_Open(oOwner);
    }

    /// <summary>
    /// Initialises a three-button list with the icon id that the building table gives for this
    /// type.
    /// </summary>
    public virtual void SetButtonList_Icon(UnityEngine.GameObject go)
    {
        int nIconID = DataReaderClassEx<BuildingInfoC, BuildingInfoC_Reader>.getInstance().getInfo(mBuildingType).IconID.GetValue();
        UI_HomeLand_Manager.SetButtonList_Init(go, 3, nIconID);
    }

    /// <summary>
    /// Records the button position and prices the remaining time by integer ceiling: 125 s at 60 s
    /// per diamond is 2 remainder 5, so 3. When the rate is 0 or less, nothing is shown and
    /// mDiamondCost keeps its old value.
    /// </summary>
    public void SetSpdUpButton(int pos)
    {
        DiaButtonPos = pos;

        int tDPerSec = BuildingInfoSpot.GetBuildInfo(
            BuildingTypeCode, BuildingInfoEnum.DaimondPerOffset, level);

        if (tDPerSec > 0)
        {
            int timeRemain = WorkRemainTime;
            int diareq = timeRemain / tDPerSec;
            if ((timeRemain % tDPerSec) > 0)
                diareq++;

            this.mDiamondCost = diareq;

            UI_HomeLand_Manager.SetButtonList_ButtonInfo(
                HomelandUIMnger.UiOwnerHomeLand,
                pos,
                GameHomeland.gCtl.gameObject,
                "SendHomelandAct", HomelandUIMnger.PeekCmd(HomelandActCode.ShowSpendMoneyConfirmWnd, (int)id),
                BuildingActBtnName.SpdUp,
                UI_Type_Resources.Diamond,
                diareq);
            UI_HomeLand_Manager.SetButtonList_CostState(
                HomelandUIMnger.UiOwnerHomeLand,
                pos,
                GameManager.UserInfoMgr.HaveMoney(diareq));
        }
    }

    /// <summary>
    /// 0 while no timer is set, so there is no division by zero, and capped at 1 when the work time
    /// overruns.
    /// </summary>
    public float WorkRate
    {
        get
        {
            if (mTotalTime == 0)
                return 0;

            float f = (float)(mWorkTime / mTotalTime);

            if (f > 1)
                f = 1;

            return f;
        }
    }
    /// <summary>
    /// Rounds up, so 12.2 s left shows as 13, and it returns 0 once the timer has overrun.
    /// </summary>
    public int WorkRemainTime
    {
        get
        {
            float t = (float)(mTotalTime - mWorkTime);

            if (t < 0)
                return 0;

            return UnityEngine.Mathf.CeilToInt(t);
        }
    }



    /// <summary>
    /// Each click clears the new mark and its bubble. Build and upgrade open the menu and return
    /// true; otherwise it reports the pick and returns false. While the guide is on and tutorial
    /// achievement 503 is unfinished, only building type 22 opens its function.
    /// </summary>
    public virtual bool ClickMe()
    {

        NewStatusMgr.GetInstance().PopNewStatus(inch.dramevo.CustomDataTypeEnum.CDTE_BUILDING_NEW, (uint)(this.mBuildingType));
        NewStatusMgr.GetInstance().SaveNewDataToSrv(inch.dramevo.CustomDataTypeEnum.CDTE_BUILDING_NEW);

        DettachBuildingNewIcon();

        if (nowStatus == BuildingStateType_Enum.BuildingStateType_Build ||
            nowStatus == BuildingStateType_Enum.BuildingStateType_Upgrade)
        {
            GetIn();

            return true;
        }

        JokerEventSender.SendPickBuilding(((BuildingDetailType_Enum)mBuildingType));

        AchievementController achieveCtrl = GameManager.UserInfoMgr.GetAchievementController();
        if (!Guide_Controller.IDONTNEEDIT &&
            !achieveCtrl.IsTutorialAchievementFinished(503))
        {
            if (mBuildingType == 22)
            {
                ShowFunction(false);
            }
        }
        else
        {
            ShowFunction(false);
        }

        return false;
    }

    /// <summary>
    /// Default function view is the building-info screen for this type.
    /// </summary>
    public virtual void ShowFunction(bool bFromUI)
    {
       HomelandUIMnger.ShowBuildingInfo(mBuildingType);
    }
}
/// <summary>
/// The castle starts at level 1 with the castle type fixed by the constructor.
/// </summary>
public class PlayerCastle : BaseGameBuilding
{
    public PlayerCastle(uint idValue) : base(idValue)
    {
        level = 1;
        mBuildingType = (int)BuildingDetailType_Enum.BuildingDType_Castle;
    }

    public override void GetIn()
    {
        // Keeps the base menu, then replaces button 1 with the build function.
        base.GetIn();

        UnityEngine.GameObject oOwner = HomelandUIMnger.UiOwnerHomeLand;
        UI_HomeLand_Manager.SetButtonList_ButtonInfo(oOwner,
            1,
            oOwner,
            "ShowBuildingFunction", mBuildingType,
            BuildingActBtnName.Build, UI_Type_Resources.None, 0);
    }

    /// <summary>
    /// A tap on the castle selects it and opens its slot menu (HomelandUIMnger.ShowMenuItem).
    /// </summary>
    public override bool ClickMe()
    {
        // Queues a menu refresh with no delay and always returns true, without the new-mark
        // clearing that the base version does.
        GameHomeland.gCtl.AddAction(new HomelandAction(HomelandUIMnger.PeekCmd(HomelandActCode.UpdateNowBuildingMenu, 0), 0f));
        return true;
    }

    public override void SetButtonList_Icon(UnityEngine.GameObject go)
    {
        // A two-button list with a fixed icon id.
        UI_HomeLand_Manager.SetButtonList_Init(go, 2, 3200);
    }

    public override void ShowFunction(bool bFromUI)
    {
        // Opened from the world, the UI stack is reset; opened from UI, it is pushed onto the
        // current stack.
        HomelandUIMnger.Push(
            UI_Manager.UI_ObjectType.ResObject_Building, 1,
            bFromUI ? UIOpenOption.None : UIOpenOption.ResetStack);
    }

    //建造完成時,若所有對應城堡等級的建築所需礦山都已升級,
    //則自動更新所有該類型的礦山
    private void TryUpgradeMine(BuildingDetailType_Enum buildType,
        bool online)
    {
        // Only the first building of the given type is checked. It is upgraded by the castle when
        // the castle level it requires at its current level equals the castle's new level, and
        // lastIdleTime is passed along.
        var finf1 = GameHomeland.gCtl.GetFirstBuildingByType(
            buildType);

        ResBuilding finf = finf1 as ResBuilding;

        if (finf != null &&
            BuildingInfoSpot.GetRequirement(
            buildType, finf.Level) == this.level)
        {
            finf.UpgradeByCastle(online, lastIdleTime);
        }
    }

    /// <summary>
    /// Runs after the base, so level already holds the new value. The ground model changes at each
    /// of the five evolving levels, and the first one also resets the citizens' available waypoint
    /// indices.
    /// </summary>
    protected override void OnLevelUp()
    {
        base.OnLevelUp();

        //更新城堡等級
        GameManager.UserInfoMgr.RecalcCastleLevel();

        if (level == BuildingInfoSpot.CastleEvolvingLv1st ||
            level == BuildingInfoSpot.CastleEvolvingLv2nd ||
            level == BuildingInfoSpot.CastleEvolvingLv3th ||
            level == BuildingInfoSpot.CastleEvolvingLv4th ||
            level == BuildingInfoSpot.CastleEvolvingLv5th)
            GameHomeland.gCtl.UpdateGroundModel();

        if (level == BuildingInfoSpot.CastleEvolvingLv1st)
            GameHomeland.gCtl.CitizenManager.ResetAvailableWPIndices();

        HomelandUIMnger.BroadCast("OnCastleLevelUp");
    }

    /// <summary>
    /// The mines are checked after the base completion, so they see the castle's raised level.
    /// </summary>
    public override void BuildComplete(bool online)
    {
        base.BuildComplete(online);

        TryUpgradeMine(BuildingDetailType_Enum.BuildingDType_MineRes1, online);
        TryUpgradeMine(BuildingDetailType_Enum.BuildingDType_MineRes2, online);
    }
}
