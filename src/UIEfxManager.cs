using UnityEngine;

/// <summary>
/// Plays the 2D effects of the screens on the effect UI (UI_Efx_Data), made the first time an effect
/// is asked for. Positions are screen pixels; the effect UI turns them into its own space.
/// </summary>
public class UIEfxManager
{
	private const string EfxPath = "Efx/UI/";
	// How long a spot effect stays, and how long a flying one takes and stays at its end.
	private const float EfxTime = 1.5f;
	private const float MoveTime = 0.6f;

	private static UIEfxManager smThis;

	private UI_Efx_Data mEfxData;

	private UIEfxManager()
	{
	}

	public static UIEfxManager getInstance()
	{
		if (smThis == null)
		{
			smThis = new UIEfxManager();
		}
		return smThis;
	}

	private UI_Efx_Data EfxData
	{
		get
		{
			if (mEfxData == null)
			{
				GameObject root = UI_Manager.getInstance().Create_Efx();
				mEfxData = root.GetComponent<UI_Efx_Data>();
			}
			mEfxData.Display();
			return mEfxData;
		}
	}

	/// <summary>
	/// The effect that plays where an effect of this type shows (or, for a flying one, the one that
	/// flies), put under parent; null when the type has none.
	/// </summary>
	public GameObject UI_AddMian_Efx(UI_Type_Efx Efx, Transform parent)
	{
		return AddEfxObject(EfxPath + Efx.ToString(), parent);
	}

	/// <summary>
	/// The effect that plays where a flying effect of this type lands, put under parent; null when
	/// the type has none.
	/// </summary>
	public GameObject UI_AddEnd_Efx(UI_Type_Efx Efx, Transform parent)
	{
		return AddEfxObject(EfxPath + Efx.ToString() + "_End", parent);
	}

	private GameObject AddEfxObject(string path, Transform parent)
	{
		GameObject prefab = ResourceLoader.getInstance().Load(path, ResourceLoader.ResType.prefab) as GameObject;
		if (prefab == null)
		{
			return null;
		}
		GameObject efx = Object.Instantiate(prefab) as GameObject;
		efx.transform.parent = parent;
		efx.transform.localPosition = Vector3.zero;
		efx.transform.localScale = Vector3.one;
		return efx;
	}

	private void ShowEfx(UI_Type_Efx Efx, Vector3 screenPos)
	{
		screenPos.z = 0f;
		EfxData.AddEfxandPlay(Efx, EfxTime, screenPos);
	}

	public void ShowHeroStarLvUp1(Vector3 screenPos)
	{
		ShowEfx(UI_Type_Efx.HeroStarUp1, screenPos);
	}

	public void ShowHeroStarLvUp2(Vector3 screenPos)
	{
		ShowEfx(UI_Type_Efx.HeroStarUp2, screenPos);
	}

	public void ShowHeroEvolutionEfx(Vector3 screenPos)
	{
		ShowEfx(UI_Type_Efx.Evolution, screenPos);
	}

	public void ShowHeroLeader(Vector3 screenPos)
	{
		ShowEfx(UI_Type_Efx.HeroLeaderReset, screenPos);
	}

	public void ShowHeroLeaderB(Vector3 screenPos)
	{
		ShowEfx(UI_Type_Efx.HeroLeaderResetB, screenPos);
	}

	public void ShowHeroToBattle(Vector3 screenPos)
	{
		ShowEfx(UI_Type_Efx.Hero_Roy, screenPos);
	}

	public void ShowEfx_Hero_LevelUp(Vector3 screenPos)
	{
		ShowEfx(UI_Type_Efx.Hero_Exp_up, screenPos);
	}

	public void ShowExEquipSkillLvupEfx(Vector3 screenPos)
	{
		ShowEfx(UI_Type_Efx.ExEquipSkillLvup, screenPos);
	}

	/// <summary>
	/// The skill-ready mark of a hero on the battle screen.
	/// </summary>
	public void ShowSkillReady(int unitId, bool isReady)
	{
		UI_Attack_Data attack = Object.FindObjectOfType<UI_Attack_Data>();
		if (attack != null)
		{
			attack.SetHeroSkillReady(unitId, isReady);
		}
	}

	/// <summary>
	/// The burst on a hero's card of the battle screen when its skill comes out of cool-down.
	/// </summary>
	public void ShowHeroCD_Efx(int unitId)
	{
		UI_Attack_Data attack = Object.FindObjectOfType<UI_Attack_Data>();
		if (attack != null)
		{
			ShowEfx(UI_Type_Efx.Skill_CD, attack.GetHeroList_Position_WithID(unitId));
		}
	}

	/// <summary>
	/// A reward a hero brings back flies from the hero (seen through cam) to its row in the battle
	/// screen's reward list.
	/// </summary>
	public void ShowEfx_AttackUI_heroReward(Camera cam, Vector3 worldPos, UI_Struct_ComplexItem item)
	{
		UI_Attack_Data attack = Object.FindObjectOfType<UI_Attack_Data>();
		if (attack == null)
		{
			return;
		}
		Vector3 begin = cam.WorldToScreenPoint(worldPos);
		begin.z = 0f;
		EfxData.AddMoveEfxandPlay(UI_Type_Efx.HeroReward, MoveTime, 0f, EfxTime, begin, attack.GetRewardG_List_Pos(item.m_ID), item);
	}

	/// <summary>
	/// A hero's reward flies from the battle screen's reward list to its row of the result screen.
	/// </summary>
	public void ShowEfx_MoveheroReward_To_List(int id, int rewardIndex, UI_Struct_ComplexItem item)
	{
		UI_Attack_Data attack = Object.FindObjectOfType<UI_Attack_Data>();
		UI_InstanceAccount_Data account = (UI_InstanceAccount_Data)HomelandUIMnger.GetUIData(UI_Manager.UI_ObjectType.ResObject_CopyAccount);
		if (attack == null || account == null)
		{
			return;
		}
		EfxData.AddMoveEfxandPlay(UI_Type_Efx.HeroRewardToList, MoveTime, 0f, EfxTime, attack.GetRewardG_List_Pos(id), account.GetRewardPos(rewardIndex), item);
	}

	public void ShowEfx_GainRuins_Reward(Vector3 beginScreenPos, Vector3 endScreenPos, UI_Struct_ComplexItem item)
	{
		beginScreenPos.z = 0f;
		endScreenPos.z = 0f;
		EfxData.AddMoveEfxandPlay(UI_Type_Efx.HeroRewardToList, MoveTime, 0f, EfxTime, beginScreenPos, endScreenPos, item);
	}

	/// <summary>
	/// The training screen's skill upgrade, on its upgrade button.
	/// </summary>
	public void ShowTrainSkillUp()
	{
		UI_Build_Train_Data train = (UI_Build_Train_Data)HomelandUIMnger.GetUIData(UI_Manager.UI_ObjectType.ResObject_Build_Train);
		if (train != null)
		{
			ShowEfx(UI_Type_Efx.Train_Skill_Up, train.GetTrainBuildingCam().WorldToScreenPoint(train.GetUpgradeUnitSkill_Obj().transform.position));
		}
	}

	/// <summary>
	/// A unit's upgrade on the training screen, on the row index of its attribute list.
	/// </summary>
	public void ShowTrainUpExf(int index)
	{
		UI_Build_Train_Data train = (UI_Build_Train_Data)HomelandUIMnger.GetUIData(UI_Manager.UI_ObjectType.ResObject_Build_Train);
		if (train != null)
		{
			ShowEfx(UI_Type_Efx.Train_Up, train.GetTrainBuildingCam().WorldToScreenPoint(train.GetBackGroundAttList_Obj(index).transform.position));
		}
	}
}
