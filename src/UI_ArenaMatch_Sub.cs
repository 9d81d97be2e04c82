/*
 * Displays one opponent row in the arena match list. Each setter writes a single sprite or label,
 * SetSelf and SetAttackActive toggle the row and its attack button, and the two button setters
 * hand caller targets to UI_Manager.SetButtonFunction.
 */
using inch.dramevo;
using UnityEngine;

public class UI_ArenaMatch_Sub : MonoBehaviour {

    public GameObject GameObjcet_Self;
    public UIButtonMessage_Plus Button_Self;
    public UISprite Sprite_AchieveIcon ,
                    Sprite_HeroIcon;
    public UILabel Label_PlayerName ,
                   Label_CastleLv ,
                   Label_Attack,
                   Label_Score;
    public UIButtonMessage_Plus Button_Attack;
    public void SetSelf(bool isShow)
    {
        // This toggles the separately assigned GameObjcet_Self reference, not the gameObject this
        // component sits on.
        this.GameObjcet_Self.SetActive(isShow);
    }
    public void SetAchieveIcon(int iconId)
    {
        // 玩家成就-成就圖示
        this.Sprite_AchieveIcon.spriteName = UI_Manager.getInstance().Get_SpriteName(UI_Type_UIReader.Icon, iconId);
    }
    public void SetPlayerName(string name)
    {
        // 玩家名稱
        this.Label_PlayerName.text = name;
    }
    public void SetHeroIcon(int iconId)
    {
        // 武將頭像
        this.Sprite_HeroIcon.spriteName = UI_Manager.getInstance().Get_UnitInfo_HeadIcon_SpriteName(UI_Type_UnitIconType.Middle, iconId);
    }
    public void SetCastleLv(int lv)
    {
        // 總部等級
        string castleLevelStr = DataReaderClassEx<inch.dramevo.TextInfo, String_Interface_Reader>.getInstance().getInfo(84).content.GetValue();
        this.Label_CastleLv.text = castleLevelStr+lv.ToString();
    }
    public void SetAttack(int atk)
    {
        // 力量
        this.Label_Attack.text = atk.ToString();
    }
    public void SetScore(int score)
    {
        // 獲勝積分
        this.Label_Score.text = score.ToString();
    }
    public void SetButtonSelf(GameObject funTarget, string funName, object funPar)
    {
        UI_Manager.SetButtonFunction(this.Button_Self, funTarget, funName, funPar);
    }
    public void SetButtonAttack(GameObject funTarget, string funName, object funPar)
    {
        UI_Manager.SetButtonFunction(this.Button_Attack, funTarget, funName, funPar);
    }
    public void SetAttackActive(bool isShow)
    {
        // This only shows or hides the attack button; whatever SetButtonAttack wired to it stays
        // in place.
        this.Button_Attack.gameObject.SetActive(isShow);
    }
}
