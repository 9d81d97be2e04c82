/*
 * Finds or creates a scene object named KillZoneManager under the given game controller, makes
 * sure it has this component, and stores it in a static field. Each call to Init then instantiates
 * a DeployArea prefab under it and hands itself to that prefab's InitData. The spawn and defence
 * rectangles hold default values, can be replaced through the setters, and are exposed as
 * read-only properties.
 */
#region using
using UnityEngine;
#endregion usings

public class KillZoneManager : MonoBehaviour
{
    static KillZoneManager smKZMgr;
    [HideInInspector]
    public DeployArea DeployAreaController;//部隊生成區
    public bool IsShowLine = true;//是否顯示area
    private Rect rect_Spawn = new Rect( 15, 0, 5, 12 );//生成區矩形
    public Rect Rect_Spawn{ get { return rect_Spawn; } }
    private Rect rect_Defence = new Rect( 25, 0, 10, 12 );//防禦區矩形
    public Rect Rect_Defence{ get { return rect_Defence; } }
    private Rect rect_touch = new Rect(1, 1, 1, 1);
    /// <summary>
    /// 註冊singleton物件
    /// </summary>
    /// <param name="gameCtl">遊戲物件</param>
	public static KillZoneManager Init( GameObject gameCtl )
	{
		// GameObject.Find matches by name and only returns active objects, so an inactive object
		// with this name is not reused.
		GameObject objKZmgr = GameObject.Find( "KillZoneManager" );
		//尚未存在物件
		if( objKZmgr == null )
		{
			objKZmgr = new GameObject();
			objKZmgr.name = "KillZoneManager";
			objKZmgr.transform.parent = gameCtl.transform;
		}
		//取得物件元件
		smKZMgr = objKZmgr.GetComponent<KillZoneManager>();
        //尚未持有元件
        if (smKZMgr == null)
		{
            smKZMgr = objKZmgr.AddComponent<KillZoneManager>();
        }
        // Runs on every Init call, including when the object and component already existed, so
        // each call adds another DeployArea instance as a child.
        smKZMgr.SetUpController();
		return smKZMgr;
	}

    public void SetSpawnRect(Rect rt)//設定生成區矩形
    {
        rect_Spawn = rt;
    }

    public void SetDefRect(Rect rt)//設定防禦區矩形
    {
        rect_Defence = rt;
    }

    /// <summary>
    /// Width and height both take the same value, so the rectangle stays square and keeps its
    /// position.
    /// </summary>
    public void SetTouchRectW(int w)
    {
        rect_touch.width = w;
        rect_touch.height = w;
    }

    private void SetUpController()//設定部署區
   {
       Transform traHere = transform;
       GameObject object_DeployArea = ResourceLoader.getInstance().Load("DeployArea",ResourceLoader.ResType.prefab) as GameObject;
       GameObject gameObject = (GameObject)Instantiate(object_DeployArea);
       gameObject.transform.parent = traHere;
       gameObject.transform.localPosition = Vector3.zero;
       DeployAreaController = gameObject.GetComponent<DeployArea>();
       DeployAreaController.InitData(this);
   }
}
