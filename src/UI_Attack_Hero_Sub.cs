/*
 * Drives one hero slot in the attack screen's hero list. Public fields hold the slot's widgets and
 * per-hero state. SetSkillReady toggles the ready effect only when the state changes, and
 * SkillCD_Change shows a coloured cooldown-change number that Update hides again after 0.8
 * seconds.
 */
using UnityEngine;

public class UI_Attack_Hero_Sub : MonoBehaviour
{
    public GameObject Hero;
    [HideInInspector]
    public int UnitId;
    public UISprite Hero_Icon;
    public UIButtonMessage_Plus Hero_Button;
    public UICheckbox_Plus CheckBox;
    public UIEventListener TouchEvent;
    public UISprite Hero_back_ground;
    public UISprite Hero_Lv_bg;
    [HideInInspector]
    public bool isFight;
    [HideInInspector]
    public float LastHpPer = 100f;

    public GameObject Skill;
    public UISprite Skill_Icon;
    public UISprite Skill_Bar;
    public UILabel Skill_CD;
    public UILabel Skill_Change;
    public TweenPosition Skill_Change_Move;
    public UILabel Lv_Label;
    public UITween_Shake Tween_Shake;
    public UISprite Check_Main;
    public GameObject Die_F;
    private bool isSkillReady;
    /// <summary>
    /// 武將技能準備完成效果
    /// </summary>
    public GameObject Skill_Ready_Efx;
    private float lastShowUpTime;

    void Update()
    {
        // Uses unscaled realtimeSinceStartup, so the timeout runs even when Time.timeScale is 0; a
        // number shown at 10.0 hides on the first frame after 10.8.
        if (Skill_Change.gameObject.activeSelf && Time.realtimeSinceStartup - lastShowUpTime > 0.8f)
        {
            Skill_Change.gameObject.SetActive(false);
        }
    }

    public void SetSkillReady(bool ready)
    {
        if (ready != isSkillReady)
        {
            Skill_Ready_Efx.SetActive(ready);
            isSkillReady = ready;
        }
    }

    public void SkillCD_Change(int sec)
    {
        // A sec of 3 shows "3" in red, -2 shows "-2" in green, and zero counts as red. Restarting
        // the tween and the timer lets repeated calls keep the label up.
        Skill_Change.gameObject.SetActive(true);
        Skill_Change.text = sec.ToString();
        if (sec >= 0)
            Skill_Change.color = Color.red;
        else
            Skill_Change.color = Color.green;
        lastShowUpTime = Time.realtimeSinceStartup;
        Skill_Change_Move.ResetToBeginning();
        Skill_Change_Move.Play(true);
    }
}
