/*
 * Sizes a UISprite from the screen size UI_Manager reports for the UI camera while keeping the
 * width:height ratio given by ProportionSize. It can then reset the object's scale to one and copy
 * the sprite size into a BoxCollider. Start runs Update once and subscribes to
 * UICamera.onScreenResize. With RunOnlyOnce the component turns itself off in play mode after a
 * pass, and ScreenSizeChanged calls Update directly so that resizes still apply.
 */
using UnityEngine;

[AddComponentMenu("NGUI/UI/Stretch Sprite"), ExecuteInEditMode]
public class UIStretch_ProportionSprite : MonoBehaviour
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
    public Vector2 ProportionSize = Vector2.one;

    void Awake()
    {
        if (uiCamera == null) { uiCamera = NGUITools.FindInParents<UI_Root_Manager>(gameObject).MainCamera; }
        if (uiCamera == null) { Debug.LogError("Can not find uiCamera!", gameObject); }

        if (Sprite == null) { Sprite = gameObject.GetComponent<UISprite>(); }
        if (Sprite == null) { Debug.LogError("Can not find UISprite!", gameObject); }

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

                    // Compares the screen aspect with the target ratio and lets the relatively
                    // longer screen side drive the size, so the other side overflows. A 1920×1080
                    // screen with ratio 4:3 and relativeSize 1 gives 1920×1440, which covers the
                    // screen.
                    if (Width / Height >= ProportionSize.x / ProportionSize.y)
                    {
                        Sprite.width = (int)(relativeSize.x * Width + offsetSize.x + 0.5f);
                        // Offsets are added after the ratio is applied, so a nonzero offsetSize
                        // moves the sprite off the exact ratio.
                        Sprite.height = (int)(relativeSize.x * Width * ProportionSize.y / ProportionSize.x + offsetSize.y + 0.5f);
                    }
                    else
                    {
                        Sprite.width = (int)(relativeSize.y * Height * ProportionSize.x / ProportionSize.y + offsetSize.x + 0.5f);
                        // In this branch only relativeSize.y is used; in the width-driven branch
                        // and CameraHorizontal only relativeSize.x is used.
                        Sprite.height = (int)(relativeSize.y * Height + offsetSize.y + 0.5f);
                    }
                    break;

                case Style.CameraHorizontal:

                    Sprite.width = (int)(relativeSize.x * Width + offsetSize.x + 0.5f);
                    Sprite.height = (int)(relativeSize.x * Width * ProportionSize.y / ProportionSize.x + offsetSize.y + 0.5f);

                    break;

                case Style.CameraVertical:

                    Sprite.width = (int)(relativeSize.y * Height * ProportionSize.x / ProportionSize.y + offsetSize.x + 0.5f);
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
                // localSize is a Vector2, so the collider's z size becomes 0; the collider is
                // touched only when one was assigned or found in Awake.
                ColliderBox.size = Sprite.localSize;
            }
        }

        if (RunOnlyOnce && Application.isPlaying)
        {
            enabled = false;
        }
    }
}
