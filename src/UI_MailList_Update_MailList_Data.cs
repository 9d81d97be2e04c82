/*
 * Plain record for one message row: title, content, share-replay flag, and target, function name
 * and parameter for the replay and delete buttons. The index field stays -1 until it is filled.
 */
using UnityEngine;

public class UI_MailList_Update_MailList_Data
{
    public string Title;
    public string Content;
    public bool ShareReplay;
    public GameObject Button_Replay_Obj;
    public string Button_Replay_fun;
    public int Button_Replay_par;
    public GameObject Button_Delete_Obj;
    public string Button_Delete_fun;
    public int Button_Delete_par;
    public int index = -1;

}
