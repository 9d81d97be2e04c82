/*
 * Holds one hero slot's widgets; Set_State shows the hero button group when a hero is present,
 * otherwise the empty marker.
 */
using UnityEngine;

public class UI_Colony_Sub : MonoBehaviour
{
    public GameObject Self;
    public UIButtonMessage_Plus hero_button;
    public UIButtonMessage_Plus hero_Info_button;
    public UISprite hero_icon;
    public UILabel label_Lv;
    public GameObject Hero_Btn;
    public GameObject NO_Fighting;

    public void Set_State(bool isHaveHero) {
        Hero_Btn.SetActive(isHaveHero);
        NO_Fighting.SetActive(!isHaveHero);
    }
}
