/*
 * Sets up the shared frame of a hero page: Init shows the background, binds the help button and
 * places it by the title. The close button is bound by the caller.
 */
using UnityEngine;

public class UI_Hero_Update_Base : MonoBehaviour {
	// back ground
	public GameObject			BackgroundPage;
	public UIButtonMessage_Plus	Button_Close;
	public UIButtonMessage_Plus	Button_Help;

	public UILabel	Title;

	public void Init () {
		BackgroundPage.SetActive(true);
		UI_Manager.SetButtonFunction(Button_Help, gameObject, "ShowHelp", 0);
		// The help button sits at the title's position, moved by half the title's width and by
		// half its height minus 7.
		Button_Help.transform.localPosition = new Vector3 (Title.transform.localPosition.x + Title.width/2, Title.transform.localPosition.y + Title.height/2 -7, Title.transform.localPosition.z);
	}

    /// <summary>
    /// Invoked by name through the help button binding made in Init.
    /// </summary>
    void ShowHelp()
    {

        GameObject HelpNode = UI_Manager.getInstance().Create_Help();
        UI_Help_Manager.Display(HelpNode);
        UI_Help_Manager.LoadHelp(HelpNode, UI_Type_Help.Hero);
    }
	
	public void SetBase_Button_Close (GameObject fun_target, string fun_name, int fun_par)
	{
		UI_Manager.SetButtonFunction(Button_Close, fun_target, fun_name, fun_par);
	}
	
	public GameObject GetButtonClose_Obj ()
	{
		return Button_Close.gameObject;
	}
}
