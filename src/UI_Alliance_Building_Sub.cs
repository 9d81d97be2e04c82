/*
 * Holds the widget references for one alliance building row, which UI_Alliance_Building_Update
 * fills and toggles; Name keeps the resolved building name so the row title can be rebuilt later.
 */
using UnityEngine;
public class UI_Alliance_Building_Sub : MonoBehaviour
{
    public GameObject MaxIconObj;
    public GameObject CompleteObj;
    public GameObject Back1Obj;
    public GameObject Back2Obj;
    public GameObject BuildingIcon1Obj;
    public GameObject BuildingIcon2Obj;
    public GameObject MoneyObj;
    public UILabel DescLabel;
    public UILabel NeedMoneyLabel;
    public UISprite NeedMoneyBack;
    public UISprite MoneyIcon;
    public UISprite BuildingIcon;
    public UISprite LockBuildingIcon;
    public UILabel TitleLabel;
    public UILabel LockLabel;
    public string Name;

    public UIButtonMessage_Plus BuildingBtn;
    public UIButtonMessage_Plus InfoBtn;

    public UITween_ButtonScale BtnScale;
}
