/*
 * Maps building types and levels to model prefabs through table lookups keyed by type × 100 +
 * level. It also lazily loads and caches effect and resource-storage prefabs in two eight-slot
 * arrays. CheckStorageAddonState turns the current fill ratio of a resource depot into an index
 * that GetStorageAddOn then resolves to a storage decoration prefab. ReleaseModels drops the
 * cached references so the next request reloads them.
 */
using System;
using inch.dramevo;
using UnityEngine;

public class BuildingModelHelper
{
	/// <summary>
	/// Table key is type × 100 + level; for example type 12 at level 3 reads row 1203, so levels
	/// must stay below 100 to avoid reaching the next type's rows.
	/// </summary>
	public const int NORMAL_MULTIPLIER = 100;
	public const int SCAFFOLD_MULTIPLIER = -100;
	public const int DAMAGED_MULTIPLIER = 10000;

	public const string MODEL_ROOTPATH = "Castle_Map/Building/";

	/// <summary>
	/// Sizes both prefab caches and matches the eight entries in each path array.
	/// </summary>
	private const int EFX_OBJ_LEN = 8;

    private static BuildingModelInfo_Reader smModelInfoReader;
    private static AlBuildingModelInfo_Reader smAlModelInfoReader;

    /// <summary>
    /// A negative level or a missing table row returns null; the info reader is fetched once and
    /// reused.
    /// </summary>
    public static GameObject GetBuildingModel(BuildingDetailType_Enum buildCode, int level)
    {
        if (smModelInfoReader == null)
        {
            smModelInfoReader = DataReaderClassEx<BuildingModelInfo, BuildingModelInfo_Reader>.getInstance();
        }

        GameObject normalObject = null;
        if (level >= 0)
        {
            int code = (int)buildCode * NORMAL_MULTIPLIER + level;
            BuildingModelInfo modelInfo = smModelInfoReader.getInfo(code);

            if (modelInfo != null)
            {
                normalObject = ResourceLoader.getInstance().Load(MODEL_ROOTPATH+modelInfo.normalPrefab.GetValue(), ResourceLoader.ResType.prefab) as GameObject;
            }
        }

        return normalObject;
    }

    /// <summary>
    /// Uses the same key scheme against a separate reader for ConfraternityStationType values.
    /// </summary>
    public static GameObject GetBuildingModel( ConfraternityStationType cst, int level)
    {
        if (smAlModelInfoReader == null)
        {
            smAlModelInfoReader = DataReaderClassEx<AlBuildingModelInfo, AlBuildingModelInfo_Reader>.getInstance();
        }

        GameObject normalObject = null;
        if (level >= 0)
        {
            int code = (int)cst * NORMAL_MULTIPLIER + level;
            AlBuildingModelInfo modelInfo = smAlModelInfoReader.getInfo(code);
            if (modelInfo != null)
            {
                normalObject = ResourceLoader.getInstance().Load(MODEL_ROOTPATH + modelInfo.normalPrefab.GetValue(), ResourceLoader.ResType.prefab) as GameObject;
            }
        }

        return normalObject;
    }

    public static GameObject GetBuildingDamagedModel(BuildingDetailType_Enum buildType)
    {
        if (smModelInfoReader == null)
        {
            smModelInfoReader = DataReaderClassEx<BuildingModelInfo, BuildingModelInfo_Reader>.getInstance();
        }

        GameObject damagedObject = null;
        int code = (int)buildType * DAMAGED_MULTIPLIER;
        // The damaged prefab comes from the level-0 row of the type, i.e. key type × 100.
        BuildingModelInfo modelInfo = smModelInfoReader.getInfo((int)buildType * NORMAL_MULTIPLIER);
        damagedObject = ResourceLoader.getInstance().Load(MODEL_ROOTPATH + modelInfo.damagedPrefab.GetValue(), ResourceLoader.ResType.prefab) as GameObject;

        return damagedObject;
    }

    /// <summary>
    /// An empty scaffold name, or a negative level, returns null instead of loading anything.
    /// </summary>
    public static GameObject GetBuildingScaffoldModel(BuildingDetailType_Enum buildType, int level)
    {
        if (smModelInfoReader == null)
        {
            smModelInfoReader = DataReaderClassEx<BuildingModelInfo, BuildingModelInfo_Reader>.getInstance();
        }

        GameObject scaffoldObject = null;
        if (level >= 0)
        {
            BuildingModelInfo modelInfo = smModelInfoReader.getInfo((int)buildType * NORMAL_MULTIPLIER + level);
            string scaffoldName = modelInfo.scaffoldPrefab.GetValue();
            if (!string.IsNullOrEmpty(scaffoldName))
            {
                scaffoldObject = ResourceLoader.getInstance().Load(MODEL_ROOTPATH + scaffoldName, ResourceLoader.ResType.prefab) as GameObject;
            }
        }

        return scaffoldObject;
    }

	/// <summary>
	/// Slot i caches the prefab loaded from mResStoragePath[i], just as smEffectList caches
	/// mEffectPath.
	/// </summary>
	private static GameObject[] ResStorageObject = new GameObject[EFX_OBJ_LEN];

	private static GameObject[] smEffectList = new GameObject[EFX_OBJ_LEN];

	private static string[] mEffectPath = new string[] {
		"Efx/HomeLand/CollectResource/HomeLand_Collect_Gold_S",
		"Efx/HomeLand/CollectResource/HomeLand_Collect_Gold_M",
		"Efx/HomeLand/CollectResource/HomeLand_Collect_Gold_L",
		"Efx/HomeLand/CollectResource/HomeLand_Collect_Crystal_S",
		"Efx/HomeLand/CollectResource/HomeLand_Collect_Crystal_M",
		"Efx/HomeLand/CollectResource/HomeLand_Collect_Crystal_L",
		"Efx/HomeLand/Construction/Construct",
		"Efx/HomeLand/Construction/Construct_home",
	};
	
	private static string[] mResStoragePath = new string[] {
        MODEL_ROOTPATH+"PCM_GoldStorage_a/PCM_Gold_01a",
		MODEL_ROOTPATH+"PCM_GoldStorage_a/PCM_Gold_01b",
		MODEL_ROOTPATH+"PCM_GoldStorage_a/PCM_Gold_02a",
		MODEL_ROOTPATH+"PCM_GoldStorage_a/PCM_Gold_02b",
		MODEL_ROOTPATH+"PCM_GoldStorage_a/PCM_Gold_03a",
		MODEL_ROOTPATH+"PCM_GoldStorage_a/PCM_Gold_03b",
		MODEL_ROOTPATH+"PCM_CrystalStorage_a/PCM_Crystal_a01",
		MODEL_ROOTPATH+"PCM_CrystalStorage_a/PCM_Crystal_a02"
	};

	/// <summary>
	/// The castle uses the ConstructCastle effect slot and every other type uses Construct; each
	/// EffectsName value is used directly as an array index, so it must lie within 0 to 7.
	/// </summary>
	public static GameObject GetBuildingConstructEffect( BuildingDetailType_Enum buildType )
	{
		int index;
		
		if( buildType == BuildingDetailType_Enum.BuildingDType_Castle )
		{
			index = (int)EffectsName.ConstructCastle;
		}else{
			index = (int)EffectsName.Construct;
		}
		if( smEffectList[index] == null )
		{
			smEffectList[index] = ResourceLoader.getInstance().Load( mEffectPath[index] , ResourceLoader.ResType.prefab ) as GameObject;
		}
		return smEffectList[index];
	}
	
	public static GameObject GetEfxPrefab( EffectsName efxName )
	{
		int index = (int)(efxName);
		
		if( smEffectList[index] == null )
		{
			smEffectList[index] = ResourceLoader.getInstance().Load( mEffectPath[index] , ResourceLoader.ResType.prefab ) as GameObject;
		}
		return smEffectList[index];
	}
	
	public static void InitMeshList()
	{
	}
	
	/// <summary>
	/// Returns an index into mResStoragePath, or -1 for no add-on. The nowRes argument is replaced
	/// by the stored castle amount. Crystal depots give 6 below 60% fill and 7 from 60%. Gold
	/// depots give an index by level band, e.g. 500/1000 = 0.5 at level 6 gives 2. Below 30%, level
	/// 13 or above, or other types give -1. A zero limit gives infinity for a positive amount (top
	/// band) or NaN for zero, which fails every comparison and returns -1.
	/// </summary>
	public static int CheckStorageAddonState( BuildingDetailType_Enum buildEnum , int nowRes , int level )
	{
		float check;
		if( buildEnum == BuildingDetailType_Enum.BuildingDType_DepotRes2 )
		{
			int res2Limit = GameManager.UserInfoMgr.GetCastleData( CastleData.StorageRes2Limit );
			nowRes = GameManager.UserInfoMgr.GetCastleData( CastleData.nowRes2 );
			bool over = false;
			check = nowRes / (float)res2Limit;
			if( check > 1.0f )
			{
				over = true;
			}
			if( check < 0.3f )
			{
				return -1;
			}else if( check >= 0.3f && check < 0.6f )
			{
				return 6;
			}else if( check >= 0.6f )
			{
				return 7;
			}	
		}else if( buildEnum == BuildingDetailType_Enum.BuildingDType_DepotRes1 ) 
		{
			int res1Limit = GameManager.UserInfoMgr.GetCastleData( CastleData.StorageRes1Limit );
			nowRes = GameManager.UserInfoMgr.GetCastleData( CastleData.nowRes1 );
			bool over = false;
			check = nowRes / (float)res1Limit;
			if( check < 0.3f )
			{
				return -1;
			}else if( check >= 0.30f && check < 0.6f ){
				if( level < 5 )
				{
					return 0;
				}else if( level < 9  )
				{
					return 2;
				}else if( level < 13  )
				{
					return 4;
				}
			}else if( check >= 0.6f ){
				// In the upper band the first level boundary is 3, not 5, so levels 3 and 4 get
				// index 3 here but index 0 in the middle band.
				if( level < 3 )
				{
					return 1;
				}else if( level < 9  )
				{
					return 3;
				}else if( level < 13  )
				{
					return 5;
				}
			}
			
		}
		return -1;
	}
	
	/// <summary>
	/// Indexes the cache directly, so callers must filter out the -1 result of
	/// CheckStorageAddonState first.
	/// </summary>
	public static GameObject GetStorageAddOn( int index )
	{
		if( ResStorageObject[index] == null )
		{
			ResStorageObject[index] = ResourceLoader.getInstance().Load( mResStoragePath[index] , ResourceLoader.ResType.prefab ) as GameObject;
		}
		return ResStorageObject[index];
	}
	
	/// <summary>
	/// Only clears the cached references; instances already placed in the scene are untouched.
	/// </summary>
	public static void ReleaseModels()
	{
		Array.Clear( smEffectList, 0, smEffectList.Length );
		Array.Clear( ResStorageObject, 0, ResStorageObject.Length );
	}
}
