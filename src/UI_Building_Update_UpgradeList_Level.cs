/*
 * Styles one marker on a level track. Each public method puts the marker into one look (unlocked
 * or locked, next, current, circle, grey) by toggling its collider, BG, Circle and BackGround
 * objects and recolouring Label_level. Of the methods that touch the BoxCollider, only Set_Next
 * enables it, so only that state accepts clicks. Now_Level and SetCircle also change font size and
 * line width, and no method restores them, so a reused marker keeps those values.
 */
using UnityEngine;

public class UI_Building_Update_UpgradeList_Level : MonoBehaviour
{
	public GameObject Self;

	public UILabel Label_level;

	public UISprite Line;

	public UICheckbox_Plus Chose_One;

	public UISprite BG;

	public UIButtonMessage_Plus Button;

	public GameObject BackGround;

	public GameObject Circle;

	/// <summary>
	/// Clicks are disabled whatever Unlock is. Unlock only decides whether BG shows, and whether
	/// the label gets dark brown text on a light effect or light text on black.
	/// </summary>
	public void Set_Unlock(bool Unlock)
	{
		this.Self.GetComponent<BoxCollider>().enabled = false;
		this.BG.gameObject.SetActive(Unlock);
		this.Label_level.color = ((!Unlock) ? new Color(0.843f, 0.729f, 0.596f) : new Color(0.411f, 0.247f, 0.16f));
		this.Label_level.effectColor = ((!Unlock) ? Color.black : new Color(0.988f, 0.827f, 0.518f));
	}

	public void SetPassLevel()
	{
		this.BackGround.SetActive(false);
	}

	public void Set_Next()
	{
		this.Self.GetComponent<BoxCollider>().enabled = true;
		this.BG.gameObject.SetActive(true);
		this.Circle.SetActive(false);
		this.BG.color = new Color(255f, 255f, 255f);
		this.Label_level.color = new Color(0.988f, 0.914f, 0.753f);
		this.Label_level.effectColor = new Color(0.384f, 0.263f, 0.168f);
	}

	/// <summary>
	/// Checks Chose_One and enables the scale tween on Self. The collider is left in whatever state
	/// an earlier call set.
	/// </summary>
	public void Now_Level()
	{
		this.Circle.SetActive(false);
		this.BG.gameObject.SetActive(false);
		this.Chose_One.isChecked = true;
		this.Label_level.fontSize = 42;
		this.Line.width = 164;
		this.Label_level.color = new Color(1f, 1f, 1f);
		this.Label_level.effectColor = new Color(0f, 0f, 0f);
		this.Self.GetComponent<UITween_ButtonScale>().enabled = true;
	}

	public void SetCircle()
	{
		this.Self.GetComponent<BoxCollider>().enabled = false;
		this.BG.gameObject.SetActive(false);
		this.BackGround.SetActive(false);
		this.Circle.SetActive(true);
		this.Line.transform.localPosition = new Vector3(10f, 0f, 0f);
		this.Line.width = 176;
		this.Label_level.fontSize = 28;
		this.Label_level.color = new Color(0.988f, 0.914f, 0.753f);
		this.Label_level.effectColor = new Color(0.384f, 0.263f, 0.168f);
	}

	/// <summary>
	/// Hides Circle, shows both backgrounds, disables clicks and drops the label effect for a
	/// dimmed look.
	/// </summary>
	public void SetGray()
	{
		this.Self.GetComponent<BoxCollider>().enabled = false;
		this.BG.gameObject.SetActive(true);
		this.BackGround.SetActive(true);
		this.Circle.SetActive(false);
		this.BG.color = new Color(0f, 255f, 255f);
		this.Label_level.color = new Color(0.298f, 0.294f, 0.294f);
		this.Label_level.effectColor = new Color(0.862f, 0.859f, 0.859f);
		this.Label_level.effectStyle = UILabel.Effect.None;
	}

	public void HideLeftLine()
	{
		this.Line.gameObject.SetActive(false);
	}
}
