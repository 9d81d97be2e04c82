/*
 * Base for alliance stations shown in the homeland. It answers IGameBuilding with fixed or empty
 * values and keeps only the type, slot index, level and the slot's model. SyncMe or SetupMeByBrief
 * loads these from a BuildingInfo, and SetupMe then puts the model for that level on the slot.
 * BuildComplete raises the level by one and swaps the model. Clicking opens the station's panel
 * through ShowFunction, which subclasses override.
 */
using UnityEngine;
using inch.dramevo;


public class AllianceGameBuilding : IGameBuilding
{
	protected int mLevel;
	protected int mBuildingType;
	protected int mSlotIndex;
	protected GameBuildingSlot mSlot;
	protected Transform mAttachedTransform;

	public AllianceGameBuilding(ConfraternityStationType cst)
	{
		// The station type is stored as an int, so BuildingType and AllianceBuildingType read one
		// field; SyncMe may replace it later.
		mBuildingType = (int)cst;
	}

	public int Level
	{
		get { return mLevel; }
	}

	public int BuildingType
	{
		get { return mBuildingType; }
	}

	public ConfraternityStationType AllianceBuildingType
	{
		get { return (ConfraternityStationType)mBuildingType; }
	}

	public int SlotIndex
	{
		get { return mSlotIndex; }
		set { mSlotIndex = value; }
	}

	public virtual GameBuildingSlot Slot
	{
		get { return mSlot; }
		set
		{
			// The transform is cached together with the slot, and clearing the slot clears it too.
			mSlot = value;
			if (value == null)
            {
                mAttachedTransform = null;
            }
			else
            {
				mAttachedTransform = value.gameObject.transform;
            }
		}
	}

	public Transform AttachedTransform
	{
		get { return mAttachedTransform; }
	}

	public uint ID
	{
		// ID is always 0, and setting it has no effect.
		get { return 0; }
		set { }
	}

	public BuildingDetailType_Enum BuildingTypeCode
	{
		get { return BuildingDetailType_Enum.BuildingDType_None; }
	}

	public virtual void SetupMe(BuildingInfo bInfo, BuildingUpgradeInfo bUpInfo)
	{
		// Uses the stored type and level, not the parameters, so SyncMe must run first; Slot must
		// also be set, because the model is applied through it.
		GameObject bModel = BuildingModelHelper.GetBuildingModel(AllianceBuildingType, mLevel);
		if (bModel != null)
        {
			mSlot.ChangeModel(bModel);
        }
        
    }

	public virtual void BuildComplete(bool online)
    {
		GameManager.UserInfoMgr.AllianceBuildingLvUp(AllianceBuildingType);
		// Example: at level 2 the user record is told first, then the level becomes 3 and the
		// level-3 model replaces the old one.
		mLevel++;
		mSlot.ChangeModel(BuildingModelHelper.GetBuildingModel(AllianceBuildingType, mLevel));
	}

	public virtual void ShowFunction(bool bFromUI)
	{
	}

	public virtual void SyncMe(BuildingInfo bInfo)
	{
		mBuildingType = bInfo.type.GetValue();
		mSlotIndex = bInfo.slotIndex.GetValue();
		mLevel = bInfo.level.GetValue();
	}

	// Alliance stations are built and upgraded by the alliance on the server, so the local build,
	// work-time and cost members of IGameBuilding do nothing here.
	public bool BuildMe()
	{
		return false;
	}

	public void UpgradeMeNoCheck()
	{
	}

	public void UpdateMe(float timePassed)
	{
	}

	public void GetIn()
	{
	}

	public BuildingStateType_Enum NowStatus
	{
		get { return BuildingStateType_Enum.BuildingStateType_Normal; }
	}

	public Bounds Bound
	{
		get { return new Bounds(); }
	}

	public void RenderBoundBox()
	{
	}

	public void SetupWorkProgress(int remainTime, int totalTime)
	{
	}

	public void SetupWorkTime(uint remainTime, int needTime)
	{
	}

	public void SetupMeByBrief(BuildingInfo bInfo)
	{
		SyncMe(bInfo);
	}

	public void ChangeModel(BuildingDetailType_Enum typeCode)
	{
	}

	public void UpdateDiaCostValue()
	{
	}

	public void UpdateDiaCost()
	{
	}

	public int DiaCost
	{
		get { return 0; }
	}

	public void SelectMe()
	{
	}

	public void UnselectMe()
	{
	}

	public int WorkRemainTime
	{
		get { return 0; }
	}

	public float WorkRate
	{
		get { return 0f; }
	}

	public bool ClickMe()
	{
		ShowFunction(false);
		return false;
	}
}
