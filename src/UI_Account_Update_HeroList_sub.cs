/*
 * Holds the widgets of one hero row, set in the Inspector. It also holds the per-row animation
 * state, which UI_Account_Update_HeroList writes when filling the row and then reads and updates
 * on every step of SetAccount_HeroList_ExpAnime.
 */
using UnityEngine;
public class UI_Account_Update_HeroList_sub : MonoBehaviour {
    public UISprite Icon;
    public UISprite IconBack;
    public UILabel Level;
    public GameObject LevelUp;
    public UITween_Alpha LevelUp_Tween_Alpha;
    public UITween_Position LevelUp_Tween_Position;
    public GameObject LevelMax;
    public UILabel Exp_Label_exp;
    public UILabel Exp_Label_exp_add;
    public Transform Exp_Trans_bar;
    public UITween_LabelCount Exp_Tween_exp;
    public UITween_Scale Exp_Tween_bar;
    public UITween_Position Exp_Tween_exp_add;
    /// <summary>
    /// Fields hidden from the Inspector are runtime state, rewritten each time the row is filled or
    /// animated.
    /// </summary>
    [HideInInspector]
    public int Level_before;
    [HideInInspector]
    public int Level_after;
    [HideInInspector]
    public int Level_now;
    [HideInInspector]
    public int Exp_now;
    [HideInInspector]
    public int Exp_get;
    [HideInInspector]
    public int Exp_max;
    [HideInInspector]
    public int Exp_begin;
    [HideInInspector]
    public int Exp_to;
    [HideInInspector]
    public float Tween_delay;
    public GameObject ExpObj;
    [HideInInspector]
    public bool NeedUpgradeHero;
    public GameObject UpgradeTip;
}
