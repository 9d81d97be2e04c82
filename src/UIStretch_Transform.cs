/*
 * Sets this transform's localScale from one of two size sources, chosen by style. The BasedOn
 * styles read the UI camera's pixel rectangle, normalised to the UIRoot's active height. The
 * Camera styles read the screen size that UI_Manager reports. Start applies the scale and
 * subscribes to UICamera.onScreenResize. With RunOnlyOnce the component disables itself in play
 * mode, and ScreenSizeChanged reruns Update on resize.
 */
using UnityEngine;

[AddComponentMenu("NGUI/UI/Stretch Transform"), ExecuteInEditMode]
public class UIStretch_Transform : MonoBehaviour
{
    public enum Style
    {
        None,
        BasedOnHeight,
        BasedOnWidth,
        CameraBoth,
        CameraHorizontal,
        CameraVertical,
    }

    public UIRoot mRoot;
    public Camera uiCamera;
    public Style style;

    Transform mTrans;
    Rect mRect;

    public bool RunOnlyOnce = true;
    public Vector2 relativeSize = Vector2.one;
    public Vector2 offsetSize = Vector2.zero;
    void Awake()
    {
        mRect = new Rect();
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
            // Returns without the RunOnlyOnce disable, so a missing camera is checked again on the
            // next frame.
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

            // As named here, diagonal holds the width and diagonalPixels the height of the camera
            // rectangle.
            float diagonal = mRect.width;
            float diagonalPixels = mRect.height;

            // pixelSizeAdjustment can differ from 1 only when mRoot was found, so mRoot is
            // non-null here. Both sides are scaled so that the height equals activeHeight:
            // 1920×1080 with activeHeight 720 gives a scale of 0.667, a width of 1280 and a height
            // of 720.
            if (pixelSizeAdjustment != 1f && diagonalPixels > 1f)
            {
                float scale = mRoot.activeHeight / diagonalPixels;
                diagonal *= scale;
                diagonalPixels *= scale;
            }

            float Height = UI_Manager.getInstance().GetScreenHeight(uiCamera);
            float Width = UI_Manager.getInstance().GetScreenWidth(uiCamera);

            Vector3 localScale = mTrans.localScale;

            switch (style)
            {
                // Both axes follow the one dimension, so BasedOnHeight with relativeSize 1 and
                // height 720 gives a scale of 720 on x and y; z is never changed.
                case Style.BasedOnHeight: localScale.x = relativeSize.x * diagonalPixels + offsetSize.x; localScale.y = relativeSize.y * diagonalPixels + offsetSize.y; break;
                case Style.BasedOnWidth: localScale.x = relativeSize.x * diagonal + offsetSize.x; localScale.y = relativeSize.y * diagonal + offsetSize.y; break;
                case Style.CameraBoth:
                    localScale.x = relativeSize.x * Width + offsetSize.x;
                    localScale.y = relativeSize.y * Height + offsetSize.y;

                    break;

                case Style.CameraHorizontal:
                    localScale.x = relativeSize.x * Width + offsetSize.x;
                    break;

                case Style.CameraVertical:
                    localScale.y = relativeSize.y * Height + offsetSize.y;

                    break;
                default: break;
            }

            // Avoids a transform write when the scale is already correct.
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
