/*
 * Keeps one GameDlgManager component on a GameObject of that name and stores it in a static field.
 * The object is created under gameCtl only when it is absent. Start and Update do nothing.
 */
using UnityEngine;
using inch.dramevo;

public class GameDlgManager : MonoBehaviour
{
    static GameDlgManager GameDlgMgr = null;

    public static GameDlgManager Init(GameObject gameCtl)
    {
        GameObject gameMgr = GameObject.Find("GameDlgManager");
        if (gameMgr == null)
        {
            gameMgr = new GameObject();
            gameMgr.name = "GameDlgManager";
            gameMgr.transform.parent = gameCtl.transform;
        }
        GameDlgMgr = gameMgr.GetComponent<GameDlgManager>();
        if (GameDlgMgr == null)
        {
            GameDlgMgr = gameMgr.AddComponent<GameDlgManager>();
        }
        return GameDlgMgr;
    }

    // Use this for initialization
    void Start()
    {
    }

    // Update is called once per frame
    void Update()
    {

    }
}
