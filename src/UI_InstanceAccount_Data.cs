/*
 * Runs the end-of-battle results screen, showing rewards, hero experience and win or loss. Its
 * public methods pass through to AccountUpdate, and Initialize binds the next button to
 * "CloseSelf". Showing activates the object, but hiding destroys it.
 */
using inch.dramevo;
using UnityEngine;

public class UI_InstanceAccount_Data : UI_Base_Data
{
	public UI_InstanceAccount_Update AccountUpdate;

	private void Awake()
	{
		// Only active children are collected, so alpha tweens under inactive objects are not
		// started here.
		UITween_Alpha[] componentsInChildren = base.gameObject.GetComponentsInChildren<UITween_Alpha>(includeInactive: false);
		for (int i = 0; i < componentsInChildren.Length; i++)
		{
			// Null entries in the array are skipped.
			if (componentsInChildren[i] != null)
			{
				componentsInChildren[i].Play(true, true);
			}
		}
	}

	public void SetRewardList(int index, UI_Struct_ComplexItem item)
	{
		AccountUpdate.SetRewardList(index, item);
	}

	public void ChangeRewardCount(int index, int count)
	{
		AccountUpdate.ChangeRewardCount(index, count);
	}

	public Vector3 GetRewardPos(int index)
	{
		return AccountUpdate.GetRewardPos(index);
	}

	public void SetHeroExp(int index, int unit_id, ItemQualityEnum quality, int unit_level_before, int unit_level_after, int exp_now, int exp_get, bool maxLv, bool needUpgradeHero)
	{
		AccountUpdate.SetAccount_HeroList_Hero(index, unit_id, quality, unit_level_before, unit_level_after, exp_now, exp_get, maxLv, needUpgradeHero);
	}

	public void SetAccountState(bool isWin)
	{
		AccountUpdate.SetAccountState(isWin);
	}

	public void SetNextButton(GameObject funcTarget, string funcName, object funcPara)
	{
		AccountUpdate.SetNextButton(funcTarget, funcName, funcPara);
	}

	private void Open()
	{
		base.gameObject.SetActive(true);
	}

	private void Close()
	{
		base.gameObject.SetActive(false);
	}

	private void Disappear()
	{
		UnityEngine.Object.Destroy(base.gameObject);
	}

	public override void Initialize()
	{
		SetNextButton(base.gameObject, "CloseSelf", 0);
	}

	protected override void ShowImp()
	{
		Open();
	}

	protected override void HideImp()
	{
		// Destroy removes the GameObject, so a hidden instance cannot be shown again and a new one
		// is needed.
		Disappear();
	}
}
