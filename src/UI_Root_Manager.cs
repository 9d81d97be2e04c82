/*
 * Adapts a UI root to the device and to the current language. Awake registers the instance in a
 * static list, picks the reference resolution, and sets clip planes, touch thresholds and drag
 * scales from screen DPI. SetAdaptive then chooses width or height fitting and pushes it to
 * stretch components, camera orthographic sizes and viewports, and it reruns whenever UICamera
 * reports a screen resize. Localization swaps sprite atlases and label fonts: Awake uses the
 * serialized lists, while the static OnLanguageChanged walks every registered root and searches
 * all children. OnDestroy undoes the registration and the resize subscription.
 */
using System;
using System.Collections.Generic;
using UnityEngine;

[ExecuteInEditMode]
public class UI_Root_Manager : MonoBehaviour
{
	/// <summary>
	/// Filled in Awake, emptied in OnDestroy, and iterated by OnLanguageChanged.
	/// </summary>
	public static List<UI_Root_Manager> ActiveUiRootList = new List<UI_Root_Manager>();

	public UI_Type_ScreenReference LockReference;

	public Camera MainCamera;

	public float MainCameraWidth;

	public float MainCameraHeight;

	/// <summary>
	/// Overwritten in Awake from UIReferenceIsHD: 1152 by 768 when set, 800 by 480 otherwise.
	/// </summary>
	[HideInInspector]
	public float UIReference_Width = 800f;

	[HideInInspector]
	public float UIReference_Height = 480f;

	/// <summary>
	/// DPI tuning used by Awake. Touch thresholds grow only above UIReference_DPI, and the drag
	/// values set the DPI limit and the step for drag scale.
	/// </summary>
	private float UIReference_DPI = 160f;

	private float UIReference_DPI_Offset = 0.4f;

	private float UIReference_DPI_Default = 40f;

	private float UIReference_Drag_DPI_Max = 500f;

	private float UIReference_Drag_DPI = 440f;

	private float UIReference_Drag_DPI_Offset = 0.002321f;

	public bool UIReferenceIsHD = true;

	public List<Camera> CameraList = new List<Camera>();

	public List<UIViewport> ViewportList = new List<UIViewport>();

	public List<UICamera> UICameraList = new List<UICamera>();

	public List<UIDraggableCamera> UIDraggableCameraList = new List<UIDraggableCamera>();

	public List<UIStretch_UIReference> StretchReferenceList = new List<UIStretch_UIReference>();

	public List<UIStretch_ClipPanel> StretchClipList = new List<UIStretch_ClipPanel>();

	public List<UILabel_SetContent> ContentList = new List<UILabel_SetContent>();

	public List<UILabel> LabelsList = new List<UILabel>();

	public List<UISprite> LocSprites = new List<UISprite>();

	public bool GetComponentNow;

	public bool SetComponentNow;

	private void Awake()
	{
		UI_Root_Manager.ActiveUiRootList.Add(this);
		// True only in the Unity editor on Windows or macOS.
		bool flag = Application.platform == RuntimePlatform.WindowsEditor || Application.platform == RuntimePlatform.OSXEditor;
		if (this.UIReferenceIsHD)
		{
			this.UIReference_Width = 1152f;
			this.UIReference_Height = 768f;
		}
		else
		{
			this.UIReference_Width = 800f;
			this.UIReference_Height = 480f;
		}
		float num;
		float num2;
		// In the editor outside play mode the cameras get near 0 and far 1000; in play mode or on
		// a device they get near -1 and far 10.
		if (flag)
		{
			if (Application.isPlaying)
			{
				num = -1f;
				num2 = 10f;
			}
			else
			{
				num = 0f;
				num2 = 1000f;
			}
		}
		else
		{
			num = -1f;
			num2 = 10f;
		}
		foreach (Camera current in this.CameraList)
		{
			if (current != null)
			{
				current.nearClipPlane = num;
				current.farClipPlane = num2;
			}
		}
		// Example: at 320 DPI the threshold becomes (320 - 160) × 0.4 + 40 = 104. At 160 DPI or
		// less, thresholds are left unchanged.
		if (Screen.dpi > this.UIReference_DPI)
		{
			foreach (UICamera current2 in this.UICameraList)
			{
				if (current2 != null)
				{
					current2.touchClickThreshold = (Screen.dpi - this.UIReference_DPI) * this.UIReference_DPI_Offset + this.UIReference_DPI_Default;
				}
			}
		}
		// Applies only on a device in play mode below 500 DPI. Positive scale components change by
		// (440 - DPI) × 0.002321: at 326 DPI about 0.265 is added, and between 440 and 500 DPI the
		// change is negative.
		if (!flag && Screen.dpi < this.UIReference_Drag_DPI_Max && Application.isPlaying)
		{
			foreach (UIDraggableCamera current3 in this.UIDraggableCameraList)
			{
				if (current3 != null)
				{
					Vector2 scale = current3.scale;
					if (scale.x > 0f)
					{
						scale.x += (this.UIReference_Drag_DPI - (float)Screen.dpi) * this.UIReference_Drag_DPI_Offset;
					}
					if (scale.y > 0f)
					{
						scale.y += (this.UIReference_Drag_DPI - (float)Screen.dpi) * this.UIReference_Drag_DPI_Offset;
					}
					current3.scale = scale;
				}
			}
		}
		this.SetAdaptive();
		// Subscribes so SetAdaptive reruns on resize. OnDestroy can remove it with a new delegate
		// because delegates compare equal by target and method.
		UICamera.onScreenResizeManager = (UICamera.OnScreenResizeManager)Delegate.Combine(UICamera.onScreenResizeManager, new UICamera.OnScreenResizeManager(this.ScreenSizeChanged));
		// The serialized lists are passed as arrays, so an empty list changes nothing instead of
		// triggering a search of children.
		this.ChangeAtlasIfNeed(this.LocSprites.ToArray());
		this.ChangeFontIfNeed(LocalizationManager.Instance.CurrentFontName, this.LabelsList.ToArray());
		foreach (UILabel_SetContent current4 in this.ContentList)
		{
			if (current4 != null)
			{
				current4.Init();
			}
		}
	}

	private void SetAdaptive()
	{
		UI_Manager uI_Manager = UI_Manager.getInstance();
		// Without MainCamera the stored size falls back to the screen size and an error is logged.
		if (this.MainCamera != null)
		{
			this.MainCameraWidth = uI_Manager.GetScreenWidth(this.MainCamera);
			this.MainCameraHeight = uI_Manager.GetScreenHeight(this.MainCamera);
		}
		else
		{
			this.MainCameraWidth = (float)Screen.width;
			this.MainCameraHeight = (float)Screen.height;
			Debug.LogError("Can not find MainCamera!", base.gameObject);
		}
		UIStretch_UIReference.Style style = UIStretch_UIReference.Style.None;
		UIStretch_ClipPanel.Style style2 = UIStretch_ClipPanel.Style.None;
		float num = 0f;
		// An explicit lock wins. Otherwise the BaseOnHeight screen type fits by height and every other
		// type fits by width.
		if (this.LockReference == UI_Type_ScreenReference.BaseOnHeight)
		{
			style = UIStretch_UIReference.Style.BasedOnHeight;
			style2 = UIStretch_ClipPanel.Style.BasedOnHeight;
			num = this.UIReference_Height;
		}
		else if (this.LockReference == UI_Type_ScreenReference.BaseOnWidth)
		{
			style = UIStretch_UIReference.Style.BasedOnWidth;
			style2 = UIStretch_ClipPanel.Style.BasedOnWidth;
			num = this.UIReference_Width;
		}
		else if (uI_Manager.GetScreenType() == UI_Type_ScreenType.BaseOnHeight)
		{
			style = UIStretch_UIReference.Style.BasedOnHeight;
			style2 = UIStretch_ClipPanel.Style.BasedOnHeight;
			num = this.UIReference_Height;
		}
		else
		{
			style = UIStretch_UIReference.Style.BasedOnWidth;
			style2 = UIStretch_ClipPanel.Style.BasedOnWidth;
			num = this.UIReference_Width;
		}
		// Components with LockStyle set keep their own style.
		foreach (UIStretch_UIReference current in this.StretchReferenceList)
		{
			if (current != null && !current.LockStyle)
			{
				current.style = style;
			}
		}
		foreach (UIStretch_ClipPanel current2 in this.StretchClipList)
		{
			if (current2 != null && !current2.LockStyle)
			{
				current2.style = style2;
			}
		}
		foreach (Camera current3 in this.CameraList)
		{
			if (current3 != null)
			{
				// Orthographic size and viewport full size both take the reference value chosen
				// above, for example 768 for an HD root fitted by height.
				current3.orthographicSize = num;
			}
		}
		foreach (UIViewport current4 in this.ViewportList)
		{
			if (current4 != null)
			{
				current4.fullSize = num;
			}
		}
		// At runtime the component disables itself after adapting; the resize subscription made in
		// Awake stays in place.
		if (Application.isPlaying)
		{
			base.enabled = false;
		}
	}

	private void OnDestroy()
	{
		UI_Root_Manager.ActiveUiRootList.Remove(this);
		UICamera.onScreenResizeManager = (UICamera.OnScreenResizeManager)Delegate.Remove(UICamera.onScreenResizeManager, new UICamera.OnScreenResizeManager(this.ScreenSizeChanged));
	}

	private void ScreenSizeChanged()
	{
		this.SetAdaptive();
	}

	/// <summary>
	/// Passes null so each root searches all its children, inactive ones included.
	/// </summary>
	public static void OnLanguageChanged(string fontName)
	{
		foreach (UI_Root_Manager current in UI_Root_Manager.ActiveUiRootList)
		{
			if (current != null)
			{
				current.ChangeAtlasIfNeed(null);
				current.ChangeFontIfNeed(fontName, null);
				current.ResetLabelContent();
			}
		}
	}

	private void ChangeFontIfNeed(string fontName, UILabel[] labelArray)
	{
		if (labelArray == null)
		{
			labelArray = base.GetComponentsInChildren<UILabel>(true);
		}
		// Only the first label's font name is compared; if it already matches, no label is
		// changed. The font applied is LocalizationManager.Instance.CurrentFont, not one looked up
		// from fontName.
		if (labelArray.Length > 0 && labelArray[0].trueTypeFont.name != fontName)
		{
			UI_Manager.SetFont(labelArray, LocalizationManager.Instance.CurrentFont);
		}
	}

	private void ResetLabelContent()
	{
		UILabel_SetContent[] componentsInChildren = base.GetComponentsInChildren<UILabel_SetContent>(true);
		foreach (UILabel_SetContent uILabel_SetContent in componentsInChildren)
		{
			uILabel_SetContent.Init();
		}
	}

	private void ChangeAtlasIfNeed(UISprite[] spriteArray)
	{
		if (spriteArray == null)
		{
			spriteArray = base.GetComponentsInChildren<UISprite>(true);
		}
		LocalizationManager instance = LocalizationManager.Instance;
		// Only the first sprite's atlas name is checked against the current postfix. When it
		// differs, each sprite whose atlas IsAtlasToLocalize maps to an index of 0 or more gets
		// the current atlas for that index.
		if (spriteArray.Length > 0 && !spriteArray[0].atlas.name.EndsWith(instance.CurrentAtlasPostfix))
		{
			foreach (UISprite uISprite in spriteArray)
			{
				int num = LocalizationManager.IsAtlasToLocalize(uISprite.atlas.name);
				if (num >= 0)
				{
					uISprite.atlas = instance.GetCurrentAtlas(num);
				}
			}
		}
	}
}
