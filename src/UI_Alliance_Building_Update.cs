/*
 * Drives the alliance building panel: header labels, gold and castle buttons, and a grid of
 * building rows. Rows are created on demand by SetBuildingBaseInfo, so it must run for an index
 * before SetBuildingInfo, SetIsEnough or the row button setters touch that index.
 * SetBuildingBaseInfo sets the row's name and icons, SetBuildingInfo switches its max and locked
 * visuals and decides whether its button works, and SetIsEnough shows the cost and whether it is
 * affordable.
 */
using UnityEngine;

using System.Collections.Generic;
public class UI_Alliance_Building_Update : MonoBehaviour
{
    public GameObject BuildingObj;
    public UIGrid BuildingGrid;
    public UIButtonMessage_Plus ButtonClose;
    public UIButtonMessage_Plus ButtonHelp;
    public UILabel LabelTitle;

    public GameObject GoldButtonObj;
    public UIButtonMessage_Plus ButtonGold;
    public UILabel GoldCountLabel;

    public UILabel BuildingLvLabel;
    public UILabel MembersCap1;
    public UILabel MembersCap2;
    public UISprite BuildingIcon;

    public UIButtonMessage_Plus CastleButton;
    public UILabel LabelResCount;

    /// <summary>
    /// Row components in creation order, so entry i is row i; only SetBuildingBaseInfo adds to it.
    /// </summary>
    private List<UI_Alliance_Building_Sub> mSubList = new List<UI_Alliance_Building_Sub>();
    private void Start()
    {
        Vector3 l_vec = LabelTitle.transform.parent.localPosition;
        
        // Offsets the help button from the title by half the title's width and height, adding the
        // local position of the title's parent to the title's own.
        ButtonHelp.gameObject.transform.localPosition = new Vector3(LabelTitle.transform.localPosition.x + LabelTitle.width / 2+ l_vec.x, LabelTitle.transform.localPosition.y + LabelTitle.height / 2+ l_vec.y, LabelTitle.transform.localPosition.z + l_vec.z);

        UI_Manager.SetButtonFunction(ButtonHelp, this.gameObject, "ShowHelpUI", 0);
    }

    private void ShowHelpUI()
    {
        GameObject help = UI_Manager.getInstance().Create_Help(); ;
        UI_Help_Manager.Display(help);
        UI_Help_Manager.LoadHelp(help, UI_Type_Help.AllianceBuilding);  
    }

    public void SetBuildingLv(int lv)
    {
        BuildingLvLabel.text = "Lv." + lv.ToString();
    }




    public void SetBuildingIcon(int iconId)
    {
    }

    public void SetMembersCap1(int count)
    {
        MembersCap1.text = count.ToString();
    }
    public void SetMembersCap2(int count)
    {
        // Shown with a leading plus, such as +5.
        MembersCap2.text = "+" + count.ToString();
    }
    /// <summary>
    /// White when affordable, red when not.
    /// </summary>
    public void SetGoldCount(int count, bool isenough)
    {
        GoldCountLabel.text = count.ToString();
        if (isenough)
        {
            GoldCountLabel.color = new Color(1, 1, 1);
        }
        else
        {
            GoldCountLabel.color = new Color(1, 0, 0);
        }
    }
    public void SetGoldButton(GameObject funcTarget, string funcName, object funcPara)
    {
        UI_Manager.SetButtonFunction(ButtonGold, funcTarget, funcName, funcPara);
    }


    public void SetGoldButtonActive(bool isShow)
    {
        GoldButtonObj.SetActive(isShow);
    }
    public void SetButtonCastle(GameObject funcTarget, string funcName, object funcPara)
    {
        UI_Manager.SetButtonFunction(CastleButton, funcTarget, funcName, funcPara);
    }

    public void SetButtonClose(GameObject funcTarget, string funcName, object funcPara)
    {
        UI_Manager.SetButtonFunction(ButtonClose, funcTarget, funcName, funcPara);
    }

    public void SetResCount(uint count)
    {
        LabelResCount.text = count.ToString();
    }




    /// <summary>
    /// Creates missing rows up to index, sets the row's name and icons, and disables its button
    /// without permission; a later SetBuildingInfo call sets the button state again from its lock
    /// and max flags.
    /// </summary>
    public void SetBuildingBaseInfo(int index, bool havePermission, int nameId, int iconId)
    {
        if (index >= mSubList.Count)
        {
            int startCount = mSubList.Count;
            // Creates index - startCount + 1 rows: with two rows and index 4, rows 2, 3 and 4 are
            // made and named Building_02 to Building_04.
            for (int i = 0; i <= index - startCount; i++)
            {

                GameObject obj = UI_Manager.CreateObject(BuildingObj, "Building_" + (((startCount + i) / 10) % 10).ToString() + ((startCount + i) % 10).ToString(), BuildingGrid.transform);
                obj.SetActive(true);
                mSubList.Add(obj.GetComponent<UI_Alliance_Building_Sub>());
            }
        }
        // Re-lays the grid on every call, even when no row was added.
        BuildingGrid.Reposition();

        mSubList[index].Name = UI_Manager.getInstance().Get_String(StringReader_Type_Enum.Building_Text, nameId);
        // Locked and unlocked icons use the same sprite: the icon entry's sprite name with _Large
        // appended.
        mSubList[index].LockBuildingIcon.spriteName = DataReaderClassEx<inch.dramevo.UI_HeadInfo, UI_HeadInfo_Reader>.getInstance().getInfo(iconId).Sprite.GetValue() + "_Large";
        mSubList[index].BuildingIcon.spriteName = DataReaderClassEx<inch.dramevo.UI_HeadInfo, UI_HeadInfo_Reader>.getInstance().getInfo(iconId).Sprite.GetValue() + "_Large";
        if (!havePermission)
        {
            mSubList[index].BuildingBtn.enabled = false;
            mSubList[index].BtnScale.enabled = false;
        }
    }

    public void SetBuildingInfo(int index, string desc, int nextLv, bool isMax, bool isLock, int unlockLv)
    {
        mSubList[index].DescLabel.text = desc;
        // The title uses the stored Name, so SetBuildingBaseInfo must have set it first.
        mSubList[index].TitleLabel.text = mSubList[index].Name + " To Lv." + nextLv.ToString();


        // A maxed row shows both the max and complete markers and hides the cost.
        mSubList[index].MaxIconObj.SetActive(isMax);
        mSubList[index].CompleteObj.SetActive(isMax);
        mSubList[index].MoneyObj.SetActive(!isMax);

        mSubList[index].Back1Obj.SetActive(!isLock);
        mSubList[index].Back2Obj.SetActive(isLock);
        mSubList[index].BuildingIcon1Obj.SetActive(!isLock);
        mSubList[index].BuildingIcon2Obj.SetActive(isLock);

        // Lock decides the button first; for unlockLv 5 the label reads Lv.5 To unlock.
        if (isLock)
        {
            mSubList[index].LockLabel.text = "Lv." + unlockLv + " To unlock";
            mSubList[index].BuildingBtn.enabled = false;
            mSubList[index].BtnScale.enabled = false;
        }
        else
        {
            mSubList[index].BuildingBtn.enabled = true;
            mSubList[index].BtnScale.enabled = true;
        }

        // Max is checked last, so a maxed row's button stays off even when unlocked.
        if (isMax)
        {
            mSubList[index].BuildingBtn.enabled = false;
            mSubList[index].BtnScale.enabled = false;
        }
    }

    /// <summary>
    /// An unaffordable cost is shown red with its money sprites disabled; an affordable one in
    /// white with them in their default state, so a row that later becomes affordable loses the
    /// red look.
    /// </summary>
    public void SetIsEnough(int index, int needMoney, bool isEnough)
    {
        mSubList[index].NeedMoneyLabel.text = needMoney.ToString();
        if (!isEnough)
        {
            mSubList[index].NeedMoneyLabel.color = new Color(1, 0, 0);
            UI_Manager.SetSpriteColorState(mSubList[index].NeedMoneyBack, UI_Type_SpriteColorState.Disabled);
            UI_Manager.SetSpriteColorState(mSubList[index].MoneyIcon, UI_Type_SpriteColorState.Disabled);
        }
        else
        {
            mSubList[index].NeedMoneyLabel.color = new Color(1, 1, 1);
            UI_Manager.SetSpriteColorState(mSubList[index].NeedMoneyBack, UI_Type_SpriteColorState.Default);
            UI_Manager.SetSpriteColorState(mSubList[index].MoneyIcon, UI_Type_SpriteColorState.Default);
        }
    }


    /// <summary>
    /// Both row button setters need the row to exist already through SetBuildingBaseInfo.
    /// </summary>
    public void SetBuildingButton(int index, GameObject funcTarget, string funcName, object funcPara)
    {
        UI_Manager.SetButtonFunction(mSubList[index].BuildingBtn, funcTarget, funcName, funcPara);
    }
   public void SetInfoButton(int index, GameObject funcTarget, string funcName, object funcPara)
    {
        UI_Manager.SetButtonFunction(mSubList[index].InfoBtn, funcTarget, funcName, funcPara);
    }
}
