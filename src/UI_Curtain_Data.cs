/*
 * Holds a curtain camera and an update component, and passes the black fade and the text display
 * on to that component. Display and Open show the object, Close hides it, and Disappear destroys
 * it outright.
 */
using UnityEngine;

public class UI_Curtain_Data : MonoBehaviour {
    public UI_Curtain_Update Update;
    public Camera Cam;

    #region                                         Function
    // 设置渲染层的深度
    // 客户端需求: 卷帘的层深度需要调整到刚好在Ugui层的最前面
    public void SetCameraDepth(int Depth) {
        Cam.depth = Depth;
    }

    // 播放黑屏动画
    public void Play_BlackAnime(float Alpha) {
        Update.Play_BlackAnime(Alpha);
    }

    // 显示文字
    public void ShowString(string ShowString) {
        Update.ShowString(ShowString);
    }

    // 显示出来
    public void Display() {
        gameObject.SetActive (true);
    }

    // 消失
    public void Disappear() {
        // Unlike Close, this cannot be undone, so the object cannot be shown again afterwards.
        GameObject.Destroy (gameObject);
    }

    public void Open() {
        this.gameObject.SetActive(true);
    }

    public void Close() {
        this.gameObject.SetActive(false);
    }
    #endregion Function
}
