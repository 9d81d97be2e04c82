using UnityEngine;

/// <summary>
/// One reward of the instance account screen. PreCount is the count it was first shown with, the
/// base the count tween starts from.
/// </summary>
public class UI_InstanceAccount_Reward_Sub : MonoBehaviour
{
	public UISprite RewardIcon;
	public UILabel LabelCount;
	public UITween_LabelCount LabelChange;
	public UIButtonMessage_Plus Button;
	public int PreCount;
}
