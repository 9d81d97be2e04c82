/*
 * Scales the object uniformly to the UI camera's pixel height or width, so a clip panel follows
 * the screen size. Awake finds the transform, the UIRoot and the camera. Start applies the scale,
 * raises the shared screen-resize event, and subscribes to it. OnDestroy unsubscribes. When
 * RunOnlyOnce is set, Update disables the component after its first pass in play mode, and later
 * resizes run it again directly.
 */
using UnityEngine;

[ExecuteInEditMode]
[AddComponentMenu("NGUI/UI/Stretch ClipPanel")]
public class UIStretch_ClipPanel : MonoBehaviour
{
    public enum Style
    {
        None,
        BasedOnHeight,
        BasedOnWidth
    }

    public UIRoot mRoot = null;
    public Camera uiCamera = null;
    public Style style = Style.None;
    public bool LockStyle = false;
    public bool RunOnlyOnce = true;
    private Transform mTrans = null;
    private Rect mRect;

    private float z;

    void Awake()
    {
        mRect = new Rect();

        if (mTrans == null)
        {
            mTrans = transform;
        }

        if (mRoot == null)
        {
            mRoot = NGUITools.FindInParents<UIRoot>(gameObject);
        }

        if (mRoot == null)
        {
            Debug.LogError("Can not find UIRoot!", gameObject);
        }

        if (uiCamera == null)
        {
            uiCamera = NGUITools.FindInParents<UI_Root_Manager>(gameObject).MainCamera;
        }

        if (uiCamera == null)
        {
            Debug.LogError("Can not find uiCamera!", gameObject);
        }
    }

    void OnDestroy()
    {
        UICamera.onScreenResize -= ScreenSizeChanged;
    }

    /// <summary>
    /// Update is called by hand because RunOnlyOnce has disabled the component. Without
    /// RunOnlyOnce, Update already runs every frame.
    /// </summary>
    private void ScreenSizeChanged()
    {
        if (RunOnlyOnce)
        {
            Update();
        }
    }

    void Start()
    {
        Update();

        // Existing subscribers are invoked before this one adds itself, so this object is not
        // updated twice here.
        if (UICamera.onScreenResize != null)
        {
            UICamera.onScreenResize();
        }

        UICamera.onScreenResize += ScreenSizeChanged;
    }

    void Update()
    {
        if (style != Style.None)
        {
            if (uiCamera == null)
            {
                return;
            }

            mRect = uiCamera.pixelRect;

            float adjustment = 1f;

            if (mRoot != null)
            {
                adjustment = mRoot.pixelSizeAdjustment;
            }

            float fWidth = mRect.width;
            float fHeight = mRect.height;

            // Converts pixels to UIRoot units. For example, a 1920x1080 camera with activeHeight
            // 720 gives a scale of 0.667, so the size becomes 1280x720.
            if (adjustment != 1f && fHeight > 1f)
            {
                float scale = mRoot.activeHeight / fHeight;
                fWidth *= scale;
                fHeight *= scale;
            }

            Vector3 ls = mTrans.localScale;

            switch (style)
            {
                case Style.BasedOnHeight:
                    // With the example above, the local scale becomes (720, 720, 720).
                    ls = Vector3.one * fHeight;
                    break;

                case Style.BasedOnWidth:
                    ls = Vector3.one * fWidth;
                    break;

                default:
                    break;
            }

            if (mTrans.localScale != ls)
            {
                mTrans.localScale = ls;
            }
        }

        // In edit mode, ExecuteInEditMode keeps Update running, so the scale follows changes in
        // the editor.
        if (RunOnlyOnce && Application.isPlaying)
        {
            enabled = false;
        }
    }
}
