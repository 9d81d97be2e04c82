/*
 * Shows hero and unit population as "present/max" labels. When a count is at or above its cap, the
 * label is drawn in color markup, and separate calls play a scale tween or hide each group.
 */
using UnityEngine;

public class UI_Defense_Update_Population : MonoBehaviour {
    //==========man population==========//
    public GameObject Population;
    public GameObject Hero;
    public TweenScale Hero_Tween;
    public UILabel Label_Hero;
    public GameObject Unit;
    public TweenScale Unit_Tween;
    public UILabel Unit_Label;

    //==========population==========//
    public void SetPopulation_isDisplay(bool isDisplay) {
        Population.SetActive(isDisplay);
    }





    //==========man population==========//
    public void SetPopulation_Unit(int present, int max) {
        // A count at or above the cap gets the markup. For example, 10 and 10 gives
        // "[FF0000]10/10[-]", while 7 and 10 gives the plain "7/10".
        if (present >= max) {
            Unit_Label.text = "[FF0000]" + present + "/" + max + "[-]";
        }
        else {
            Unit_Label.text = present + "/" + max;
        }
    }
    public void SetPopulation_Unit_PlayFullAnime() {
        // Not called from SetPopulation_Unit, so the caller decides when the full animation plays.
        UI_Manager.PlayTween(Unit_Tween, true, true);
    }
    public void SetPopulation_Unit_Display(bool isDisplay) {
        Unit.SetActive(isDisplay);
    }





    //==========Hero==========//
    public void SetPopulation_Hero(int present, int max) {
        // Uses the same rule as the unit label: present >= max colors the text, so a count over
        // the cap is colored as well.
        if (present >= max) {
            Label_Hero.text = "[FF0000]" + present + "/" + max + "[-]";
        }
        else {
            Label_Hero.text = present + "/" + max;
        }
    }

    public void SetPopulation_Hero_PlayFullAnime() {
        UI_Manager.PlayTween(Hero_Tween, true, true);
    }
    public void SetPopulation_Hero_Display(bool isDisplay) {
        Hero.SetActive(isDisplay);
    }
}
