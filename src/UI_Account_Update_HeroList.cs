/*
 * Shows up to five hero rows with their level and experience gain, then plays the gain as a chain
 * of steps, one level at a time. SetAccount_HeroList_Hero creates a row the first time its index
 * is used and fills it. It seeds the row's hidden state (Level_before, Level_after, Level_now,
 * Exp_now, Exp_get), then starts SetAccount_HeroList_ExpAnime. Each call of that method animates
 * one level's bar and counter and advances Level_now. It hands its own name and index to the
 * counter tween's Play, and nothing else in this file calls it again. SetAccount_HeroListSorting
 * should run after rows are filled, because it counts only active rows.
 */
using UnityEngine;
public class UI_Account_Update_HeroList : MonoBehaviour {
    /// <summary>
    /// Static initializers run before any instance exists, so both arrays get five slots even
    /// though the length is declared further down.
    /// </summary>
    private GameObject[] HeroList = new GameObject[HeroList_Length];
    private UI_Account_Update_HeroList_sub[] HeroList_Sub = new UI_Account_Update_HeroList_sub[HeroList_Length];
    public Camera MainCam;
    public GameObject Hero;
    public GameObject DefaultHero;
    public GameObject HeroList_Grid;

    static int HeroList_Length = 5;

    private string str_lv;
    void Awake()
    {
        HeroList.Initialize();
        HeroList_Sub.Initialize();
        // Level prefix text, put in front of every level number shown on a row.
        str_lv = UI_Manager.getInstance().Get_String(StringReader_Type_Enum.UserInterface, 1005);
    }

    public void SetAccount_HeroList_Hero (int index, int unit_id, int unit_level_before, int unit_level_after, int exp_now, int exp_get)
    {
        // Indexes of five or more are ignored without any error.
        if (index < HeroList_Length)
        {
            GameObject NewHeroList = HeroList [index];
            if (NewHeroList == null) {
                // The name carries a two-digit suffix taken from the index; index 3 gives
                // "Hero_03".
                NewHeroList = UI_Manager.CreateObject (DefaultHero, "Hero_" + ((int)(index / 10) % 10).ToString () + (index % 10).ToString (), HeroList_Grid.transform);
                HeroList [index] = NewHeroList;
                HeroList_Sub [index] = NewHeroList.GetComponent < UI_Account_Update_HeroList_sub > ();
            }

            HeroList_Sub [index].Icon.spriteName = UI_Manager.getInstance ().Get_UnitInfo_HeadIcon_SpriteName (UI_Type_UnitIconType.Bust, unit_id);
            HeroList_Sub [index].Level.text = str_lv + unit_level_before.ToString ();

            int levelup_exp = UI_Manager.getInstance ().Get_UnitInfo_Exp (unit_level_before);
            // A requirement of 0 leaves the experience labels with whatever text they had.
            if (levelup_exp != 0) {
                HeroList_Sub [index].Exp_Label_exp.text = exp_now.ToString ();
                HeroList_Sub [index].Exp_Label_exp_add.text = "+" + exp_get.ToString ();
            }
            // Sets the starting bar from the current experience before any animation step runs.
            HeroList_Sub [index].Exp_Trans_bar.localScale = new Vector3 (UI_Manager.GetPercent (exp_now, levelup_exp), 1f, 1f);

            // When both the current experience and the requirement are zero, the row is shown as
            // max level: the level and experience labels are hidden and LevelMax is shown.
            if (exp_now <= 0 && levelup_exp <= 0) {
                HeroList_Sub [index].Exp_Label_exp.gameObject.SetActive (false);
                HeroList_Sub [index].Level.gameObject.SetActive (false);
                HeroList_Sub [index].LevelMax.SetActive (true);
            } else {
                HeroList_Sub [index].Exp_Label_exp.gameObject.SetActive (true);
                HeroList_Sub [index].Level.gameObject.SetActive (true);
                HeroList_Sub [index].LevelMax.SetActive (false);
            }

            HeroList_Sub [index].Level_before = unit_level_before;
            HeroList_Sub [index].Level_after = unit_level_after;
            HeroList_Sub [index].Level_now = unit_level_before;

            HeroList_Sub [index].Exp_get = exp_get;
            HeroList_Sub [index].Exp_now = exp_now;

            // Only the first step waits 0.3 s; each step resets the delay to 0 for the steps after
            // it.
            HeroList_Sub [index].Tween_delay = 0.3f;
            SetAccount_HeroList_ExpAnime (index);

            NewHeroList.SetActive (true);
        }
    }

    public void SetAccount_HeroList_ExpAnime(int index)
    {
        UI_Account_Update_HeroList_sub temp = HeroList_Sub [index];
        // Each call handles the level in Level_now until it passes Level_after; the call after the
        // last level plays the "+exp" tween instead.
        if (temp.Level_now <= temp.Level_after) {
            // Once past the starting level, the bar starts from empty, the label shows the new
            // level and a level-up effect appears at the icon's screen position.
            if (temp.Level_now > temp.Level_before) {
                temp.Exp_begin = 0;
                temp.Level.text = str_lv + temp.Level_now.ToString ();
                Vector3 NewVector = MainCam.WorldToScreenPoint (temp.Icon.transform.position);
                UIEfxManager.getInstance ().ShowEfx_Hero_LevelUp (NewVector);
            } else {
                temp.Exp_begin = temp.Exp_now;
            }

            temp.Exp_max = UI_Manager.getInstance ().Get_UnitInfo_Exp (temp.Level_now);
            if (temp.Exp_max > 0) {
                // Caps the target at this level's requirement. With begin 80, gain 50 and max 100,
                // the target is 100, 30 is carried over, and the next level animates from 0 to 30.
                if (temp.Exp_begin + temp.Exp_get <= temp.Exp_max) {
                    temp.Exp_to = temp.Exp_begin + temp.Exp_get;
                } else {
                    temp.Exp_to = temp.Exp_max;
                }

                temp.Exp_Tween_exp.From = temp.Exp_begin;
                temp.Exp_Tween_exp.To = temp.Exp_to;
                temp.Exp_Tween_exp.TextEnd = "/" + temp.Exp_max.ToString ();
                int UpdateFrame_temp = 1;
                // The time is 0.1 s per experience point, capped at 1 s and never below 0.1 s. A
                // gain of 5 takes 0.5 s and a gain of 30 takes 1 s.
                float time_temp = (temp.Exp_to - temp.Exp_begin) * 0.1f;
                if (time_temp > 1f) {
                    time_temp = 1f;
                } else if (time_temp <= 0) {
                    time_temp = 0.1f;
                }
                temp.Exp_Tween_exp.UpdateFrame = UpdateFrame_temp;
                temp.Exp_Tween_exp.Play (true, true, time_temp, temp.Tween_delay, gameObject, "SetAccount_HeroList_ExpAnime", index);

                temp.Exp_Tween_bar.From = new Vector3 (UI_Manager.GetPercent (temp.Exp_begin, temp.Exp_max), 1f, 1f);
                temp.Exp_Tween_bar.To = new Vector3 (UI_Manager.GetPercent (temp.Exp_to, temp.Exp_max), 1f, 1f);
                temp.Exp_Tween_bar.Play (true, true, time_temp, temp.Tween_delay);

                // Removes the part spent filling this level, so the next call starts from the
                // remainder.
                temp.Exp_get = temp.Exp_get - (temp.Exp_max - temp.Exp_begin);
            } else {
                // A level with no requirement shows a full bar and a zero count, with no delay.
                temp.Exp_Tween_exp.From = 0;
                temp.Exp_Tween_exp.To = 0;
				temp.Exp_Tween_exp.Play (true, true);
                temp.Exp_Tween_bar.From = new Vector3 (1f, 1f, 1f);
                temp.Exp_Tween_bar.To = new Vector3 (1f, 1f, 1f);
                temp.Exp_Tween_bar.Play (true, true, 0f, 0f);
            }

            temp.Tween_delay = 0f;
            // Moves on to the next level for the next call.
            temp.Level_now++;
        } else {
			HeroList_Sub[index].Exp_Tween_exp_add.gameObject.SetActive(true);
			HeroList_Sub[index].Exp_Tween_exp_add.Play(true, true);
        }
    }

    public void SetAccount_HeroListSorting()
    {
        // Only active rows count toward centring; empty slots and hidden rows are skipped.
        int length = 0;
        for (int i = 0; i < HeroList_Length; ++i) {
            if (HeroList[i] != null && HeroList[i].activeSelf)
            {
                length++;
            }
        }

        float width = 285f;

        // The start offset is half the span of the active rows: with three rows it is -(285 × 2 ×
        // 0.5) = -285, with a step of 285.
        UI_Manager.SetGameObjectListSort (HeroList, UI_Type_Direction.Horizontal, -(width * (length - 1) * 0.5f), width);
    }
}
