using UnityEngine;

/// <summary>
/// Loading bar page of the login screens, with an information box over it that has a title, a
/// text and one button.
/// </summary>
public class UI_Login_Update_Loading : MonoBehaviour
{
    public GameObject page;
    public UISprite Bar;

    public GameObject Infomation;
    public UILabel Infomation_Title;
    public UILabel Infomation_Info;
    public UIButtonMessage_Plus Infomation_Button;

    public void open_page()
    {
        page.SetActive(true);
    }

    public void hide_page()
    {
        page.SetActive(false);
    }

    /// <summary>
    /// Values outside 0 to 1 are ignored, as on the upgrade page's bar.
    /// </summary>
    public void Set_Bar_Filled(float percent)
    {
        if (percent >= 0 && percent <= 1)
        {
            Bar.gameObject.transform.localScale = new Vector3(percent, 1, 1);
        }
    }

    public void Show_Infomation()
    {
        Infomation.SetActive(true);
    }

    public void Hide_Infomation()
    {
        Infomation.SetActive(false);
    }

    public void Set_Infomation_Title(string Title)
    {
        Infomation_Title.text = Title;
    }

    public void Set_Infomation_Info(string Info)
    {
        Infomation_Info.text = Info;
    }

    public void SetInfomation_Button(GameObject fun_target, string fun_name, int fun_par)
    {
        Login_Manager.SetButtonFunction(Infomation_Button, fun_target, fun_name, fun_par);
    }
}
