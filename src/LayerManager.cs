/*
 * Provides a find-or-create singleton for a LayerManager component under the game controller
 * object. With ExecuteInEditMode, Awake also runs in the editor and sets the static reference;
 * Init then overwrites it with the component found on or added to the named object.
 */
#region using
using UnityEngine;
#endregion usings

/// <summary>
/// 管理遊戲開啟時所使用的Layer
/// </summary>
[ExecuteInEditMode]
public class LayerManager : MonoBehaviour
{
    /// <summary>
    /// 對外類別實體
    /// </summary>
    static LayerManager layerManager;

    /// <summary>
    /// 是否已經初始化
    /// </summary>
    public static bool initiated = false;

	void Awake()
	{
		layerManager = this;
	}
    /// <summary>
    /// 註冊singleton物件
    /// </summary>
    /// <param name="gameCtl">遊戲物件</param>
    public static LayerManager Init(GameObject gameCtl)
    {
        GameObject objLM = GameObject.Find("LayerManager");
        //尚未存在物件
        if (objLM == null)
        {
            objLM = new GameObject();
            objLM.name = "LayerManager";
            objLM.transform.parent = gameCtl.transform;
        }
        //取得物件元件
        layerManager = objLM.GetComponent<LayerManager>();
        //尚未持有元件
        if (layerManager == null)
        {
            layerManager = objLM.AddComponent<LayerManager>();
        }
        return layerManager;
    }

}
