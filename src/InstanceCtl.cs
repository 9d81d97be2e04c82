/*
 * Drives one instance marker on the world map. Awake spawns an effect prefab at the object's
 * ground position and keeps its highlight and star child objects. SetID reads the level's table
 * entry and the user's progress to set PassState. ShowPassStars turns PassState into star icons
 * that face the map camera, replacing any earlier ones. The lock object is handed in from outside
 * and can only be toggled once it has been set. The private reward helpers walk the reward tables
 * to find the first hero a level gives.
 */
using System.Collections.Generic;
using UnityEngine;
using inch.dramevo;

public class InstanceCtl : MonoBehaviour
{
	public enum EnumPassState
	{
		None = 0,
		NormalOnePass = 1,
		NormalTwoPass = 2,
		NormalThreePass = 3,
		HardPass = 4
	}
	public GameObject instanceSigns;
	public GameObject normalCleared;
	public GameObject normalUnclear;
	public GameObject hardCleared;
	public GameObject hardUnclear;
	public GameObject hiLight;
	private GameObject mLock;
	private byte mID;
	private Transform[] StarsTrans = new Transform[3]; 
	public WorldMapCamera worldMapCam;
	public int instanceID;
	public EnumPassState PassState;
	private Transform mShownHeroIcon;
	private Transform mShownPassIcon;
	private bool mShownHero;
	

	/// <summary>
	/// Runs before SetUpIcon can work, because it caches the map camera that icons are rotated
	/// toward. Each child is reset to the root's origin, so all the signs sit on one spot.
	/// </summary>
	void Awake()
	{
		worldMapCam = GameWorldmap.gCtl.CameraObj;
		instanceSigns = Instantiate(ResourceLoader.getInstance().Load(
		                                   "Efx/InstanceSelect/InstanceCombination",
		                                   ResourceLoader.ResType.prefab)) as GameObject;
		
		
		Transform combine = instanceSigns.transform;
		Vector3 pos = gameObject.transform.position;
		// Flattening y puts the combination on the ground plane whatever the marker's own height
		// is.
		pos.y = 0;
		combine.position = pos;
		hiLight = combine.FindChild("LatestInstance").gameObject;
		hiLight.transform.localPosition = Vector3.zero;
		normalCleared = combine.FindChild("Star_A_Passed").gameObject;
		normalCleared.transform.localPosition = Vector3.zero;
		normalUnclear = combine.FindChild("Star_A_NotPassed").gameObject;
		normalUnclear.transform.localPosition = Vector3.zero;
		hardCleared = combine.FindChild("Star_B_Passed").gameObject;
		hardCleared.transform.localPosition = Vector3.zero;
		hardUnclear = combine.FindChild("Star_B_NotPassed").gameObject;
		hardUnclear.transform.localPosition = Vector3.zero;
	}


	/// <summary>
	/// Counts passed entries in the normal list and casts the count straight to the enum. For
	/// example, two passed entries give NormalTwoPass.
	/// </summary>
	public void SetID(byte id)
	{
		mID = id;
		InstanceLevelInfoC_Reader insReader = InstanceLevelInfoC_Reader.getInstance();
		List<RoleInstanceInfo> roleIns = GameManager.UserInfoMgr.RoleInstanceInfoList;
		InstanceLevelInfoC ins = insReader.getInfo(id);
		UserInfoManager Mgr = GameManager.UserInfoMgr;
		int starNum = 0;

		foreach(DWORD i in ins.normalInstanceList)
		{
			if(Mgr.IsInstancePassed(i.GetValue()))
			{
				++starNum;
			}
		}
		PassState = (EnumPassState)starNum;
		// A passed first hard entry overrides any normal count. The hard list must have at least
		// one entry, and ins must be found.
		if(Mgr.IsInstancePassed(ins.hardInstanceList[0].GetValue()))
		{
			PassState = EnumPassState.HardPass;
		}
	}

	public byte GetID()
	{
		return mID;
	}

	public void ShowHiLight(bool state)
	{
		hiLight.SetActive(state);
	}
	
	public void SetLock(GameObject lockObject)
	{
		mLock = lockObject;
	}
	
	public GameObject GetLocker()
	{
		return mLock;
	}

	/// <summary>
	/// Does nothing until SetLock has supplied an object.
	/// </summary>
	public void SetLockEnable(bool enable)
	{
		if (mLock == null)
		{
			return;
		}
		
		mLock.SetActive(enable);
	}

	public void ShowHeroIcon()
	{
	}

	/// <summary>
	/// Must follow SetID, since it reads PassState. A single icon keeps SetUpIcon's centred spot at
	/// (x, 18, z+5). Two stars sit at x±2 and three at x−4, x, x+4. HardPass shows one icon with
	/// its own show type. None shows nothing, but old stars are still cleared.
	/// </summary>
	public void ShowPassStars()
	{
		ClearStarsTrans();
		Vector3 pos = transform.position;
		switch(PassState)
		{
		case EnumPassState.NormalOnePass:
		{
			StarsTrans[0] = SetUpIcon(0x08, 0, 5);
			break;
		}
		case EnumPassState.NormalTwoPass:
		{
			StarsTrans[0] = SetUpIcon(0x08, 0, 5);
			StarsTrans[1] = SetUpIcon(0x08, 0, 5);
			StarsTrans[0].position = new Vector3(pos.x - 2, 18, pos.z + 5);
			StarsTrans[1].position = new Vector3(pos.x + 2, 18, pos.z + 5);
			break;
		}
		case EnumPassState.NormalThreePass:
		{
			StarsTrans[0] = SetUpIcon(8, 0, 5);
			StarsTrans[1] = SetUpIcon(8, 0, 5);
			StarsTrans[2] = SetUpIcon(8, 0, 5);
			StarsTrans[0].position = new Vector3(pos.x - 4, 18, pos.z + 5);
			StarsTrans[1].position = new Vector3(pos.x, 18, pos.z + 5);
			StarsTrans[2].position = new Vector3(pos.x + 4, 18, pos.z + 5);
			break;
		}
		case EnumPassState.HardPass:
		{
			StarsTrans[0] = SetUpIcon(0x07, 0, 5);
			break;
		}
			default:
			break;
		}
	}

	/// <summary>
	/// Destroys and empties every slot, so repeated calls never stack icons.
	/// </summary>
	private void ClearStarsTrans()
	{
		for (int i = 0; i < 3; ++i)
		{
			if (StarsTrans[i] != null)
			{
				GameObject.DestroyImmediate(StarsTrans[i].gameObject);
				StarsTrans[i] = null;
			}
		}
	}

	/// <summary>
	/// Loads and clones the icon prefab on every call. It places the copy 18 units up and scales it
	/// by 1.5 times each factor. It lines the icon's up axis with the camera's up, then spins it
	/// 90° about that axis. The arguments go to the first child's material as shader floats.
	/// </summary>
	private Transform SetUpIcon(int showType, int texRow, int rate, float xScale = 1, float yScale = 1, float zScale = 1)
	{
		UnityEngine.GameObject iconObject = ResourceLoader.getInstance().Load("BuildingIcon", ResourceLoader.ResType.prefab) as UnityEngine.GameObject;
		Vector3 pos = transform.position;
		UnityEngine.GameObject icon = Instantiate(iconObject) as UnityEngine.GameObject;
		Transform iconTrans = icon.transform;
		iconTrans.position = new Vector3(pos.x, 18, pos.z + 5);
		iconTrans.localScale = new Vector3(1.5f * xScale, 1.5f * yScale, 1.5f * zScale);
		Quaternion q = Quaternion.FromToRotation(iconTrans.up, worldMapCam.transform.up);
		iconTrans.Rotate(q.eulerAngles);
		iconTrans.RotateAround(iconTrans.position, iconTrans.up, 90);
		UnityEngine.Material mat = iconTrans.GetChild(0).renderer.material;
		mat.SetFloat("_ShowType", (float)showType);
		mat.SetFloat("_Row", (float)texRow);
		mat.SetFloat("_Rate", (float)rate);
		return iconTrans;
	}

	public void ShowPassIcon()
	{
	}
	
	public void HideHeroIcon()
	{
	}


	/// <summary>
	/// Drops the last digit, then keeps the last two of what remains: 12345 → 1234 → 34.
	/// </summary>
	private int GetMappingID(int heroTypeID)
	{
		int id = heroTypeID / 10;
		id = id - (id / 100) * 100;
		
		return id;
	}

	/// <summary>
	/// Keys off the public instanceID field, cut down to a byte, not off mID. Normal entries are
	/// searched before hard ones. The first hero reward wins, and -1 means no table entry or no
	/// hero.
	/// </summary>
	private int GetHeroTypeID()
	{
		byte insID = (byte)instanceID;
		InstanceLevelInfoC ins = InstanceLevelInfoC_Reader.getInstance().getInfo(insID);
		if (ins == null)
		{
			return -1;
		}

		int heroTypeID = 0;
		foreach (DWORD i in ins.normalInstanceList)
		{
			if (GetHeroReaward((int)i.GetValue(), out heroTypeID))
			{
				return heroTypeID;
			}
		}

		foreach (DWORD i in ins.hardInstanceList)
		{
			if (GetHeroReaward((int)i.GetValue(), out heroTypeID))
			{
				return heroTypeID;
			}
		}

		return -1;
	}
	
	/// <summary>
	/// Follows the chain instance → fixed reward ID → compound reward → detail entries → contents.
	/// It returns the first RCT_HERO content. The output starts at -1, so a false result leaves -1.
	/// </summary>
	private bool GetHeroReaward(int instanceID, out int HeroTypeID)
	{
		HeroTypeID = -1;
		InstanceBaseInfoC_Reader insBReader = InstanceBaseInfoC_Reader.getInstance();
		RewardCompoundInfo_Reader rcReader = RewardCompoundInfo_Reader.getInstance();
		InstanceBaseInfoC insB = insBReader.getInfo(instanceID);
		int rid = insB.FixRewardID.GetValue();
		RewardCompoundInfo rc = rcReader.getInfo(rid);
		
		RewardDetailInfo_Reader rDetailReader = RewardDetailInfo_Reader.getInstance();
		foreach (DWORD did in rc.rewards)
		{
			int detailID = (int)did.GetValue();
			RewardDetailInfo rDetail = rDetailReader.getInfo(detailID);
			
			foreach (RewardContentInfo c in rDetail.rewardDetails)
			{
				RewardContentType rewardType = (RewardContentType)c.rewardType.GetValue();
				if (rewardType != RewardContentType.RCT_HERO)
				{
					continue;
				}

				HeroTypeID = c.body.hero.heroType.GetValue();
				return true;
			}
		}

		return false;
	}


}
