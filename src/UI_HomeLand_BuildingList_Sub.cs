// UI_HomeLand_BuildingList_Sub.cs
//

using UnityEngine;
using inch.dramevo;

public class UI_HomeLand_BuildingList_Sub : MonoBehaviour {
    [SerializeField] public GameObject Self = null;
    [SerializeField] public UISprite Sprite_Icon = null;
    [SerializeField] public UILabel Label_Name = null;
    [SerializeField] public UILabel_SetContent Label_Content_Name = null;
    [SerializeField] public UILabel Label_Level = null;
    [SerializeField] public UIButtonMessage_Plus Button = null;


    public void SetSelfActivity(bool isShow)
    {
        this.Self.SetActive(isShow);
    }

    public void SetBuildingIcon(int iconId)
    {
        // Always asks for the Large variant of the building's head icon.
        this.Sprite_Icon.spriteName = UI_Manager.getInstance().Get_BuildingInfo_HeadIcon_SpriteName(UI_Type_BuildingIconType.Large, iconId);
    }

    public void SetBuildingName(int nameId)
    {
        // The label's ID, type and parameters must all be set before Init, which builds the text
        // from them. Parameters are cleared so none left over from an earlier use are applied.
        this.Label_Content_Name.Text_ID = nameId;
        this.Label_Content_Name.Text_Type = StringReader_Type_Enum.Building_Text;
        this.Label_Content_Name.Text_Params = null;
        this.Label_Content_Name.Init();
    }

    public void SetBuildingLevel(int Lv)
    {
        // The prefix is interface string 84, placed before the level. For example, Lv 5 shows that
        // prefix followed by "5".
        string prefix = DataReaderClassEx<TextInfo, String_Interface_Reader>.getInstance().getInfo(84).content.GetValue();
        this.Label_Level.text = string.Format("{0}{1}", prefix, Lv.ToString());
    }

    public void SetButton(GameObject funTarget, string funName, System.Object funPar)
    {
        // The row's button forwards clicks to funName on funTarget, passing funPar as the payload.
        UI_Manager.SetButtonFunction(this.Button, funTarget, funName, funPar);
    }
}
