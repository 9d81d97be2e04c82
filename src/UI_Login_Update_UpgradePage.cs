/*
 * Drives the login update screen, which shows either the upgrade button or the download progress
 * bar, as chosen by Set_Page_isDownloading. The other methods set labels, the button binding and
 * the bar fill. Several texts come from Login_Manager's string table by number, and some of those
 * act as format patterns with the caller's text in slot {0}.
 */
using UnityEngine;

public class UI_Login_Update_UpgradePage : MonoBehaviour {

    public UIButtonMessage_Plus Button_Upgrade;
    public UILabel Button_Upgrade_Label;

    public GameObject page;
    public UILabel Net_Info;

    public GameObject Label_Objet;
    public UILabel Upgrade_Info_Title;
    public UILabel Upgrade_Info_Main;
    public UILabel Upgrade_Info_introduce;

    public GameObject Button;
    public GameObject UpBar;
    public UISprite Bar;
    public UILabel Download_MainInfo;
    public UILabel Download_SpeedInfo;
    public UILabel Download_FileInfo;


    public void open_page()
    {
        page.SetActive(true);
    }
    public void hide_page()
    {
        page.SetActive(false);
    }

	public void Set_Page_isDownloading(bool Downloading){
		// Button and UpBar are kept mutually exclusive: true shows only the bar, and false shows
		// only the button.
		if (Downloading) {
			Button.SetActive (false);
			UpBar.SetActive (true);
		} else {
			Button.SetActive (true);
			UpBar.SetActive (false);
		}
	}
    public void SetNetInfo(UI_Type_NetType type)
    {
        // The label is built from numbered strings: None uses string 7 alone, threeG joins 4 and
        // 6, and Wifi joins 4 and 5. Any other value leaves Net_Info unchanged.
        switch (type)
        {
            case UI_Type_NetType.None:
                Net_Info.text = Login_Manager.getInstance().Get_String(7);
                break;
            case UI_Type_NetType.threeG:
                Net_Info.text = Login_Manager.getInstance().Get_String(4) + Login_Manager.getInstance().Get_String(6);
                break;
            case UI_Type_NetType.Wifi:
                Net_Info.text = Login_Manager.getInstance().Get_String(4) + Login_Manager.getInstance().Get_String(5);
                break;
        }
    }

    public void SetButton_Upgrade(GameObject fun_target, string fun_name, int fun_par)
    {
        Login_Manager.SetButtonFunction(Button_Upgrade, fun_target, fun_name, fun_par);
    }

    public void SetButton_Upgrade_Text(string Text)
    {
        // String 8 is a format pattern, and Text fills its {0} slot, so the caption wraps the
        // caller's text.
        Button_Upgrade_Label.text = 
            string.Format(Login_Manager.getInstance().Get_String(8), Text);
    }

    

    public void Set_Label_Upgrade_Info_Title(string Text)
    {
        Upgrade_Info_Title.text = Text;
    }

    public void Set_Label_Upgrade_Info_Main(string Text)
    {
        Upgrade_Info_Main.text = Text;
    }

    /// <summary>
    /// The label block is moved to -132 plus half the height of Upgrade_Info_introduce, for example -132
    /// + 40 / 2 = -112.
    /// </summary>
    public void Set_Label_Upgrade_Info_introduce(string Text)
    {
        Upgrade_Info_introduce.text = Text;
        // height is an int, so the halving truncates: a label 41 high gives -132 + 20 = -112.
        Label_Objet.transform.localPosition = new Vector3(Label_Objet.transform.localPosition.x,
            -132 + Upgrade_Info_introduce.height / 2, Label_Objet.transform.localPosition.z);
    }

    

    public void Set_Bar_Filled(float percent)
    {
        // Values outside 0 to 1 are dropped and the bar keeps its last scale; NaN is dropped too,
        // because it fails both comparisons.
        if (percent >= 0 && percent <= 1)
        {
            // The fill is shown by scaling the sprite along x, so a value of 0.25 draws a bar a
            // quarter of its full width.
            Bar.gameObject.transform.localScale = new Vector3(percent, 1, 1);
        }
    }

    public void Set_Label_Download_MainInfo(string Text)
    {
        // Uses the same format pattern as the button caption, but with string 9.
        Download_MainInfo.text =
            string.Format(Login_Manager.getInstance().Get_String(9), Text);
    }
    public void Set_Label_Download_SpeedInfo(string Text)
    {
        Download_SpeedInfo.text = Text; 
    }

    public void Set_Label_Download_FileInfo(string Text)
    {
        Download_FileInfo.text = Text;
    }

}
