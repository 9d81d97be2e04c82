/*
 * Scales this transform uniformly in x and y to the UI camera's pixel height or width and fixes z
 * at 1. The size is adjusted to the UIRoot's active height when its pixelSizeAdjustment is not 1.
 * Start applies it once and subscribes to UICamera.onScreenResize. With RunOnlyOnce the component
 * switches itself off in play mode, and ScreenSizeChanged reruns Update on each resize.
 */
using UnityEngine;
using System;

[AddComponentMenu("NGUI/UI/Stretch UIReference"), ExecuteInEditMode]
public class UIStretch_UIReference : MonoBehaviour
{
    public enum Style
    {
        None,
        BasedOnHeight,
        BasedOnWidth,
    }

    public UIRoot mRoot;
    public Camera uiCamera;
    public Style style;
    public Boolean LockStyle = false;

    Transform mTrans;
    Rect mRect;

    /// <summary>
    /// Set to 1 in Awake and written to localScale.z on every pass.
    /// </summary>
    float z;

    public bool RunOnlyOnce = true;
    void Awake()
    {
        mRect = new Rect();
        z = 1f;
        if (mTrans == null) { mTrans = transform; }
        if (mRoot == null) { mRoot = NGUITools.FindInParents<UIRoot>(gameObject); }
        if (mRoot == null) { Debug.LogError("Can not find UIRoot!", gameObject); }

        if (uiCamera == null) { uiCamera = NGUITools.FindInParents<UI_Root_Manager>(gameObject).MainCamera; }
        if (uiCamera == null) { Debug.LogError("Can not find uiCamera!", gameObject); }
    }

    void OnDestroy()
    {
        UICamera.onScreenResize -= ScreenSizeChanged;
    }

    void ScreenSizeChanged()
    {
        if (RunOnlyOnce)
        {
            Update();
        }
    }

    void Start()
    {
        Update();
        if (UICamera.onScreenResize != null) { UICamera.onScreenResize(); }
        UICamera.onScreenResize += ScreenSizeChanged;
    }

    /// <summary>
    /// Update the scale of the stretched widget.
    /// </summary>

    void Update()
    {
        if (style != Style.None)
        {
            // Returns without disabling, so a missing camera is retried on each frame.
            if (uiCamera == null)
            {
                return;
            }

            mRect = uiCamera.pixelRect;

            float pixelSizeAdjustment = 1f;

            if (mRoot != null)
            {
                pixelSizeAdjustment = mRoot.pixelSizeAdjustment;
            }

            float diagonal = mRect.width;
            float diagonalPixels = mRect.height;

            // Scaling by activeHeight / height maps the height to activeHeight and the width in
            // proportion: a 1280×800 rectangle with activeHeight 640 becomes 1024×640.
            if (pixelSizeAdjustment != 1f && diagonalPixels > 1f)
            {
                float scale = mRoot.activeHeight / diagonalPixels;
                diagonal *= scale;
                diagonalPixels *= scale;
            }

            Vector3 localScale = mTrans.localScale;

            switch (style)
            {
                case Style.BasedOnHeight:
                    // There is no relativeSize or offset; both axes take the raw dimension, for
                    // example 640 under BasedOnHeight in the example above.
                    localScale.x = diagonalPixels; localScale.y = diagonalPixels;
                    break;

                case Style.BasedOnWidth:
                    localScale.x = diagonal; localScale.y = diagonal;
                    break;

                default: break;
            }

            localScale.z = z;

            if (mTrans.localScale != localScale)
            {
                mTrans.localScale = localScale;
            }
        }

        if (RunOnlyOnce && Application.isPlaying)
        {
            enabled = false;
        }
    }
}
