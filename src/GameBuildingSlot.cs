/*
 * A MonoBehaviour for one building site in the homeland scene. It holds the slot's placement data
 * and the building attached to it, and it has a billboard icon that is parented under a static
 * root shared by all slots, plus a progress time bar. Each frame, UpdateMe shows, hides and turns
 * the time bar and the icon toward the camera, and pulses the icon's scale. It passes the update
 * on to the building only in the owner view, and only if the building points back to this slot.
 * Awake caches the transform and creates the icon, and the other members depend on both; InitMe
 * then places and configures the slot. The static factories map type enums to building classes.
 */
using System;
using UnityEngine;
using inch.dramevo;

/// <summary>
/// 建造场所
/// </summary>
public class GameBuildingSlot : MonoBehaviour
{
    #region 类变量
    // 槽位的基本信息
    private int slotIndex;  // 槽位的索引
    /// <summary>
    /// Cleared by both SetBuilding and InitMe.
    /// </summary>
    private bool flagLock;  // 锁标记. 当需要更新槽的具体信息时, 由 HomeLandViewer 调用

    // ======以下变量从SvrSiteSlot初始化
    private BuildingSlotType slotType;   // 槽位的类型
    private bool flagOpened;	// 槽位开启的标志
    // ======

    private bool flagBuidingProcessing;	 // 槽位有处于建筑过程中的建筑
    private Vector3 buildingProgress;
    private BuildingStateType_Enum buildingStatus;

    private Bounds mBound;  // 槽位本身的边界范围
    private IGameBuilding mBuilding;		// 槽挂接的建筑

    /// <summary>
    /// x is the time elapsed in the icon pulse cycle and y is the cycle length in seconds, 3.
    /// UpdateMe advances x and wraps it.
    /// </summary>
    private Vector2 timeScaleValue = new Vector2(0f, 3.0f);

    // 工作时间条公告牌的指针
    private GameObject timeBar;       // 时间条
    private Material timeBarMat;
    private GameObject uiPlane;	// BuildingIcon
    private Material buildingIconMat;   // 建筑图标材质

    private Transform mIconTrans;  // 本GameSlot下的BuildingIcon的中间结点的Transform.


    /// <summary>
    /// Shared by all slots: one root object parents every slot's icon, and the prefab is loaded
    /// once.
    /// </summary>
    static private GameObject smIconRoot;
    static private GameObject smIconPrefab;

    #endregion
    #region 类属性
    public int SlotIndex
    {
        get { return slotIndex; }
        set { slotIndex = value; }
    }
    public bool FlagLock
    {
        get { return flagLock; }
        set { flagLock = value; }
    }
    public Vector3 Pos
    {
        get { return gameObject.transform.position; }
    }

    public BuildingSlotType SlotType { get { return slotType; } }
    public bool Opened { get { return flagOpened; } }

    public Bounds Bound
    {
        get { return mBound; }
    }

    public Bounds IconBound
    {
        get
        {
            // This assumes a building is attached; the bound is a 3-unit cube centered at that
            // building's action height above the slot.
            float checkIconHeight = BuildingInfoSpot.GetBuildingActionHeight(mBuilding.BuildingTypeCode, mBuilding.Level);
            Bounds tBounds = new Bounds(mCachedTransform.position + new Vector3(0f, checkIconHeight, 0f), new Vector3(3f, 3f, 3f));
            return tBounds;
        }
    }

    public bool FlagIconShowed
    {
        get
        {
            // Reports whether the icon plane is active.
            return uiPlane.activeSelf;
        }
    }

    public void HideBuildingIcon()
    {
        uiPlane.SetActive(false);
    }

    public BuildingStateType_Enum SlotStatus
    {
        get
        {
            if (mBuilding == null)
            {
                return BuildingStateType_Enum.BuildingStateType_Normal;
            }
            else
            {
                return mBuilding.NowStatus;
            }
        }
    }

    /// <summary>
    /// 返回槽位上建筑物的动作位置的绝对世界坐标
    /// </summary>
    public Vector3 ActionPosition
    {
        get
        {
            // An empty slot uses a fixed 8.5 units above the slot. Otherwise the height comes from
            // the table for the building's type and level, so a height of 12 at (10,0,5) gives
            // (10,12,5).
            if (mBuilding == null)
            {
                return mCachedTransform.position + new Vector3(0f, 8.5f, 0f);
            }
            float addHeight = BuildingInfoSpot.GetBuildingActionHeight(mBuilding.BuildingTypeCode,
                mBuilding.Level);
            Vector3 tPos = base.transform.position + new Vector3(0, addHeight, 0);
            return tPos;
        }
    }

    // 该槽位上放置的建筑
    public IGameBuilding BuildingPt
    {
        get { return mBuilding; }
        // Keeps the link in both directions: the old building's Slot is cleared and the new
        // building points back here. SetBuilding on its own does not touch Slot.
        set
        {
            if (mBuilding != null)
            {
                mBuilding.Slot = null;
            }
            SetBuilding(value);
            if (mBuilding != null)
            {
                mBuilding.Slot = this;
            }
        }
    }

    public void SetBuilding(IGameBuilding buildingInstance)
    {
        flagLock = false;
        mBuilding = buildingInstance;
        // A castle gets higher local offsets: 25 for the time bar and 15 for the icon.
        if (buildingInstance != null && buildingInstance.BuildingTypeCode == BuildingDetailType_Enum.BuildingDType_Castle)
        {
            if (timeBar != null)
            {
                timeBar.transform.localPosition = new Vector3(0, 25.0f, 0.0f);
            }
            if (uiPlane != null)
            {
                uiPlane.transform.localPosition = new Vector3(0, 15.0f, 0.0f);
            }
        }
        UpdateBounds();
    }

    public void UpdateBounds()
    {
        // An empty slot, or a building of type None, uses a fixed 5x4x5 box centered on the slot.
        // Otherwise the building's bound center is treated as an offset from the slot position,
        // and its size is copied.
        if (mBuilding == null || mBuilding.BuildingTypeCode == BuildingDetailType_Enum.BuildingDType_None)
        {
            mBound.center = mCachedTransform.position;
            mBound.size = new Vector3(5, 4, 5);
        }
        else
        {
            mBound.center = mCachedTransform.position + mBuilding.Bound.center;
            mBound.size = mBuilding.Bound.size;
        }
    }

    // 此槽位的集结点指针
    public GameObject WayPoint { get; set; }

    public void SetBuildingIcon(bool bEnable, int iconType, float Rate, int row)
    {
        if (uiPlane != null)
        {
            // Position and icon type are applied only while the icon is hidden, so calls made
            // while it is visible change only visibility, rate and row.
            if (uiPlane.activeSelf == false)
            {
                if (iconType < 0)
                {
                    // A negative type moves the plane far below the scene, at y -10000.
                    uiPlane.transform.position = new Vector3(0f, -10000f, 0f);
                }
                else
                {
                    uiPlane.transform.position = ActionPosition;
                }
                buildingIconMat.SetFloat("_ShowType", iconType);
            }


            uiPlane.SetActive(bEnable);
            buildingIconMat.SetFloat("_Rate", Rate);
            buildingIconMat.SetFloat("_Row", row);
        }
    }
    public Transform IconTransform
    {
        get { return mIconTrans; }
    }
    #endregion
    #region 类成员方法

    /// <summary>
    /// 创建GameObject后，引擎会首先调用
    /// </summary>
    void Awake()
    {
        // Cached first because UpdateBounds, IconBound and ActionPosition all read it.
        mCachedTransform = base.transform;
        mBound = new Bounds(mCachedTransform.position, new Vector3(5, 4, 5));
        if (smIconRoot == null)
        {
            smIconRoot = new GameObject("IconRoot");
        }
        if (smIconPrefab == null)
        {
            smIconPrefab = ResourceLoader.getInstance().Load("BuildingIcon", ResourceLoader.ResType.prefab) as GameObject;
        }
        uiPlane = GameObject.Instantiate(smIconPrefab) as GameObject;
        Transform ruTrans = uiPlane.transform;
        mIconTrans = ruTrans.GetChild(0);
        buildingIconMat = mIconTrans.gameObject.renderer.material;
        // The icon is parented under the shared root, not the slot. Because that root is created
        // with a default transform, the local position set below places it 5.5 units above the
        // slot in world space.
        ruTrans.parent = smIconRoot.transform;
        ruTrans.localScale = Vector3.one;

        mIconTrans.localScale = new Vector3(1.3f, 1.3f, 1.3f);
        ruTrans.localPosition = mCachedTransform.position + new Vector3(0, 5.5f, 0);
        // The icon starts hidden until SetBuildingIcon enables it.
        uiPlane.SetActive(false);
    }

    public void InitMe(BuildingSlotType typeCode, bool open, Vector3 whereIsIt)
    {
        // Moving the slot here does not refresh mBound; the bound is recomputed on the next
        // SetBuilding or UpdateBounds call.
        mCachedTransform.position = whereIsIt;
        slotType = typeCode;
        flagOpened = open;
        flagBuidingProcessing = false;
        buildingProgress = Vector3.zero;
        flagLock = false;
    }

    public void OpenMe()
    {
        flagOpened = true;
    }
    public static IGameBuilding CreateBuildingInstance(
        BuildingDetailType_Enum bType, UInt32 bId)
    {
        // Several enum values share one class, which receives the type. Any type not listed
        // returns null.
        switch (bType)
        {
            case BuildingDetailType_Enum.BuildingDType_Castle:
                return new PlayerCastle(bId);

            case BuildingDetailType_Enum.BuildingDType_Fort:
                return new FortBuilding(bId);

            case BuildingDetailType_Enum.BuildingDType_DepotRes1:
            case BuildingDetailType_Enum.BuildingDType_DepotRes2:
                return new ResStorageBuilding(bType, bId);

            case BuildingDetailType_Enum.BuildingDType_Embassy:
                return new ColonyBuilding(bId);

            case BuildingDetailType_Enum.BuildingDType_BlackMarket:
                return new BlackMarketBuilding(bId);

            case BuildingDetailType_Enum.BuildingDType_Smithy:
                return new SmithyBuilding(bId);

            case BuildingDetailType_Enum.BuildingDType_House:
                return new HouseBuilding(bId);

            case BuildingDetailType_Enum.BuildingDType_MineRes1:
            case BuildingDetailType_Enum.BuildingDType_MineRes2:
            case BuildingDetailType_Enum.BuildingDType_Winery:
                return new ResBuilding(bType, bId);

            case BuildingDetailType_Enum.BuildingDType_Airship:
                return new AirShipBuilding(bId);

            case BuildingDetailType_Enum.BuildingDType_Tavern:
                return new TavernBuilding(bId);

            case BuildingDetailType_Enum.BuildingDType_AttackTechnology:
            case BuildingDetailType_Enum.BuildingDType_DefenceTechnology:
            case BuildingDetailType_Enum.BuildingDType_TrapTechnology:
                return new BaseTechBuilding(bType, bId);

            case BuildingDetailType_Enum.BuildingDType_GamblingHouse:
                return new CacinoBuilding(bId);

            case BuildingDetailType_Enum.BuildingDType_InfantryBar:
            case BuildingDetailType_Enum.BuildingDType_WizardTower:
            case BuildingDetailType_Enum.BuildingDType_MachineryFactory:
            case BuildingDetailType_Enum.BuildingDType_DevilGate:
                return new BarrackBuilding(bType, bId);

            case BuildingDetailType_Enum.BuildingDType_Warehouse:
                return new WarehouseBuilding(bId);

            case BuildingDetailType_Enum.BuildingDType_Alliance:
                return new AllianceBuilding(bId);

            default:
                return null;
        }
    }

    /// <summary>
    /// Maps alliance station types to their building classes; an unmatched type returns null.
    /// </summary>
    public static IGameBuilding CreateAllianceBuildingInstance(ConfraternityStationType type)
    {
        switch (type)
        {
            case ConfraternityStationType.CST_CITY:
                return new AllianceCastleBuilding(type);
            case ConfraternityStationType.CST_DONATION:
                return new AllianceDonateBuilding(type);
            case ConfraternityStationType.CST_RESEARCH:
                return new AllianceTechBuilding(type);
            case ConfraternityStationType.CST_SECRETAREA:
                return new AllianceExploreBuilding(type);
            case ConfraternityStationType.CST_SHOP:
                return new AllianceShopBuilding(type);
        }
        return null;
    }

    // 建筑物, 在此处修建
    public bool BuildHere(BuildingDetailType_Enum newBuilding, UInt32 newBuildingID, int slotIndex)
    {
        // Every type except the fort clears the blank-slot highlight first, even when the type is
        // None and the method returns false.
        if ((int)newBuilding != (int)BuildingDetailType_Enum.BuildingDType_Fort)
        {
            UnselectBlankSlot();
        }

        if ((int)newBuilding == (int)BuildingDetailType_Enum.BuildingDType_None)
        {
            return false;
        }

        bool success = true;

        buildingStatus = BuildingStateType_Enum.BuildingStateType_Build;

        // A building is created only on an empty slot, and it is registered with the homeland
        // before BuildMe runs. On an occupied slot the method returns true and does nothing more.
        if (mBuilding == null)
        {
            mBuilding = CreateBuildingInstance(newBuilding, newBuildingID);

            GameHomeland.gCtl.AddBuilding(mBuilding);

            mBuilding.SlotIndex = slotIndex;
            mBuilding.Slot = this;
            success = mBuilding.BuildMe();
        }

        return success;
    }

    public void RemoveBuilding()
    {
    }

    public void UpdateMe(float deltaTime, HomelandViewerType perspective)
    {
        if (timeBar != null && mBuilding != null)
        {
            // The bar is turned on once the building enters the build, upgrade or working state.
            if (timeBar.activeSelf == false)
            {
                if (mBuilding.NowStatus == BuildingStateType_Enum.BuildingStateType_Build
                 || mBuilding.NowStatus == BuildingStateType_Enum.BuildingStateType_Upgrade
                 || mBuilding.NowStatus == BuildingStateType_Enum.BuildingStateType_Working)
                {
                    timeBar.SetActive(true);
                }
            }

            if (timeBar.activeSelf == true)
            {
                if (mBuilding.NowStatus == BuildingStateType_Enum.BuildingStateType_Build ||
                    mBuilding.NowStatus == BuildingStateType_Enum.BuildingStateType_Upgrade ||
                    mBuilding.NowStatus == BuildingStateType_Enum.BuildingStateType_Working)
                {
                    float scaleX = mBuilding.WorkRate;
                    // A WorkRate of 1 or more leaves the last fill value in place. A rate of -1 is
                    // below 1, so it is written and then hides the bar.
                    if (scaleX < 1.0f)
                    {
                        timeBarMat.SetFloat("_Lerp", scaleX);
                        if (scaleX == -1.0f)
                        {
                            timeBar.SetActive(false);
                        }
                    }
                }
                else
                {
                    // Any other state hides the bar.
                    timeBar.SetActive(false);
                }
            }

            // 3966 【优化】时间显示条（特性） 小显示区域：由于放大请求，时间条在摄像头俯视是会被挡住。这里调整的方法是：不论任何高度，时间条都翻转摄像机角度过来
            if (Camera.main != null)
            {
                // The bar faces against the camera's forward direction with roll set to zero, so
                // it stays upright from any height.
                Quaternion qa = Quaternion.LookRotation(-Camera.main.transform.forward, Vector3.up);
                Vector3 value = qa.eulerAngles;
                value.z = 0f;
                qa.eulerAngles = value;
                timeBar.transform.rotation = qa;
            }
        }
        if (uiPlane != null && uiPlane.activeSelf == true && Camera.main != null)
        {
            // After LookAt, a 90° turn about Y brings the plane's visible face toward the camera.
            uiPlane.transform.LookAt(Camera.main.transform);
            uiPlane.transform.Rotate(new Vector3(0, 90, 0));

            // The pulse starts only after the homeland has been entered for more than 2 seconds.
            if (GameHomeland.gCtl.GetinTime > 2.0f)
            {
                // 缩放符合,满足
                timeScaleValue.x += Time.deltaTime;
                if (timeScaleValue.x > timeScaleValue.y)
                {
                    timeScaleValue.x -= timeScaleValue.y;
                }
                float result = timeScaleValue.x / timeScaleValue.y;
                // Only the middle 20% of each 3-second cycle changes the scale: the distance from
                // 0.5 is scaled to 0..1, inverted, smoothstepped and mapped to 1.3..1.45. For
                // example, 0.45 becomes 0.5 after scaling, smoothsteps to 0.5 and gives 1.375; the
                // peak at 0.5 gives 1.45. Outside the window the last scale is kept.
                if (result > 0.4f && result < 0.6f)
                {
                    result = Mathf.Abs(result - 0.5f);
                    result *= 10.0f;
                    result = (1 - result);
                    result = result * result * (3 - 2 * result);
                    result = 1.3f + result * 0.15f;
                    mIconTrans.localScale = new Vector3(result, result, result);
                }
            }
        }

        //调用挂接的建筑物instance的Update函数
        if (mBuilding != null && mBuilding.Slot == this && perspective == HomelandViewerType.Owner)
        {
            mBuilding.UpdateMe( deltaTime);
        }
    }
    public bool FlagNowBuilding
    {
        get
        {
            // True only while the attached building is in the Build state.
            if (mBuilding == null)
            {
                return false;
            }
            if (mBuilding.NowStatus == BuildingStateType_Enum.BuildingStateType_Build)
            {
                return true;
            }
            return false;
        }
    }

    public void SelectBlankSlot(Material changeMat)
    {
        // Looks up the renderer under the child named "C" once and caches it.
        if (mr == null)
        {
            mr = transform.FindChild("C").gameObject.GetComponentInChildren<MeshRenderer>();
        }

        if (mr != null)
        {
            // The current material is saved so UnselectBlankSlot can restore it, and the highlight
            // material takes over the original texture.
            baseTreeMat = mr.material;
            changeMat.mainTexture = baseTreeMat.mainTexture;
            mr.material = changeMat;
        }
    }
    public void UnselectBlankSlot()
    {
        if (mr != null)
        {
            // Restores the material saved by SelectBlankSlot.
            mr.material = baseTreeMat;
        }
    }

    // 使用模型modelPrefab替换建筑槽上当前的建筑模型.
    public void ChangeModel(GameObject modelPrefab)
    {
        Transform transHelper = this.transform;

        for (int i = 0; i < transHelper.childCount; i++)
        {
            Transform child = transHelper.GetChild(i);
            // Removes the current model, "C", and any children whose names start with "CMB". The
            // index steps back because detaching a child shifts the later children down by one.
            if (child.name == "C" || child.name.StartsWith("CMB"))
            {
                child.parent = null;
                GameObject.Destroy(child.gameObject);
                i--;
            }
        }
        GameObject go = GameObject.Instantiate(modelPrefab) as GameObject;
        // Naming the new model "C" lets SelectBlankSlot and later calls to ChangeModel find it.
        go.name = "C";
        transHelper = go.transform;
        transHelper.parent = this.transform;
        transHelper.localPosition = Vector3.zero;
        transHelper.localRotation = Quaternion.identity;
    }

    Transform mCachedTransform;
    Material baseTreeMat;
    MeshRenderer mr;
    #endregion
}
