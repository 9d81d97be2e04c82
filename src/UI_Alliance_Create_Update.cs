/*
 * Holds the alliance-creation window's NGUI widgets and does the low-level work the data layer
 * asks for: binding buttons, reading the three input fields, showing the cost and filling a fixed
 * pool of icon slots. Awake builds the icon slots under the grid and binds the help button,
 * placing it next to the title. It also chains Enter from name to slogan to notice and installs a
 * per-character filter on the name field. The chosen icon ID lives in AllianceIconID, which stays
 * 0 until SetAlliance_Icon runs.
 */
using UnityEngine;

public class UI_Alliance_Create_Update : MonoBehaviour
{
    /// <summary>
    /// Fixed number of icon slots; configured icons past this count get no slot.
    /// </summary>
    private const int IconLength = 10;

    //Camera
    public Camera M_camera;
    //Button_Close
    public UIButtonMessage_Plus Button_Close;
    //Button_Help
    public UIButtonMessage_Plus Button_Help;
    //公会名称文本属性
    public UILabel Title;
    //公会图标
    public UISprite AllianceIcon;
    //公会图标ID
    private int AllianceIconID;
    //加入方式
    public UILabel llianceType;
    //公会名称输入
    public UIInput Input_Name;
    //公会口号输入
    public UIInput Input_Intro;
    //公会公告输入
    public UIInput Input_BroadCast;
    //更换图标按钮
    public UIButtonMessage_Plus Button_ChangeIcon;
    //公会加入方式按钮
    public UIButtonMessage_Plus Button_Change_Type;
    //是否接受请求 按钮面具
    public GameObject Change_type_Mask;
    //创建公会按钮
    public UIButtonMessage_Plus Button_Create;
    //创建公会花费
    public UILabel Create_Cost;
    //更换图标弹出窗口
    public GameObject IconChange;
    //图标布局
    public UIGrid IconGird;
    //图标模板
    public GameObject Icon_Obj;
    //图标关闭按钮
    public UIButtonMessage_Plus Icon_Button_Close;

    //图标列表
    private UI_Alliance_Icon_Sub[] IconListSub = new UI_Alliance_Icon_Sub[IconLength];

    private void Awake()
    {
        IconListSub.Initialize();

        GameObject IconListObj;
        UI_Alliance_Icon_Sub IconListObjSub;
        for (int i = 0; i < IconLength; i++)
        {
			// Slot names use two digits derived from i. For i below IconLength the first digit is
			// always 0, giving Alliance_IconList_00 to Alliance_IconList_09.
			IconListObj = UI_Manager.CreateObject(Icon_Obj, "Alliance_IconList_" + (i / IconLength % IconLength).ToString() + (i % IconLength).ToString(),this.IconGird.transform);
            IconListObjSub = IconListObj.GetComponent<UI_Alliance_Icon_Sub>();
            IconListSub[i] = IconListObjSub;
            // Asks the grid to lay out its children again after each slot is added.
            IconGird.repositionNow = true; ;
            IconListObj.SetActive(true);
        }

        //按键绑定
        UI_Manager.SetButtonFunction(Button_Help, this.gameObject, "ShowHelp", 0);
        // The help button is offset from the title's position by half its width and a quarter of
        // its height (integer division), so its place follows the title label's size.
        Button_Help.transform.localPosition = new Vector3(
            Title.transform.localPosition.x + Title.width / 2,
            Title.transform.localPosition.y + Title.height / 4,
            Title.transform.localPosition.z
            );

        this.Input_Name.onSubmit.Add(new EventDelegate(NameInputSubmit));
        this.Input_Intro.onSubmit.Add(new EventDelegate(IntroInputSubmit));

        // Only the name field is filtered per character; slogan and notice are checked only later,
        // in Create.
        this.Input_Name.onValidate = this.onPlayerNameValidate;
    }

    /// <summary>
    /// Returning '\0' makes NGUI drop the typed character. Punctuation, symbols and spaces are
    /// refused. Otherwise the text is weighed with ASCII letters and digits as 1 and any other
    /// character as 3, and the character is kept only if the total stays at or below 18. Example:
    /// five Chinese characters weigh 15; a sixth brings the total to 18 and is accepted; a seventh
    /// (21) is refused. 18 ASCII letters are accepted.
    /// </summary>
    private char onPlayerNameValidate(string text, int charIndex, char addedChar)
    {
        char result = '\0';

        // 检查是不是标点符号、系统符号、空格符
        if (char.IsPunctuation(addedChar)) return result;
        if (char.IsSymbol(addedChar)) return result;
        if (char.IsWhiteSpace(addedChar)) return result;
        if (char.IsSeparator(addedChar)) return result;

        int num = text.Length;

        int realLength = 0;

        for (int i = 0; i < num; i++)
        {
            realLength += IsLetterOrDigit(text[i]) ? 1 : 3;
        }

        realLength += IsLetterOrDigit(addedChar) ? 1 : 3;

        if (realLength > 18) return result;

        return addedChar;
    }

    /// <summary>
    /// Plain ASCII only; char.IsLetterOrDigit would also accept accented and non-Latin letters,
    /// which this method weighs as 3.
    /// </summary>
    private bool IsLetterOrDigit(char ch)
    {
        if (ch >= 'A' && ch <= 'Z') return true;
        if (ch >= 'a' && ch <= 'z') return true;
        if (ch >= '0' && ch <= '9') return true;

        return false;
    }

    private void NameInputSubmit()
    {
        // Enter in the name field moves focus to the slogan field, and IntroInputSubmit moves it
        // on to the notice field.
        UICamera.selectedObject = Input_Intro.gameObject;
    }

    private void IntroInputSubmit()
    {
        UICamera.selectedObject = Input_BroadCast.gameObject;
    }
    private void ShowHelp()
    {
        GameObject helpedUIObj = UI_Manager.getInstance().Create_Help();
        UI_Help_Manager.Display(helpedUIObj);
        UI_Help_Manager.LoadHelp(helpedUIObj, UI_Type_Help.Alliance);
        UI_Help_Manager.SetCam(helpedUIObj, -1068);
    }

    //Button_Close
    public void SetButton_Close(GameObject fun_target, string fun_name, int fun_par)
    {
        UI_Manager.SetButtonFunction(Button_Close, fun_target, fun_name, fun_par);
    }
    //Alliance_Icon
    public void SetAlliance_Icon(int IconID)
    {
        // Stored so GetIconID can report the choice; the sprite name comes from the icon table
        // lookup.
        this.AllianceIconID = IconID;
        AllianceIcon.spriteName = UI_Manager.getInstance().Get_SpriteName(UI_Type_UIReader.Icon, IconID);
    }
    public int GetIconID()
    {
        return AllianceIconID;
    }

    //Button_ChangeIcon
    public void SetButton_ChangeIcon(GameObject fun_target, string fun_name, int fun_par)
    {
        UI_Manager.SetButtonFunction(Button_ChangeIcon, fun_target, fun_name, fun_par);
    }

    //Input_Name
    public string GetNameString()
    {
        return Input_Name.value;
    }
    //Input_Intro
    public string GetIntroString()
    {
        return Input_Intro.value;
    }
    //Input_BroadCast
    public string GetBroadCastString()
    {
        return Input_BroadCast.value;
    }
    //Button_Change_Type
    public void SetButton_Change_Type(GameObject fun_target, string fun_name, object fun_par)
    {
        UI_Manager.SetButtonFunction(Button_Change_Type, fun_target, fun_name, fun_par);
    }
    public void SetButton_Change_Type_Mask(bool show)
    {
        Change_type_Mask.SetActive(show);
    }
    //Button_Create 
    public void SetButton_Create(GameObject fun_target, string fun_name, object fun_par)
    {
        UI_Manager.SetButtonFunction(Button_Create, fun_target, fun_name, fun_par);
    }
    //Create_Cost
    public void SetCreate_Cost(int Cost,bool Enough)
	{
		// Example: Cost 500 with Enough false shows x500 in red.
		Create_Cost.text = "x"+Cost.ToString();
		if(Enough)
			Create_Cost.color = Color.white;
		else
			Create_Cost.color = Color.red;
	}

    //GetChangeIconListLength
    public int GetChangeIconListLength()
    {
        return IconLength;
    }
    //ChangIconList
    public void SetChangIconList_Visable(bool Visable)
    {
        IconChange.SetActive(Visable);
    }
    //ChangIconList_Button_Close
    public void SetChangIconList_Button_Close(GameObject fun_target, string fun_name, int fun_par)
    {
        UI_Manager.SetButtonFunction(Icon_Button_Close, fun_target, fun_name, fun_par);
    }
    //ChangIconList_Icon
    public void SetChangIconList_Icon(int Index, int IconID, GameObject fun_target, string fun_name, int fun_par)
    {
        // Indexes at or above IconLength are ignored silently; a negative index throws.
        if (Index < IconLength)
        {
            IconListSub[Index].Icon.spriteName = UI_Manager.getInstance().Get_SpriteName(UI_Type_UIReader.Icon, IconID);
            UI_Manager.SetButtonFunction(IconListSub[Index].botton, fun_target, fun_name, fun_par);
            IconGird.repositionNow = true;
        }
    }
    //ChangIconList_LastIcon
    public void SetChangIconList_LastIcon(int Index)
    {
        // Sets a slot's check toggle; nothing here clears the toggles on other slots.
        if (Index < IconLength)
            IconListSub[Index].Check.isChecked = true;
    }
}
