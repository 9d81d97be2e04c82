/*
 * Resizes a UIPanel's clip region to a fraction of the screen size that UI_Manager reports for the
 * UI camera, plus a pixel offset. Start runs Update once and then subscribes to
 * UICamera.onScreenResize, and OnDestroy unsubscribes. With RunOnlyOnce the component disables
 * itself in play mode after a pass, so later resizes reach it only through ScreenSizeChanged.
 */
using UnityEngine;

[AddComponentMenu("NGUI/UI/Stretch Panel"), ExecuteInEditMode]
public class UIStretch_Panel : MonoBehaviour
{
    public enum Style
    {
        None,
        CameraBoth,
        CameraHorizontal,
        CameraVertical,
    }

    public Camera uiCamera;
    public UIPanel Panel;
    public Style style;
    public bool RunOnlyOnce = true;
    public Vector2 relativeSize = Vector2.one;
    public Vector2 offsetSize = Vector2.zero;

    void Awake()
    {
        if (uiCamera == null) { uiCamera = NGUITools.FindInParents<UI_Root_Manager>(gameObject).MainCamera; }
        if (uiCamera == null) { Debug.LogError("Can not find uiCamera!", gameObject); }

        if (Panel == null) { Panel = gameObject.GetComponent<UIPanel>(); }
        if (Panel == null) { Debug.LogError("Can not find UISprite!  attach name " + gameObject.name, gameObject); }
    }

    void OnDestroy()
    {
        UICamera.onScreenResize -= ScreenSizeChanged;
    }

    /// <summary>
    /// Needed only with RunOnlyOnce: a disabled component gets no Unity Update, but a direct call
    /// still runs it.
    /// </summary>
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
        // Fires the subscribers already registered; this object's handler is added afterwards, so
        // it is not called here.
        if (UICamera.onScreenResize != null) { UICamera.onScreenResize(); }
        UICamera.onScreenResize += ScreenSizeChanged;
    }

    void Update()
    {
        if (uiCamera == null || Panel == null)
        {
            if (RunOnlyOnce && Application.isPlaying)
            {
                enabled = false;
            }

            return;
        }

        if (style != Style.None)
        {
            // In NGUI's clip region z and w are width and height; x and y, the centre offset, keep
            // their values.
            Vector4 Bounds = Panel.baseClipRegion;
            float Height = UI_Manager.getInstance().GetScreenHeight(uiCamera);
            float Width = UI_Manager.getInstance().GetScreenWidth(uiCamera);

            switch (style)
            {
                case Style.CameraBoth:
                    // Adding 0.5 before the int cast rounds positive sizes to nearest: 0.5 × 1281
                    // + 0 + 0.5 = 641.
                    Bounds.z = (int)(relativeSize.x * Width + offsetSize.x + 0.5f);
                    Bounds.w = (int)(relativeSize.y * Height + offsetSize.y + 0.5f);

                    break;
                case Style.CameraHorizontal:
                    Bounds.z = (int)(relativeSize.x * Width + offsetSize.x + 0.5f);

                    break;
                case Style.CameraVertical:
                    Bounds.w = (int)(relativeSize.y * Height + offsetSize.y + 0.5f);

                    break;
                default: break;
            }

            Panel.baseClipRegion = Bounds;
        }

        if (RunOnlyOnce && Application.isPlaying)
        {
            enabled = false;
        }
    }
}
