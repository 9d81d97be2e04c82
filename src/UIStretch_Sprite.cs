/*
 * Stretches a UISprite's width, height or both to a fraction of the screen size UI_Manager reports
 * for the UI camera, plus a pixel offset. It can then reset the transform scale to one and match a
 * BoxCollider to the sprite. Start applies the size once and subscribes to
 * UICamera.onScreenResize. With RunOnlyOnce the component turns itself off in play mode after each
 * pass, and ScreenSizeChanged calls Update directly so that resizes still apply.
 */
using UnityEngine;

[AddComponentMenu("NGUI/UI/Stretch Sprite"), ExecuteInEditMode]
public class UIStretch_Sprite : MonoBehaviour
{
    public enum Style
    {
        None,
        CameraBoth,
        CameraHorizontal,
        CameraVertical,
    }

    public Camera uiCamera;
    public BoxCollider ColliderBox;
    public UISprite Sprite;
    public Style style;
    public bool KeepTransformToOne = true;
    public bool IsSyncBoxCollider = true;
    public bool RunOnlyOnce = true;
    public Vector2 relativeSize = Vector2.one;
    public Vector2 offsetSize = Vector2.zero;

    void Awake()
    {
        if (uiCamera == null) { uiCamera = NGUITools.FindInParents<UI_Root_Manager>(gameObject).MainCamera; }
        if (uiCamera == null) { Debug.LogError("Can not find uiCamera!", gameObject); }

        if (Sprite == null) { Sprite = gameObject.GetComponent<UISprite>(); }
        if (Sprite == null) { Debug.LogError("Can not find UISprite!  attach name " + gameObject.name, gameObject); }

        // A missing collider is allowed; collider syncing is then skipped in Update.
        if (ColliderBox == null) { ColliderBox = gameObject.GetComponent<BoxCollider>(); }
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

    void Update()
    {
        // Without a camera or sprite nothing is resized, but in play mode the RunOnlyOnce disable
        // still happens, so the check is not repeated every frame.
        if (uiCamera == null || Sprite == null)
        {
            if (RunOnlyOnce && Application.isPlaying)
            {
                enabled = false;
            }

            return;
        }

        if (style != Style.None)
        {
            float Height = UI_Manager.getInstance().GetScreenHeight(uiCamera);
            float Width = UI_Manager.getInstance().GetScreenWidth(uiCamera);

            switch (style)
            {
                case Style.CameraBoth:
                    // Each axis uses its own relativeSize component, so the aspect follows the
                    // screen: 0.5 × 1280 + 0.5 gives width 640, and 0.5 × 720 + 0.5 gives height
                    // 360.
                    Sprite.width = (int)(relativeSize.x * Width + offsetSize.x + 0.5f);
                    Sprite.height = (int)(relativeSize.y * Height + offsetSize.y + 0.5f);

                    break;
                case Style.CameraHorizontal:
                    Sprite.width = (int)(relativeSize.x * Width + offsetSize.x + 0.5f);
                    break;

                case Style.CameraVertical:
                    Sprite.height = (int)(relativeSize.y * Height + offsetSize.y + 0.5f);

                    break;
                default: break;
            }

            if (KeepTransformToOne)
            {
                this.transform.localScale = new Vector3(1f, 1f, 1f);
            }

            if (IsSyncBoxCollider && ColliderBox != null)
            {
                ColliderBox.size = Sprite.localSize;
            }
        }

        if (RunOnlyOnce && Application.isPlaying)
        {
            enabled = false;
        }
    }
}
