/*
 * Runs a resource depot for Res1 or Res2. It takes its capacity from BuildingInfoSpot by level and
 * shows a half or full pile model depending on how full the player's stock is. Pile models are
 * created when the depot is set up at level 1 or above, or when construction reaches level 1.
 * UpdateAddOnState compares the player's current amount with capacity and switches the visible
 * pile.
 */
using UnityEngine;
using ICSharpCode.SharpZipLib.GZip;
using inch.dramevo;

public class ResStorageBuilding : BaseGameBuilding
{

    private ResourceType_Enum mResType;
    /// <summary>
    /// The depot's capacity at its current level, loaded again in SetupMe and BuildComplete.
    /// </summary>
    private int mCapacity;

    GameObject mAddOnHalf;
    GameObject mAddOnFull;

    public ResStorageBuilding(BuildingDetailType_Enum buildType, uint idValue) : base(idValue)
    {
        this.mBuildingType = (int)buildType;
        if (buildType == BuildingDetailType_Enum.BuildingDType_DepotRes1)
        {
            mResType = ResourceType_Enum.ResourceType_Res1;
        }
        else if (buildType == BuildingDetailType_Enum.BuildingDType_DepotRes2)
        {
            mResType = ResourceType_Enum.ResourceType_Res2;
        }
    }

    public int Capacity
    {
        get
        {
            return mCapacity;
        }
    }
    public override void SetupMe(BuildingInfo bInfo, BuildingUpgradeInfo bUpInfo)
    {
        base.SetupMe(bInfo, bUpInfo);

        if (mResType == ResourceType_Enum.ResourceType_Res1)
        {
            mCapacity = (int)BuildingInfoSpot.GetStrongRoomCapcity(BuildingDetailType_Enum.BuildingDType_DepotRes1, level);
        }
        else if (mResType == ResourceType_Enum.ResourceType_Res2)
        {
            mCapacity = (int)BuildingInfoSpot.GetStrongRoomCapcity(BuildingDetailType_Enum.BuildingDType_DepotRes2, level);
        }
        if (level > 0)
        {
            InstantiateAddOn();
        }
        UpdateAddOnState();
    }

    private void InstantiateAddOn()
    {
        if (mResType == ResourceType_Enum.ResourceType_Res1)
        {
            // Res1 uses add-on models 0 and 1, and Res2 uses models 6 and 7. Each pair is a half
            // pile and a full pile.
            mAddOnHalf = GameObject.Instantiate(BuildingModelHelper.GetStorageAddOn(0)) as GameObject;
            mAddOnFull = GameObject.Instantiate(BuildingModelHelper.GetStorageAddOn(1)) as GameObject;
        }
        else if (mResType == ResourceType_Enum.ResourceType_Res2)
        {
            mAddOnHalf = GameObject.Instantiate(BuildingModelHelper.GetStorageAddOn(6)) as GameObject;
            mAddOnFull = GameObject.Instantiate(BuildingModelHelper.GetStorageAddOn(7)) as GameObject;
        }
        // Both piles sit on the third child of the model's "C" node, copying its world position
        // and rotation without being parented to it.
        Transform pitchOn = attachedTransform.FindChild("C").GetChild(2);

        if (mAddOnFull != null)
        {
            mAddOnFull.transform.position = pitchOn.position;
            mAddOnFull.transform.rotation = pitchOn.rotation;
        }

        if (mAddOnHalf != null)
        {
            mAddOnHalf.transform.position = pitchOn.position;
            mAddOnHalf.transform.rotation = pitchOn.rotation;
        }
    }

    public override void BuildComplete(bool online)
    {
        base.BuildComplete(online);

        if (mResType == ResourceType_Enum.ResourceType_Res1)
        {
            mCapacity = (int)BuildingInfoSpot.GetStrongRoomCapcity(BuildingDetailType_Enum.BuildingDType_DepotRes1, level);
        }
        else if (mResType == ResourceType_Enum.ResourceType_Res2)
        {
            mCapacity = (int)BuildingInfoSpot.GetStrongRoomCapcity(BuildingDetailType_Enum.BuildingDType_DepotRes2, level);
        }

        // Piles are created only on the build that reaches level 1; later upgrades keep the
        // existing ones.
        if (level == 1)
        {
            InstantiateAddOn();
        }
        UpdateAddOnState();
    }

    public void UpdateAddOnState()
    {
        // A level 0 depot has no piles and shows nothing.
        if (level > 0)
        {
            float cur = 0;
            if (mResType == ResourceType_Enum.ResourceType_Res1)
            {
                // Compares the player's total stock of this resource with this depot's capacity,
                // e.g. 450 of 1000 gives 0.45.
                cur = ((float)GameManager.UserInfoMgr.MyResources.Res1) / mCapacity;
            }
            else if (mResType == ResourceType_Enum.ResourceType_Res2)
            {
                cur = ((float)GameManager.UserInfoMgr.MyResources.Res2) / mCapacity;
            }
            // Below 30% no pile shows, from 30% up to 60% the half pile shows, and at 60% or more
            // the full pile shows. Each SetActive call happens only when the state changes.
            if (cur < 0.3f)
            {
                if (mAddOnHalf.activeSelf)
                {
                    mAddOnHalf.SetActive(false);
                }
                if (mAddOnFull.activeSelf)
                {
                    mAddOnFull.SetActive(false);
                }
            }
            else if (cur < 0.6f)
            {
                if (!mAddOnHalf.activeSelf)
                {
                    mAddOnHalf.SetActive(true);
                }
                if (mAddOnFull.activeSelf)
                {
                    mAddOnFull.SetActive(false);
                }
            }
            else
            {
                if (mAddOnHalf.activeSelf)
                {
                    mAddOnHalf.SetActive(false);
                }
                if (!mAddOnFull.activeSelf)
                {
                    mAddOnFull.SetActive(true);
                }
            }
        }
    }
}
