using UnityEngine;

/// <summary>
/// View of the guide tips: the attack-unit tip fades in and out, and calls callWhenFinished on
/// eventReceiver when its fade ends.
/// </summary>
public class UI_GuideTips_Update : MonoBehaviour
{
	public GameObject AttackUnitTips;
	public TweenAlpha AttackUnitTips_Tween;

	public void SetAttackUnitTips_Display(GameObject eventReceiver, string callWhenFinished)
	{
		AttackUnitTips.SetActive(true);
		UI_Manager.PlayTween(AttackUnitTips_Tween, true, true, eventReceiver, callWhenFinished);
	}

	public void SetAttackUnitTips_Disappear(GameObject eventReceiver, string callWhenFinished)
	{
		UI_Manager.PlayTween(AttackUnitTips_Tween, false, false, eventReceiver, callWhenFinished);
	}
}
