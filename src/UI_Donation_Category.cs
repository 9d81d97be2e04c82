/*
 * Binds a click handler to the message component on a donation category entry's own object.
 */
using UnityEngine;

public class UI_Donation_Category : MonoBehaviour {
    public UILabel Label_Name;
    public UISprite Sprite_Icon;

    private UIButtonMessage_Plus mButtonSelf;


    void Awake() {
        // This reference stays null until Awake runs, so binding before then passes null.
        mButtonSelf = GetComponent<UIButtonMessage_Plus>();
    }

    public void SetButton_Category(GameObject fun_target, string fun_name, int fun_para) {
        UI_Manager.SetButtonFunction(mButtonSelf, fun_target, fun_name, fun_para);
    }
}
