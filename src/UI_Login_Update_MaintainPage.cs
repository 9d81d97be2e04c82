using UnityEngine;

/// <summary>
/// Maintenance notice page of the login screens: title, main text and introduction, and a button
/// to the community board.
/// </summary>
public class UI_Login_Update_MaintainPage : MonoBehaviour
{
    public GameObject page;
    public UIButtonMessage_Plus Button_BBS;
    public UILabel Maintain_Info_Title;
    public UILabel Maintain_Info_Main;
    public UILabel Maintain_Info_introduce;

    public void open_page()
    {
        page.SetActive(true);
    }

    public void hide_page()
    {
        page.SetActive(false);
    }

    public void SetButton_BBS(GameObject fun_target, string fun_name, int fun_par)
    {
        Login_Manager.SetButtonFunction(Button_BBS, fun_target, fun_name, fun_par);
    }

    public void Set_Label_Maintain_Info_Title(string Text)
    {
        Maintain_Info_Title.text = Text;
    }

    public void Set_Label_Maintain_Info_Main(string Text)
    {
        Maintain_Info_Main.text = Text;
    }

    public void Set_Label_Maintain_Info_introduce(string Text)
    {
        Maintain_Info_introduce.text = Text;
    }
}
