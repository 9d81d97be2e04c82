using UnityEngine;

/// <summary>
/// The mall's resource bar: the player's gold, crystal, diamonds and skill points.
/// </summary>
public class UI_Mall_Update_Resources : MonoBehaviour
{
	public UILabel Label_Gold;
	public UILabel Label_Crystal;
	public UILabel Label_Diamond;
	public UILabel Label_SkillPiont;

	public void SetGold(int count)
	{
		Label_Gold.text = count.ToString();
	}

	public void SetCrystal(int count)
	{
		Label_Crystal.text = count.ToString();
	}

	public void SetDiamond(int count)
	{
		Label_Diamond.text = count.ToString();
	}

	public void SetSkillPiont(int count)
	{
		Label_SkillPiont.text = count.ToString();
	}
}
