/*
 * Runs a server picker shown during login. Awake clones Server_B ListLength times under
 * Server_Grid and stores each clone and its UI_Login_Update_ServerList_Sub in two parallel arrays
 * that share the same index. Callers then fill rows by index with Set_ServerList_Button_Info and
 * bind their clicks with Set_ServerList_Button. A row stays hidden until it is given info.
 * FristServer is a separate entry filled on its own, and show_all_ServerList and
 * Hide_all_ServerList swap between the full list and that single-entry view.
 */
using UnityEngine;

public class UI_Login_Update_ServerPage : MonoBehaviour
{

    public UIButtonMessage_Plus Button_ChangeSever;
    public UIButtonMessage_Plus Button_HideSeverList;
    public UIButtonMessage_Plus Button_Back;
    public UIDraggableCamera MoveCamera;
    public GameObject Drag;

    public GameObject page;
    public UIGrid Server_Grid;
    public GameObject Server_B;
    public UIButtonMessage_Plus Button_FristServer;
    public UI_Login_Update_ServerList_Sub FristServer;

    public GameObject ServerListpage;
    public GameObject FirstServerList;

    /// <summary>
    /// ListLength is static, so it is set when the type initializes, before any instance field
    /// initializer runs. Both arrays therefore get 10 slots even though the field is declared
    /// further down.
    /// </summary>
    private GameObject[] ServerList = new GameObject[ListLength];
    private UI_Login_Update_ServerList_Sub[] ServerListSub = new UI_Login_Update_ServerList_Sub[ListLength];
    private static int ListLength = 10;
    // Use this for initialization
    void Awake()
    {

        for (int i = 0; i < ListLength; i++)
        {
            // Each name is "Unit_" plus the tens digit and the ones digit of i, so i = 7 gives
            // "Unit_07" and the ten rows run from Unit_00 to Unit_09.
            GameObject g = UI_Manager.CreateObject(Server_B,
                "Unit_" + ((i / 10) % 10).ToString() + (i % 10).ToString(), Server_Grid.transform);

            UI_Login_Update_ServerList_Sub s = g.GetComponent<UI_Login_Update_ServerList_Sub>();
            ServerList[i] = g;
            ServerListSub[i] = s;
            // Rows start hidden, and only Set_ServerList_Button_Info shows them, so slots that are
            // never filled never appear.
            g.SetActive(false);
            // Flags the grid to lay out its children again, so the new clones get positioned.
            Server_Grid.repositionNow = true;
        }
    }

    public void open_page()
    {
        page.SetActive(true);
        // Drag is off in the single-entry view and is switched on only by show_all_ServerList.
        Drag.SetActive(false);
    }
    public void hide_page()
    {
        page.SetActive(false);
    }

    public void SetButton_ShowSeverList(GameObject fun_target, string fun_name, int fun_par)
    {
        UI_Manager.SetButtonFunction(Button_ChangeSever, fun_target, fun_name, fun_par);
    }

    public void SetButton_Button_HideSeverList(GameObject fun_target, string fun_name, int fun_par)
    {
        UI_Manager.SetButtonFunction(Button_HideSeverList, fun_target, fun_name, fun_par);
    }

    public void SetButton_Back(GameObject fun_target, string fun_name, int fun_par)
    {
        UI_Manager.SetButtonFunction(Button_Back, fun_target, fun_name, fun_par);
    }

    public void Set_ServerList_Button(int index, GameObject fun_target, string fun_name, int fun_par)
    {
        // An index at or above ListLength is ignored silently instead of raising an error.
        if (index < ListLength)
        {
            UI_Manager.SetButtonFunction(ServerListSub[index].Button, fun_target, fun_name, fun_par);
        }
    }

    public void Set_ServerList_Button_Info(int index, string Server_name, string Server_Area, string Server_State, bool New_Server)
    {
        if (index < ListLength)
        {
            // Activating the object here is what makes the row visible; after Awake this class
            // never hides a row again.
            ServerList[index].SetActive(true);
            ServerListSub[index].Label_Server_name.text = Server_name;
            ServerListSub[index].Label_Server_Area.text = Server_Area;
            ServerListSub[index].Label_Server_State.text = Server_State;
            ServerListSub[index].New.SetActive(New_Server);
        }
    }

    public void Set_FristServer_Button(GameObject fun_target, string fun_name, int fun_par)
    {
        UI_Manager.SetButtonFunction(Button_FristServer, fun_target, fun_name, fun_par);
    }

    public void Set_FristServer_Info(string Server_name, string Server_Area, string Server_State, bool New_Server)
    {
        FristServer.Label_Server_name.text = Server_name;
        FristServer.Label_Server_Area.text = Server_Area;
        FristServer.Label_Server_State.text = Server_State;
        FristServer.New.SetActive(New_Server);
    }

    public void show_all_ServerList()
    {
        ServerListpage.SetActive(true);
        FirstServerList.SetActive(false);
        MoveCamera.Press(true);
        // The draggable camera goes back to its local origin, so the list opens at its starting
        // position each time.
        MoveCamera.gameObject.transform.localPosition = new Vector3(0, 0, 0);
        Server_Grid.repositionNow = true;
        Button_HideSeverList.gameObject.SetActive(true);
        Drag.SetActive(true);
    }

    public void Hide_all_ServerList()
    {
        // Undoes show_all_ServerList step by step, except that the camera position is left where
        // it is.
        ServerListpage.SetActive(false);
        FirstServerList.SetActive(true);
        Button_HideSeverList.gameObject.SetActive(false);
        Drag.SetActive(false);
    }
}
