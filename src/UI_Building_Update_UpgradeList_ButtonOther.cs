/*
 * Drives one entry of an upgrade list as a small set of visual states. Set_Nomarl, Locked,
 * Set_Upgrading and IsMax each switch the same seven child panels on or off in their own
 * combination, and all of them except Set_Upgrading also swap the background sprite. Each state
 * then restyles the labels and icons through StringColorW (normal scheme) or StringColorG (greyed
 * scheme, used only by Locked). The remaining setters only fill text, colour or fill amount inside
 * a panel, so they should follow the state call that makes that panel visible. A later state call
 * overwrites the Time_Label colours set by SetLabelTypeByWorker.
 */
using UnityEngine;

public class UI_Building_Update_UpgradeList_ButtonOther : MonoBehaviour
{
	public GameObject Self;

	public UIButtonMessage_Plus ButtonMessage;

	public UIButtonMessage_Plus InfoMessage;

	public UIButtonMessage_Plus CannelMessage;

	public UISprite MainBak;

	public UISprite Icon;

	public UISprite IconBak;

	public UISprite Cost_Icon;

	public UISprite Flag;

	public UILabel Name;

	public UILabel Label_Info;

	public UILabel Label_UnLockLevel;

	public UILabel[] Label_Add;

	public GameObject Max_Icon;

	public GameObject Lock_Icon;

	public GameObject Base_State;

	public UILabel Base_Time;

	public UISprite Base_Sprite;

	public GameObject Cost_Type;

	public UILabel Cost_Label;

	public GameObject SpeedUp_Type;

	public UILabel SpeedUp_Label;

	public GameObject Complite_Type;

	public GameObject Main_Time;

	public UILabel Time_Label;

	public UISprite Sprite_Clock;

	public UISprite Sprite_Worker;

	/// <summary>
	/// Clears every Label_Add first so text from an earlier, longer list does not linger, then
	/// copies UpgradeLabel in order. Entries beyond the label count are dropped, e.g. 4 strings on
	/// 3 labels shows only the first 3.
	/// </summary>
	public void SetUpgradeInfo(string[] UpgradeLabel)
	{
		for (int i = 0; i < this.Label_Add.Length; i++)
		{
			this.Label_Add[i].text = string.Empty;
		}
		for (int j = 0; j < UpgradeLabel.Length; j++)
		{
			if (j < this.Label_Add.Length)
			{
				this.Label_Add[j].text = UpgradeLabel[j];
			}
		}
	}

	/// <summary>
	/// Normal, purchasable state: the cost and time panels are visible, the lock and max icons are
	/// hidden and the progress panel is off.
	/// </summary>
	public void Set_Nomarl()
	{
		this.Base_State.SetActive(false);
		this.Cost_Type.SetActive(true);
		this.SpeedUp_Type.SetActive(false);
		this.Complite_Type.SetActive(false);
		this.Max_Icon.SetActive(false);
		this.Lock_Icon.SetActive(false);
		this.Main_Time.SetActive(true);
		this.MainBak.spriteName = UI_Manager.getInstance().Get_SpriteName(UI_Type_UIReader.Interface, 16081);
		this.StringColorW();
	}

	/// <summary>
	/// Same panel layout as Set_Nomarl plus the lock icon, with a different background sprite and
	/// the greyed colour scheme.
	/// </summary>
	public void Locked()
	{
		this.Base_State.SetActive(false);
		this.Cost_Type.SetActive(true);
		this.SpeedUp_Type.SetActive(false);
		this.Complite_Type.SetActive(false);
		this.Max_Icon.SetActive(false);
		this.Lock_Icon.SetActive(true);
		this.Main_Time.SetActive(true);
		this.MainBak.spriteName = UI_Manager.getInstance().Get_SpriteName(UI_Type_UIReader.Interface, 11007);
		this.StringColorG();
	}

	/// <summary>
	/// Shows the cost as "x" plus the number, e.g. 250 becomes "x250", in red when Enough is false
	/// and white otherwise.
	/// </summary>
	public void Set_UPgradeCost(int Cost, bool Enough)
	{
		this.Cost_Label.text = "x" + Cost;
		this.Cost_Label.color = ((!Enough) ? Color.red : Color.white);
		this.Cost_Label.effectColor = Color.black;
	}

	/// <summary>
	/// In-progress state: the progress panel and speed-up panel replace the cost and time panels.
	/// The background sprite stays whatever the previous state set.
	/// </summary>
	public void Set_Upgrading()
	{
		this.Base_State.SetActive(true);
		this.Cost_Type.SetActive(false);
		this.SpeedUp_Type.SetActive(true);
		this.Complite_Type.SetActive(false);
		this.Max_Icon.SetActive(false);
		this.Lock_Icon.SetActive(false);
		this.Main_Time.SetActive(false);
		this.StringColorW();
	}

	/// <summary>
	/// Persent goes straight into the sprite's fillAmount, which is a 0–1 fraction, so a quarter
	/// done is 0.25, not 25.
	/// </summary>
	public void Set_UpgradingTime(string UpTime, float Persent)
	{
		this.Base_Time.text = UpTime;
		this.Base_Sprite.fillAmount = Persent;
	}

	public void Set_SpeedUpCost(int Cost, bool Enough)
	{
		this.SpeedUp_Label.text = "x" + Cost;
		this.SpeedUp_Label.color = ((!Enough) ? Color.red : Color.white);
	}

	/// <summary>
	/// Maximum-level state: only the completion panel and the max icon remain visible.
	/// </summary>
	public void IsMax()
	{
		this.Base_State.SetActive(false);
		this.Cost_Type.SetActive(false);
		this.SpeedUp_Type.SetActive(false);
		this.Complite_Type.SetActive(true);
		this.Max_Icon.SetActive(true);
		this.Lock_Icon.SetActive(false);
		this.Main_Time.SetActive(false);
		this.MainBak.spriteName = UI_Manager.getInstance().Get_SpriteName(UI_Type_UIReader.Interface, 16089);
		this.StringColorW();
	}

	/// <summary>
	/// Shows either the clock or the worker sprite. Only the worker case restyles Time_Label
	/// (yellow text, dark outline). The clock case returns early and keeps whatever colour the last
	/// state call applied.
	/// </summary>
	public void SetLabelTypeByWorker(bool hasWorker)
	{
		this.Sprite_Clock.gameObject.SetActive(!hasWorker);
		this.Sprite_Worker.gameObject.SetActive(hasWorker);
		if (!hasWorker)
		{
			return;
		}
		this.Time_Label.color = new Color(0.992f, 0.796f, 0.011f);
		this.Time_Label.effectColor = new Color(0.16f, 0.066f, 0f);
		this.Time_Label.effectStyle = UILabel.Effect.Outline;
		this.Time_Label.effectDistance.Set(-1f, 1f);
	}

	/// <summary>
	/// Normal scheme: sprites return to the default colour state, the flag sprite is swapped, and
	/// every text label gets one dark brown with a white effect colour. Time_Label loses its
	/// outline, which undoes any worker styling.
	/// </summary>
	private void StringColorW()
	{
		UI_Manager.SetSpriteColorState(this.Icon, UI_Type_SpriteColorState.Default);
		UI_Manager.SetSpriteColorState(this.IconBak, UI_Type_SpriteColorState.Default);
		UI_Manager.SetSpriteColorState(this.Cost_Icon, UI_Type_SpriteColorState.Default);
		this.Flag.spriteName = UI_Manager.getInstance().Get_SpriteName(UI_Type_UIReader.Interface, 2511);
		Color color = new Color(0.365f, 0.216f, 0.047f);
		this.Name.color = color;
		this.Name.effectColor = Color.white;
		this.Label_Info.color = color;
		this.Label_Info.effectColor = Color.white;
		for (int i = 0; i < this.Label_Add.Length; i++)
		{
			this.Label_Add[i].color = color;
			this.Label_Add[i].effectColor = Color.white;
		}
		this.Time_Label.color = color;
		this.Time_Label.effectStyle = UILabel.Effect.None;
	}

	/// <summary>
	/// Greyed scheme for Locked: sprites use the disabled colour state, and text labels get a light
	/// tan with their effects removed rather than recoloured.
	/// </summary>
	private void StringColorG()
	{
		UI_Manager.SetSpriteColorState(this.Icon, UI_Type_SpriteColorState.Disabled);
		UI_Manager.SetSpriteColorState(this.IconBak, UI_Type_SpriteColorState.Disabled);
		UI_Manager.SetSpriteColorState(this.Cost_Icon, UI_Type_SpriteColorState.Disabled);
		this.Flag.spriteName = UI_Manager.getInstance().Get_SpriteName(UI_Type_UIReader.Interface, 2518);
		this.Label_Info.effectStyle = UILabel.Effect.None;
		Color color = new Color(0.729f, 0.596f, 0.474f);
		this.Label_Info.color = color;
		for (int i = 0; i < this.Label_Add.Length; i++)
		{
			this.Label_Add[i].effectStyle = UILabel.Effect.None;
			this.Label_Add[i].color = color;
		}
		this.Name.color = color;
		this.Name.effectStyle = UILabel.Effect.None;
		this.Time_Label.color = color;
		this.Time_Label.effectStyle = UILabel.Effect.None;
		this.Time_Label.effectDistance.Set(-1f, 2f);
	}
}
