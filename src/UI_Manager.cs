/*
 * Gathers the client's UI helpers behind a singleton that getInstance creates on first call. That
 * first call also fixes the static ScreenType from the screen's aspect ratio, and the
 * camera-extent helpers read it. Static helpers clone, lay out, colour, size and tween widgets
 * without touching instance state. Instance methods turn table indexes into sprite names, strings
 * and atlases, caching atlases in atlasConfig, UI prefabs in mPrefabObjects (indexed by
 * UI_ObjectType) and sound clips in their own fields. Create_ methods instantiate an inactive copy
 * of a cached prefab and usually pass it to a per-screen manager's InitData; LoadResources,
 * UnloadResources and ReleaseUI preload or drop cached references by scene.
 */
using System;
using System.Collections.Generic;
using inch.dramevo;
using inch.mobile.utils;

public class UI_Manager
{
	/// <summary>
	/// Holds the one instance, built by getInstance on its first call. The constructor is private,
	/// so every instance method and cache in this class lives on this object for the life of the
	/// process.
	/// </summary>
	private static UI_Manager ms_this;

	/// <summary>
	/// 暂时保存当前游戏中的UI分辨率模式
	/// </summary>
	public static UI_Type_ScreenType ScreenType;

	/// <summary>
	/// Default tween durations, in seconds. Both disappear values are zero. These are public,
	/// static and writable, so a change made by any caller is seen by every later reader.
	/// </summary>
	public static float tween_AlphaPanel_Display_duration = 0.12f;
    public static float tween_AlphaPanel_Disappear_duration = 0f;
    public static float tween_Scale_Display_duration = 0.16f;
    public static float tween_Scale_Disappear_duration = 0f;

	/// <summary>
	/// A single System.Random shared by all callers. It is created once when the class is first
	/// touched, so successive calls continue one sequence instead of restarting it.
	/// </summary>
	public static System.Random GetRandom = new System.Random();

	/// <summary>
	/// Does something only while ifShowDebug is true, and that flag starts false.
	/// UnityEngine.Random.Range with int arguments excludes its upper bound, so the logged value
	/// lies between 0 and 99.
	/// </summary>
	public static void ShowDebug()
	{
		if (ifShowDebug)
		{
			int randomint = UnityEngine.Random.Range(0, 100);
			UnityEngine.Debug.Log(randomint.ToString());
		}
	}
	public static bool ifShowDebug = false;

	// 复制物件，并设定父物件与位置大小
	public static UnityEngine.GameObject CopyObject(UnityEngine.GameObject originObject, UnityEngine.Transform parent)
	{
		// Delegates with local position zero and local scale one, so the copy sits at its new
		// parent's origin at unit size.
		return CopyObject(originObject, parent,UnityEngine.Vector3.zero,UnityEngine.Vector3.one);
	}
	/// <summary>
	/// Instantiates the original, reparents it, then overwrites local position and scale. Setting
	/// transform.parent keeps the world pose, and the two lines after it replace that pose with
	/// values measured in the new parent's space. A null parent leaves the copy at the scene root
	/// with these values as world values.
	/// </summary>
	public static UnityEngine.GameObject CopyObject(UnityEngine.GameObject originObject, UnityEngine.Transform parent, UnityEngine.Vector3 localPos, UnityEngine.Vector3 localScale)
	{
		UnityEngine.GameObject newObject = UnityEngine.Object.Instantiate(originObject) as UnityEngine.GameObject;
		UnityEngine.Transform newObjectTran = newObject.transform;
		newObjectTran.parent = parent;
		newObjectTran.localPosition = localPos;
		newObjectTran.localScale = localScale;

		return newObject;
	}

	// 设定Sprite的Color
	public static void SetSpriteColorState(UISprite Sprite, UI_Type_SpriteColorState State)
	{
		// Default writes opaque white. Disabled writes a fixed colour whose red channel is zero.
		// Any other state leaves the sprite's current colour unchanged.
		switch (State)
		{
			case UI_Type_SpriteColorState.Default:
				Sprite.color = new UnityEngine.Color(1.0f, 1.0f, 1.0f, 1.0f);
				break;
			case UI_Type_SpriteColorState.Disabled:
				Sprite.color = new UnityEngine.Color(0.0f, 1f, 1.0f, 1.0f);
				break;
			default:
				break;
		}
	}
	/// <summary>
	/// Same as the two-argument form, except that the Disabled colour takes DisabledBrightness in
	/// its green channel. The blue and alpha channels stay at one.
	/// </summary>
	public static void SetSpriteColorState(UISprite Sprite, UI_Type_SpriteColorState State, float DisabledBrightness)
	{
		switch (State)
		{
			case UI_Type_SpriteColorState.Default:
				Sprite.color = new UnityEngine.Color(1.0f, 1.0f, 1.0f, 1.0f);
				break;
			case UI_Type_SpriteColorState.Disabled:
				Sprite.color = new UnityEngine.Color(0.0f, DisabledBrightness, 1.0f, 1.0f);
				break;
			default:
				break;
		}
	}
	/// <summary>
	/// Here the Disabled colour takes DisabledBrightness in green and DisabledCompare in blue.
	/// Default still writes opaque white, so both parameters are ignored in that case.
	/// </summary>
	public static void SetSpriteColorState(UISprite Sprite, UI_Type_SpriteColorState State, float DisabledBrightness, float DisabledCompare)
	{
		switch (State)
		{
			case UI_Type_SpriteColorState.Default:
				Sprite.color = new UnityEngine.Color(1.0f, 1.0f, 1.0f, 1.0f);
				break;
			case UI_Type_SpriteColorState.Disabled:
				Sprite.color = new UnityEngine.Color(0.0f, DisabledBrightness, DisabledCompare, 1.0f);
				break;
			default:
				break;
		}
	}

	// 设定Sprite尺寸
	public static void SetSpriteBar(UISprite Sprite, UI_Type_Direction Dir, float mixSize, float maxSize, float ratio)
	{
		// A null sprite is ignored. Otherwise ratio is only capped at 1.0; a ratio below zero is
		// passed through and yields a size below mixSize.
		if (Sprite != null)
		{
			if (ratio > 1.0f)
			{
				ratio = 1.0f;
			}
			// Linear interpolation between the two bounds, truncated toward zero by the int cast.
			// For example, mixSize 20, maxSize 220 and ratio 0.5 give 20 + 200 * 0.5 = 120, and
			// ratio 1.7 is first capped to 1 and gives 220.
			int size = (int)(mixSize + (maxSize - mixSize) * ratio);
			// Horizontal drives the widget width. Every other direction value drives height, so
			// Vertical and any unlisted member behave alike.
			if (Dir == UI_Type_Direction.Horizontal)
			{
				Sprite.width = size;
			}
			else
			{
				Sprite.height = size;
			}
		}
	}
	/// <summary>
	/// Scale-based variant of the same interpolation, without truncation. The result goes into one
	/// axis of localScale, and the other two axes are copied from the current scale.
	/// </summary>
	public static void SetSpriteBar(UnityEngine.Transform SpriteTrans, UI_Type_Direction Dir, float mixSize, float maxSize, float ratio)
	{
		if (SpriteTrans != null)
		{
			if (ratio > 1.0f)
			{
				ratio = 1.0f;
			}
			float size = mixSize + (maxSize - mixSize) * ratio;
			// A zero or negative result is replaced by 0.00001, so the chosen axis stays slightly
			// positive. For example, mixSize 0, maxSize 1 and ratio 0 would otherwise give exactly
			// 0.
			if (size <= 0.0f)
			{
				size = 0.00001f;
			}
			if (Dir == UI_Type_Direction.Horizontal)
			{
				SpriteTrans.localScale = new UnityEngine.Vector3(size, SpriteTrans.localScale.y, SpriteTrans.localScale.z);
            }
			else
			{
				SpriteTrans.localScale = new UnityEngine.Vector3(SpriteTrans.localScale.x, size, SpriteTrans.localScale.z);
            }
		}
	}

    // 设定Button的Function
    public static void SetButtonFunction(UIButtonMessage_Plus Button, System.Action<object> Act, object Act_par)
	{
		// ParType records which slot of Par is meaningful. This overload marks Action and stores
		// the delegate and its argument, and it leaves target and functionName as they were.
		Button.ParType = UI_Type_Variable.Action;
		Button.Par.Act = Act; 
		Button.Par.Act_Par = Act_par;
	}

    /// <summary>
    /// Points the button at a method name on a target object. No parameter or ParType is written
    /// here.
    /// </summary>
    public static void SetButtonFunction(UIButtonMessage Button, UnityEngine.GameObject fun_target, string fun_name)
	{
		Button.target = fun_target;
		Button.functionName = fun_name;
	}
	public static void SetButtonFunction(UIButtonMessage_Plus Button, UnityEngine.GameObject fun_target, string fun_name, int fun_par)
	{
		Button.target = fun_target;
		Button.functionName = fun_name;
		// Marks the Int slot as the one to pass with the named method. Earlier Obj or Act values
		// on Par are left in place, but ParType now selects Int.
		Button.ParType = UI_Type_Variable.Int;
		Button.Par.Int = fun_par;
	}
	public static void SetButtonFunction(UIButtonMessage_Plus Button, UnityEngine.GameObject fun_target, string fun_name, object fun_par)
	{
		Button.target = fun_target;
		Button.functionName = fun_name;
		// Marks the Obj slot instead. As in the Int overload, other Par slots keep whatever they
		// held before.
		Button.ParType = UI_Type_Variable.Obj;
		Button.Par.Obj = fun_par;
	}
	/// <summary>
	/// Stores a handler together with its arguments. A call with no trailing arguments stores an
	/// empty array, because C# builds one for an empty params list.
	/// </summary>
	public static void SetButtonFunction(UIButtonMessage_Plus Button, UIButtonMessage_Plus.OnEventHandler EventHandler, params object[] param)
	{
		Button.EventFunction = EventHandler;
		Button.ParamList = param;
	}
	// 设定Button的Color
	public static void SetButtonState(UIButton Button, bool isEnabled)
	{
		// The disabled tint is written only when disabling. Enabling keeps whatever disabledColor
		// the button already had, including a tint set by an earlier disable.
		if (!isEnabled)
		{
			Button.disabledColor = new UnityEngine.Color(0.0f, 0.85f, 0.85f, 1.0f);
		}
		// isEnabled is assigned before UpdateColor, and UpdateColor receives the same flag
		// together with true on every call.
		Button.isEnabled = isEnabled;
		Button.UpdateColor(isEnabled, true);
	}
	/// <summary>
	/// Same flow as the two-argument form, except that the disabled tint takes DisabledBrightness
	/// in its blue channel instead of the fixed value.
	/// </summary>
	public static void SetButtonState(UIButton Button, bool isEnabled, float DisabledBrightness)
	{
		if (!isEnabled)
		{
			Button.disabledColor = new UnityEngine.Color(0.0f, 1.0f, DisabledBrightness, 1.0f);
		}
		Button.isEnabled = isEnabled;
		Button.UpdateColor(isEnabled, true);
	}
	/// <summary>
	/// The Enabled branch sets hover and default to opaque white and pressed to half grey, then
	/// refreshes as enabled. It does not write disabledColor, so the previous disabled tint
	/// remains.
	/// </summary>
	public static void SetButtonColorState(UIButton Button, UI_Type_ButtonState State)
	{
		// Any state other than Enabled is treated as disabled, and all four colours are set to the
		// disabled tint.
		if (State == UI_Type_ButtonState.Enabled)
		{
			Button.hover = new UnityEngine.Color(1.0f, 1.0f, 1.0f, 1.0f);
			Button.defaultColor = new UnityEngine.Color(1.0f, 1.0f, 1.0f, 1.0f);
			Button.pressed = new UnityEngine.Color(0.5f, 0.5f, 0.5f, 1.0f);
			Button.UpdateColor(true, true);
		}
		else
		{
			Button.hover = new UnityEngine.Color(0.0f, 0.85f, 0.85f, 1.0f);
			Button.defaultColor = new UnityEngine.Color(0.0f, 0.85f, 0.85f, 1.0f);
			Button.disabledColor = new UnityEngine.Color(0.0f, 0.85f, 0.85f, 1.0f);
			Button.pressed = new UnityEngine.Color(0.0f, 0.85f, 0.85f, 1.0f);
			Button.UpdateColor(false, true);
		}
	}
	/// <summary>
	/// Enabled behaves exactly as in the two-argument overload. In the other branch
	/// DisabledBrightness goes into the green channel of hover and default, but into the blue
	/// channel of disabled and pressed.
	/// </summary>
	public static void SetButtonColorState(UIButton Button, UI_Type_ButtonState State, float DisabledBrightness)
	{
		if (State == UI_Type_ButtonState.Enabled)
		{
			Button.hover = new UnityEngine.Color(1.0f, 1.0f, 1.0f, 1.0f);
			Button.defaultColor = new UnityEngine.Color(1.0f, 1.0f, 1.0f, 1.0f);
			Button.pressed = new UnityEngine.Color(0.5f, 0.5f, 0.5f, 1.0f);
			Button.UpdateColor(true, true);
		}
		else
		{
			Button.hover = new UnityEngine.Color(0.0f, DisabledBrightness, 1.0f, 1.0f);
			Button.defaultColor = new UnityEngine.Color(0.0f, DisabledBrightness, 1.0f, 1.0f);
			Button.disabledColor = new UnityEngine.Color(0.0f, 1.0f, DisabledBrightness, 1.0f);
			Button.pressed = new UnityEngine.Color(0.0f, 1.0f, DisabledBrightness, 1.0f);
			Button.UpdateColor(false, true);
		}
	}
	// 按顺序排列GameObject
    public static void SetGameObjectListSort(List<UnityEngine.GameObject> ObjectList, UI_Type_Direction Type, float StartPos, float Distance)
	{
        UnityEngine.GameObject obj = null;
        UnityEngine.Transform objTrans;
        UnityEngine.Vector3 objLocalPos;
		// count advances only for objects that are placed, so null or inactive entries leave no
		// gap. For example, Vertical with StartPos 0 and Distance -40 over [active, inactive,
		// active] puts the two active objects at y 0 and y -40.
		int count = 0;
		int listLength = ObjectList.Count;

		// Vertical moves only y. Every other direction moves only x. The untouched axes are copied
		// from each object's current local position.
		if (Type == UI_Type_Direction.Vertical)
		{
			for (int i = 0; i < listLength; i++)
			{
                obj = ObjectList[i];
				if (obj != null && obj.activeSelf)
				{
                    objTrans = obj.transform;
                    objLocalPos = objTrans.localPosition;
					obj.transform.localPosition = new UnityEngine.Vector3(objLocalPos.x, StartPos + count * Distance, objLocalPos.z);
					count++;
				}
			}
		}
		else
		{
			for (int i = 0; i < listLength; i++)
			{
                obj = ObjectList[i];
				if (obj != null && obj.activeSelf)
				{
                    objTrans = obj.transform;
                    objLocalPos = objTrans.localPosition;
					obj.transform.localPosition = new UnityEngine.Vector3(StartPos + count * Distance, objLocalPos.y, objLocalPos.z);
					count++;
				}
			}
		}
	}
    /// <summary>
    /// Array overload, with the same placement rule as the List version above: active, non-null
    /// objects are spaced by Distance from StartPos in list order.
    /// </summary>
    public static void SetGameObjectListSort(UnityEngine.GameObject[] ObjectList, UI_Type_Direction Type, float StartPos, float Distance)
    {
        UnityEngine.GameObject obj = null;
        UnityEngine.Transform objTrans;
        UnityEngine.Vector3 objLocalPos;
        int count = 0;
        int listLength = ObjectList.Length;

        if (Type == UI_Type_Direction.Vertical)
        {
            for (int i = 0; i < listLength; i++)
            {
                obj = ObjectList[i];
                if (obj != null && obj.activeSelf)
                {
                    objTrans = obj.transform;
                    objLocalPos = objTrans.localPosition;
                    obj.transform.localPosition = new UnityEngine.Vector3(objLocalPos.x, StartPos + count * Distance, objLocalPos.z);
                    count++;
                }
            }
        }
        else
        {
            for (int i = 0; i < listLength; i++)
            {
                obj = ObjectList[i];
                if (obj != null && obj.activeSelf)
                {
                    objTrans = obj.transform;
                    objLocalPos = objTrans.localPosition;
                    obj.transform.localPosition = new UnityEngine.Vector3(StartPos + count * Distance, objLocalPos.y, objLocalPos.z);
                    count++;
                }
            }
        }
    }
    // 设定Tween
    public static void SetTween(TweenAlpha tw, UITweener.Method method, UITweener.Style style, bool IsIgnoreTimeScale, float delay, float duration, int TweenGroup, float Tween_From, float Tween_To)
	{
		// A null tweener is ignored. Otherwise every listed field is overwritten, including
		// tweenGroup, which the group-filtered PlayTween and PlayTweens overloads compare against.
		if (tw != null)
		{
			tw.method = method;
			tw.style = style;
			tw.ignoreTimeScale = IsIgnoreTimeScale;
			tw.delay = delay;
			tw.duration = duration;
			tw.tweenGroup = TweenGroup;
			tw.from = Tween_From;
			tw.to = Tween_To;
		}
	}
	/// <summary>
	/// Same field-by-field setup for a position tweener, with from and to taken as vectors.
	/// </summary>
	public static void SetTween(TweenPosition tw, UITweener.Method method, UITweener.Style style, bool IsIgnoreTimeScale, float delay, float duration, int TweenGroup, UnityEngine.Vector3 Tween_From, UnityEngine.Vector3 Tween_To)
	{
		if (tw != null)
		{
			tw.method = method;
			tw.style = style;
			tw.ignoreTimeScale = IsIgnoreTimeScale;
			tw.delay = delay;
			tw.duration = duration;
			tw.tweenGroup = TweenGroup;
			tw.from = Tween_From;
			tw.to = Tween_To;
		}
	}
    /// <summary>
    /// Same field-by-field setup for a scale tweener.
    /// </summary>
    public static void SetTween(TweenScale tw, UITweener.Method method, UITweener.Style style, bool IsIgnoreTimeScale, float delay, float duration, int TweenGroup, UnityEngine.Vector3 Tween_From, UnityEngine.Vector3 Tween_To)
	{
		if (tw != null)
		{
			tw.method = method;
			tw.style = style;
			tw.ignoreTimeScale = IsIgnoreTimeScale;
			tw.delay = delay;
			tw.duration = duration;
			tw.tweenGroup = TweenGroup;
			tw.from = Tween_From;
			tw.to = Tween_To;
		}
	}
	// 播放Tween
	public static void PlayTween(UITweener tw, bool forward, bool resetOnPlay = false)
	{
		// ResetToBeginning runs before Play only when resetOnPlay is true. A null tweener is
		// ignored.
		if (tw != null)
		{
			if (resetOnPlay)
			{
				tw.ResetToBeginning();
			}
			tw.Play(forward);
		}
	}
	/// <summary>
	/// Plays only when tweenGroup equals TweenGroup. A null tweener or a group mismatch does
	/// nothing at all, so reset and play are both skipped.
	/// </summary>
	public static void PlayTween(UITweener tw, int TweenGroup, bool forward, bool resetOnPlay)
	{
		if (tw != null && tw.tweenGroup == TweenGroup)
		{
			if (resetOnPlay)
			{
				tw.ResetToBeginning();
			}
			tw.Play(forward);
		}
	}
    /// <summary>
    /// The finish receiver and method name are assigned before Play, and they replace any receiver
    /// the tweener had before, even when the new values are null.
    /// </summary>
    public static void PlayTween(UITweener tw, bool forward, bool resetOnPlay, UnityEngine.GameObject eventReceiver, string callWhenFinished)
	{
		if (tw != null)
		{
			if (resetOnPlay)
			{
				tw.ResetToBeginning();
			}
			tw.eventReceiver = eventReceiver;
			tw.callWhenFinished = callWhenFinished;
			tw.Play(forward);
		}
	}
    /// <summary>
    /// Combines the group check with the callback setup. Nothing on the tweener is changed when the
    /// group does not match.
    /// </summary>
    public static void PlayTween(UITweener tw, int TweenGroup, bool forward, bool resetOnPlay, UnityEngine.GameObject eventReceiver, string callWhenFinished)
	{
		if (tw != null && tw.tweenGroup == TweenGroup)
		{
			if (resetOnPlay)
			{
				tw.ResetToBeginning();
			}
			tw.eventReceiver = eventReceiver;
			tw.callWhenFinished = callWhenFinished;
			tw.Play(forward);
		}
	}
	/// <summary>
	/// Applies to every UITweener component on TargetObject itself. GetComponents does not search
	/// children, so tweeners on child objects are not played.
	/// </summary>
	public static void PlayTweens(UnityEngine.GameObject TargetObject, bool forward, bool resetOnPlay)
	{
		if (TargetObject != null)
		{
			UITweener tw = null;
			UITweener[] tws = TargetObject.GetComponents<UITweener>();
			for (int i = 0; i < tws.Length; i++)
			{
				tw = tws[i];
				if (tw != null)
				{
					if (resetOnPlay)
					{
						tw.ResetToBeginning();
					}
					tw.Play(forward);
				}
			}
		}
	}
	/// <summary>
	/// Group-filtered version. Tweeners on the object with another group keep their state and are
	/// not reset.
	/// </summary>
	public static void PlayTweens(UnityEngine.GameObject TargetObject, int TweenGroup, bool forward, bool resetOnPlay)
	{
		if (TargetObject != null)
		{
			UITweener tw = null;
			UITweener[] tws = TargetObject.GetComponents<UITweener>();
			for (int i = 0; i < tws.Length; i++)
			{
				tw = tws[i];
				if (tw != null && tw.tweenGroup == TweenGroup)
				{
					if (resetOnPlay)
					{
						tw.ResetToBeginning();
					}
					tw.Play(forward);
				}
			}
		}
	}
    /// <summary>
    /// Every matching tweener gets the same receiver and callback name. Tweeners on the object with
    /// other groups keep their own callbacks.
    /// </summary>
    public static void PlayTweens(UnityEngine.GameObject TargetObject, int TweenGroup, bool forward, bool resetOnPlay, UnityEngine.GameObject eventReceiver, string callWhenFinished)
	{
		if (TargetObject != null)
		{
			UITweener tw = null;
			UITweener[] tws = TargetObject.GetComponents<UITweener>();
			for (int i = 0; i < tws.Length; i++)
			{
				tw = tws[i];
				if (tw != null && tw.tweenGroup == TweenGroup)
				{
					if (resetOnPlay)
					{
						tw.ResetToBeginning();
					}
					tw.eventReceiver = eventReceiver;
					tw.callWhenFinished = callWhenFinished;
					tw.Play(forward);
				}
			}
		}
	}

	// 设定DraggableCamera的初始位置
	public static void SetDraggableCameraDefaultPosition(UIDraggableCamera DraggableCamera, UnityEngine.Transform ViewportTrans)
	{
		// Press(true) is called on the draggable camera before its position is set. The new local
		// position mirrors the viewport's x and copies its y and z, so a viewport at (120, 30, 0)
		// puts the camera at (-120, 30, 0).
		DraggableCamera.Press(true);
		DraggableCamera.gameObject.transform.localPosition = new UnityEngine.Vector3(-ViewportTrans.localPosition.x, ViewportTrans.localPosition.y, ViewportTrans.localPosition.z);
	}

	// 复制物件，并设定父物件、名称、位置大小
    public static UnityEngine.GameObject CreateObject(UnityEngine.GameObject obj, string name, UnityEngine.Transform parent)
	{
        // A null name keeps the clone's default Unity name. Scale is set to one and then position
        // to zero, both in the parent's local space.
        UnityEngine.GameObject newObject = UnityEngine.Object.Instantiate(obj) as UnityEngine.GameObject;
		if (name != null)
		{
			newObject.name = name;
		}
        UnityEngine.Transform newObjectTran = newObject.transform;
		newObjectTran.parent = parent;
		newObjectTran.localScale = UnityEngine.Vector3.one;
		newObjectTran.localPosition = UnityEngine.Vector3.zero;

		return newObject;
	}
    public static UnityEngine.GameObject CreateObject(UnityEngine.GameObject obj, string name, int name_index, UnityEngine.Transform parent)
	{
        UnityEngine.GameObject newObject = UnityEngine.Object.Instantiate(obj) as UnityEngine.GameObject;
		if (name != null)
		{
			// Appends an underscore and the last two decimal digits of name_index. For example, 7
			// gives "_07", 42 gives "_42" and 123 gives "_23", so indexes that differ by 100 give
			// the same name.
			newObject.name = name + "_" + (((name_index / 10) % 10).ToString()) + ((name_index % 10).ToString());
		}
        UnityEngine.Transform newObjectTran = newObject.transform;
		newObjectTran.parent = parent;
		newObjectTran.localScale = UnityEngine.Vector3.one;
		newObjectTran.localPosition = UnityEngine.Vector3.zero;

		return newObject;
	}
    /// <summary>
    /// Same as the three-argument CreateObject, but scale and position come from explicit
    /// components, in the parent's local space.
    /// </summary>
    public static UnityEngine.GameObject CreateObject(UnityEngine.GameObject obj, string name, UnityEngine.Transform parent, float scale_x, float scale_y, float scale_z, float loc_x, float loc_y, float loc_z)
	{
        UnityEngine.GameObject newObject = UnityEngine.Object.Instantiate(obj) as UnityEngine.GameObject;
		if (name != null)
		{
			newObject.name = name;
		}
        UnityEngine.Transform newObjectTran = newObject.transform;
		newObjectTran.parent = parent;
		newObjectTran.localScale = new UnityEngine.Vector3(scale_x, scale_y, scale_z);
		newObjectTran.localPosition = new UnityEngine.Vector3(loc_x, loc_y, loc_z);

		return newObject;
	}
    /// <summary>
    /// Combines the two-digit name suffix with explicit local scale and position.
    /// </summary>
    public static UnityEngine.GameObject CreateObject(UnityEngine.GameObject obj, string name, int name_index, UnityEngine.Transform parent, float scale_x, float scale_y, float scale_z, float loc_x, float loc_y, float loc_z)
	{
        UnityEngine.GameObject newObject = UnityEngine.Object.Instantiate(obj) as UnityEngine.GameObject;
		if (name != null)
		{
			newObject.name = name + "_" + (((name_index / 10) % 10).ToString()) + ((name_index % 10).ToString());
		}
        UnityEngine.Transform newObjectTran = newObject.transform;
		newObjectTran.parent = parent;
		newObjectTran.localScale = new UnityEngine.Vector3(scale_x, scale_y, scale_z);
		newObjectTran.localPosition = new UnityEngine.Vector3(loc_x, loc_y, loc_z);

		return newObject;
    }

    // 计算比例，值的范围最小为0.0001f，最大为1.0f
    public static float GetPercent(int present, int max)
    {
        // A non-positive max or present returns 0.0001 instead of 0, so callers always get a value
        // above zero. For example, (0, 10) and (5, 0) both give 0.0001.
        if (max <= 0 || present <= 0)
        {
            return 0.0001f;
        }
        // Float division, then a cap at 1. For example, (3, 4) gives 0.75 and (15, 10) gives 1.0.
        float percent = (float)present / (float)max;
        if (percent > 1.0f)
        {
            return 1.0f;
        }
        else
        {
            return percent;
        }
    }
    /// <summary>
    /// Same as the two-argument form, except that IsCanBeZero chooses 0 instead of 0.0001 for a
    /// non-positive present or max.
    /// </summary>
    public static float GetPercent(int present, int max, bool IsCanBeZero)
    {
        if (max <= 0 || present <= 0)
        {
            if (IsCanBeZero)
            {
                return 0.0f;
            }
            else
            {
                return 0.0001f;
            }
        }
        float percent = (float)present / (float)max;
        if (percent > 1.0f)
        {
            return 1.0f;
        }
        else
        {
            return percent;
        }
    }

    /// <summary>
    /// Clamps a ratio that is already computed. Values at or below 0 give 0 or 0.001, chosen by
    /// IsCanBeZero; values at or above 1 give 1; anything between is returned unchanged.
    /// </summary>
    public static float GetPercent(float percent, bool IsCanBeZero)
    {
        if (percent <= 0.0f)
        {
            if (IsCanBeZero)
            {
                return 0.0f;
            }
            else
            {
                return 0.001f;
            }
        }
        if (percent >= 1.0f)
        {
            return 1.0f;
        }
        return percent;
    }

    // 设定千位一格的数字
    public static string SetAmountFormat(int count)
    {
        // Walks the decimal string from the right and puts a space before every third digit
        // counted from the right. For example, 1234567 gives "1 234 567" and 999 gives "999". a
        // starts null, and adding a char to a null string yields just that char.
        string a = null; 
        string s = count.ToString();
        int k = s.Length;
        for(int i = k; i > 0; i--)
        {
            if(i != k && ( k - i) % 3 == 0 )
            {
                a = " " + a;
            }
            a = s[i-1] + a;
        }
        return a;
    }
    // 设定千位一格的数字
    public static string SetAmountFormat(int count, string symbol)
    {
        // Same grouping with a separator chosen by the caller. For example, 1234567 with "," gives
        // "1,234,567", and an empty symbol returns the plain digits.
        string a = null;
        string s = count.ToString();
        int k = s.Length;
        for (int i = k; i > 0; i--)
        {
            if (i != k && (k - i) % 3 == 0)
            {
                a = symbol + a;
            }
            a = s[i - 1] + a;
        }
        return a;
    }

    // 设定文字的颜色，若有需求可以再新增颜色，需在UI_Type_Color中加入相对应的文字
    public static string GetColor(string text, UI_Type_Color Type)
    {
        // Wraps the text between a six-digit hex colour tag and the closing "[-]" tag. An unlisted
        // colour returns the text unchanged, without tags.
        switch (Type)
        {
            case UI_Type_Color.Black:
                return "[000000]" + text + "[-]";
            case UI_Type_Color.Blue:
                return "[4FCBFF]" + text + "[-]";
            case UI_Type_Color.Brown:
                return "[846137]" + text + "[-]";
            case UI_Type_Color.Green:
                return "[99E725]" + text + "[-]";
            case UI_Type_Color.Red:
                return "[FF0000]" + text + "[-]";
            case UI_Type_Color.White:
                return "[FFFFFF]" + text + "[-]";
            case UI_Type_Color.Yellow:
                return "[FFDC50]" + text + "[-]";
            
            default:
                return text;
        }
    }
    //设定装备名字颜色
    public static string GetColor_Equip(string text, ItemQualityEnum quality)
    {
        // White and every unlisted quality return the plain text. Only blue and green are tagged,
        // and they reuse the hex codes from GetColor's Blue and Green.
        switch (quality)
        {
            case ItemQualityEnum.IQT_WHITE:
                return text;
            case ItemQualityEnum.IQT_BLUE:
                return "[4FCBFF]" + text + "[-]";
            case ItemQualityEnum.IQT_GREEN:
                return "[99E725]" + text + "[-]";

            default:
                return text;
        }
    }

    // 由Enum装备基础属性，取得对应的标识
    public string GetEquipBaseAttributeIcon(EquipBaseAttributeEnum type)
    { 
        // Maps each base attribute to a fixed icon-table index and resolves it through
        // Get_SpriteName. An unlisted attribute gives null. Although this is an instance method,
        // the lookup runs on the singleton through getInstance.
        switch(type)
        {
            case EquipBaseAttributeEnum.Atk:
               return UI_Manager.getInstance().Get_SpriteName(UI_Type_UIReader.Icon, 17000);
            case EquipBaseAttributeEnum.Def:
                return UI_Manager.getInstance().Get_SpriteName(UI_Type_UIReader.Icon, 17017);
            case EquipBaseAttributeEnum.Magic:
                return UI_Manager.getInstance().Get_SpriteName(UI_Type_UIReader.Icon, 17020);
            case EquipBaseAttributeEnum.Resist:
                return UI_Manager.getInstance().Get_SpriteName(UI_Type_UIReader.Icon, 17021);
            case EquipBaseAttributeEnum.Hp:
                return UI_Manager.getInstance().Get_SpriteName(UI_Type_UIReader.Icon, 17001);
            default:
                return null;
        }
    } 

    // 由Enum装备基础属性，取得对应的前缀名称
    public string GetEquipBaseAttributePrefix(EquipBaseAttributeEnum type)
    {
        // Same pattern as GetEquipBaseAttributeIcon, but it resolves user-interface strings
        // instead of sprite names. An unlisted attribute gives null.
        switch(type)
        {
            case EquipBaseAttributeEnum.Atk:
                return UI_Manager.getInstance().Get_String(StringReader_Type_Enum.UserInterface, 6215);
            case EquipBaseAttributeEnum.Def:
                return UI_Manager.getInstance().Get_String(StringReader_Type_Enum.UserInterface, 6217);
            case EquipBaseAttributeEnum.Magic:
                return UI_Manager.getInstance().Get_String(StringReader_Type_Enum.UserInterface, 6216);
            case EquipBaseAttributeEnum.Resist:
                return UI_Manager.getInstance().Get_String(StringReader_Type_Enum.UserInterface, 6218);
            case EquipBaseAttributeEnum.Hp:
                return UI_Manager.getInstance().Get_String(StringReader_Type_Enum.UserInterface, 6202);
            default:
                return null;
        }
    }

    // 取得UI_Manager实体
    public static UI_Manager getInstance()
    {
        // The instance is created only on the first call, and ScreenType is decided in that same
        // step. Later changes to the screen resolution do not update it.
        if (ms_this == null)
        {
            ms_this = new UI_Manager();

            // A width-to-height ratio at or below 1.35 selects BaseOnWidth. For example, 1024x768
            // (about 1.33) gives BaseOnWidth, while 1920x1080 (about 1.78) gives BaseOnHeight.
            if ((float)UnityEngine.Screen.width / (float)UnityEngine.Screen.height <= 1.35f)
			{
                ScreenType = UI_Type_ScreenType.BaseOnWidth;
			}
			else
			{
                ScreenType = UI_Type_ScreenType.BaseOnHeight;
			}
		}
		return ms_this;
	}

	/// <summary>
	/// Each reader property fetches the shared reader from DataReaderClassEx, keyed by the info
	/// type and the reader type. Nothing is stored on this object, so every access goes through
	/// getInstance.
	/// </summary>
	public UI_HeadInfo_Reader Reader_UI_Head
	{
		get
		{
            return DataReaderClassEx<UI_HeadInfo,UI_HeadInfo_Reader>.getInstance();
		}
	}

	public UI_ButtonInfo_Reader Reader_UI_Button
	{
		get
		{
            return DataReaderClassEx<UI_ButtonInfo, UI_ButtonInfo_Reader>.getInstance();
        }
	}

	public UI_InterfaceInfo_Reader Reader_UI_Interface
	{
		get
		{
			return DataReaderClassEx<UI_InterfaceInfo, UI_InterfaceInfo_Reader>.getInstance();
		}
	}

	public UI_IconInfo_Reader Reader_UI_Icon
	{
		get
		{
            return DataReaderClassEx<UI_IconInfo, UI_IconInfo_Reader>.getInstance();
		}
	}
    public GiftInfo_Reader Reader_UI_Gift
    {
        get
        {
            return DataReaderClassEx< GiftInfo , GiftInfo_Reader >.getInstance();
        }
    }

    public UnitBaseInfo_Reader Reader_Unit
    {
        get
        {
            return DataReaderClassEx<UnitBaseInfo, UnitBaseInfo_Reader>.getInstance();
        }
    }
    public BuildingInfoC_Reader Reader_Building
    {
        get
        {
            return DataReaderClassEx<BuildingInfoC, BuildingInfoC_Reader>.getInstance();
        }
    }
    /// <summary>
    /// All the text readers use TextInfo as the info type and differ only in the reader type, which
    /// is what selects the table.
    /// </summary>
    public String_UnitText_Reader Reader_UnitText
    {
        get
        {
            return DataReaderClassEx<TextInfo, String_UnitText_Reader>.getInstance();
        }
    }
	public String_BuffText_Reader Reader_BuffText
	{
		get
		{
			return DataReaderClassEx<TextInfo, String_BuffText_Reader>.getInstance();
		}
	}
    public String_ItemText_Reader Reader_EquipText
    {
        get
        {
            return DataReaderClassEx<TextInfo, String_ItemText_Reader>.getInstance();
        }
    }
    public String_GiftText_Reader Reader_GiftText
    {
        get
        {
            return DataReaderClassEx<TextInfo, String_GiftText_Reader>.getInstance();
        }
    }
    public String_QuestText_Reader Reader_QuestText
    {
        get
        {
            return DataReaderClassEx<TextInfo, String_QuestText_Reader>.getInstance();
        }
    }
    public String_SkillText_Reader Reader_SkillText
    {
        get
        {
            return DataReaderClassEx<TextInfo, String_SkillText_Reader>.getInstance();
        }
    }
    public String_OtherText_Reader Reader_OtherText
    {
        get
        {
             return DataReaderClassEx<TextInfo, String_OtherText_Reader>.getInstance();
        }
    }
    //得到图集——图集路径
    public UIAtlas GetAtlas(UIAtlas_Type type)
    {
        // UIAtlas_Config is a struct, so config is a copy. Writing it back into atlasConfig is
        // what keeps the loaded atlas cached for the next call; without that step, every call
        // would load again. The loaded prefab is cast to GameObject and its UIAtlas component is
        // taken.
        UIAtlas_Config config = atlasConfig[(int)type];
        if(config.atlas == null)
        {
            config.atlas = (ResourceLoader.getInstance().Load(config.resPath, ResourceLoader.ResType.prefab) as UnityEngine.GameObject).GetComponent<UIAtlas>();
            atlasConfig[(int)type] = config;
        }
        return config.atlas;
    }

    public UIAtlas GetAtlas(string path)
    {
        // UT_COUNT serves as the not-found marker. The loop visits every entry, so if two entries
        // shared a path, the last one would win.
        int index = (int)UIAtlas_Type.UT_COUNT;
        int ret = index;
        for(int i = 0; i != index; i++)
        {
            if(atlasConfig[i].resPath.Equals(path))
            {
                ret = i;
            }
        }
        if(ret == index)
        {
            return null;
        }
        else
        {
            return GetAtlas((UIAtlas_Type)ret);
        }
    }
    //清理已经加载的图集——战斗场景需要清理
    public void ClearLoadedAtlas()
    {
        // Destroys the object of each loaded atlas but leaves the reference in atlasConfig. In
        // Unity, a destroyed object compares equal to null, so GetAtlas sees the slot as empty and
        // loads the atlas again.
        for(int i = 0; i != atlasConfig.Length; i++)
        {
            if(atlasConfig[i].atlas != null)
            {
                UnityEngine.Object.Destroy(atlasConfig[i].atlas.gameObject);
            }
        }
    }

	public void LoadResources(UI_Type_Scene type)
	{
		// Loads each prefab whose config is tagged with the given scene, without instantiating it.
		// Entries with other tags wait until CreateUI asks for them.
		for (int i = 0; i < mPrefabCfgs.Length; i++)
		{
			if(mPrefabCfgs[i].SceneType == type)
			{
				GetUIPrefab(i);
			}
		}
	}
   	public void UnloadResources(UI_Type_Scene type)
	{
		// Drops the cached prefab references for the scene so that GetUIPrefab reloads them on
		// demand. It then clears CameraList and asks Unity to unload assets that nothing
		// references any more.
		for (int i = 0; i < mPrefabCfgs.Length; i++)
		{
			if (mPrefabCfgs[i].SceneType == type)
			{
				mPrefabObjects[i] = null;
			}
		}
        CameraList.Clear();
        UnityEngine.Resources.UnloadUnusedAssets();
	}

    //由场景类型释放UI资源
    public void ReleaseUI(UI_Type_Scene Type)
    {
        // Clears the ResObject fields grouped by scene, and the All case also destroys loaded
        // atlases. GameLogin and unlisted scenes clear no fields but still reach the camera clear
        // and the unload below.
        switch (Type)
        {
            case UI_Type_Scene.All:
                ClearLoadedAtlas();
                ResObject_3D = null;
                ResObject_Login = null;
                ResObject_LoginSDK = null;
                ResObject_Loading = null;
                ResObject_InformationBox = null;
                ResObject_Help = null;
                ResObject_Notice = null;
                ResObject_ScreenMessage = null;
                ResObject_Connecting = null;
                ResObject_Fade = null;
                ResObject_FadeMovieMode = null;
                ResObject_Talk = null;
                ResObject_Talk3D = null;
                ResObject_TouchTips = null;
                ResObject_Efx = null;
                ResObject_Curtain = null;
                ResObject_GetHero = null;
                ResObject_GetItem = null;
                ResObject_OpenChest = null;
            break;
            case UI_Type_Scene.GameHomeLand:
                ResObject_HomeLand = null;
                ResObject_Building = null;
                ResObject_Hero = null;
                ResObject_Config = null;
                ResObject_PlayerMatch = null;
                ResObject_Plunder = null;
                ResObject_Smithy = null;
                ResObject_Challenge = null;
                ResObject_WorldMap = null;
                ResObject_WorldMap_Info = null;
                ResObject_WorldMap_Lost = null;
                ResObject_UnitInfo = null;
                ResObject_HeroInfo = null;
                ResObject_ItemInfo = null;
                ResObject_Build_House = null;
                ResObject_Build_Barracks = null;
                ResObject_Build_Train = null;
                ResObject_Buildi_Evolution_Castle = null;
                ResObject_Build_Info = null;
                ResObject_Build_BlackMarket = null;
                ResObject_Build_Alchemy = null;
                ResObject_Build_Casino = null;
                ResObject_Build_Store = null;
                ResObject_MailList = null;
                ResObject_AttackMessage = null;
                ResObject_BeingAttackMessage = null;
                ResObject_Quest = null;
                ResObject_Achieve = null;
                ResObject_AchieveUnlock = null;
                ResObject_QuestComplete = null;
                ResObject_Gift = null;
                ResObject_Ranking = null;
                ResObject_WorkerInfo = null;
                ResObject_IntoDefense = null;
                ResObject_Settings = null;
                ResObject_Mall = null;
                ResObject_InputPlayerName = null;
            ResObject_GuideTips = null;
                break;
            case UI_Type_Scene.GameAttack:
                ResObject_Attack = null;
                ResObject_Replay = null;
                ResObject_Account_challenge = null;
                ResObject_SwitchBattle = null;
                break;
            case UI_Type_Scene.GameDefence:
                ResObject_Defense = null;
                break;
            case UI_Type_Scene.GameLogin:
                break;
            default:
                break;
        }

        // As in UnloadResources, every case ends by emptying CameraList and unloading unused
        // assets.
        CameraList.Clear();
        UnityEngine.Resources.UnloadUnusedAssets();
    }

    // 取得分辨率类型
    public UI_Type_ScreenType GetScreenType()
    {
       // Returns the static value fixed by the first getInstance call.
       return ScreenType;
    }

    // 计算相机画面高度，Y轴的正值大小
	public float GetScreenHeight(UnityEngine.Camera cam)
	{
        // In BaseOnWidth the height is orthographicSize and the width is derived from it; in
        // BaseOnHeight the roles swap. With orthographicSize 1 and aspect 1.5, BaseOnWidth gives
        // height 1 and width 1.5, while BaseOnHeight gives width 1 and height about 0.667.
        if (ScreenType == UI_Type_ScreenType.BaseOnWidth)
        {
            return cam.orthographicSize;
        }
        else
        {
            return cam.orthographicSize / cam.aspect;
        }
	}
	
    // 计算相机画面宽度，X轴的正值大小
    public float GetScreenWidth(UnityEngine.Camera cam)
	{
        if (ScreenType == UI_Type_ScreenType.BaseOnWidth)
        {
            return cam.orthographicSize * cam.aspect;
        }
        else
        {
            return cam.orthographicSize;
        }
	}

    // 计算画面边界的座标数值
	public float GetScreenAnchor(UnityEngine.Camera cam, UI_Type_ScreenAnchor Type)
	{
		// Each edge is half the extent from GetScreenWidth or GetScreenHeight, negated for left
		// and bottom. For example, a width of 1.5 gives x_Left -0.75 and x_Right 0.75. Unlisted
		// anchors give 0.
		switch (Type)
		{
			case UI_Type_ScreenAnchor.x_Left:
				return -GetScreenWidth(cam) * 0.5f;
			case UI_Type_ScreenAnchor.x_Right:
				return GetScreenWidth(cam) * 0.5f;
			case UI_Type_ScreenAnchor.y_Top:
				return GetScreenHeight(cam) * 0.5f;
			case UI_Type_ScreenAnchor.y_Bottom:
				return -GetScreenHeight(cam) * 0.5f;
			default:
				return 0.0f;
		}
	}

    // 取得Text
    public string Get_String(StringReader_Type_Enum Type, int Index)
    {
        return String_Info_Manager.getInstance().getContent(Type, Index);
    }
    //获取时间
    public string Get_TimeString(int sec)
    {
        return BuildingInfoSpot.GetTimeString(sec);
    }

	// 取得常规奖励物品(钻石晶石粮草金币)的图集
	public UIAtlas Get_UIAtlas_Reward(RewardContentType Type)
	{
		// Currency rewards share the resource atlas, item and secret-ruins rewards share the item
		// atlas, and heroes use the head atlas. Any other type returns null. Each call can trigger
		// the first load of that atlas through GetAtlas.
		switch (Type)
		{
			case RewardContentType.RCT_DIAMOND:
			case RewardContentType.RCT_CRYSTAL:
			case RewardContentType.RCT_GOLD:
			case RewardContentType.RCT_WINERES:
				return GetAtlas(UIAtlas_Type.UT_Resource);
			case RewardContentType.RCT_ITEM:
			case RewardContentType.RCT_CONFRATERNITY_SECRETRUINS:
				return GetAtlas(UIAtlas_Type.UT_Item);
			case RewardContentType.RCT_HERO:
				return GetAtlas(UIAtlas_Type.UT_Head);
			default:
				return null;
		}
	}

    // 取得Sprite名称
	public string Get_SpriteName(UI_Type_UIReader Type, int index)
	{
		// Each branch stores its lookup result in a scratch field of this instance (_headInfo and
		// the others), overwriting the previous value. A missing row or an unlisted reader type
		// returns null.
		switch (Type)
		{
			case UI_Type_UIReader.Head:
				_headInfo = Reader_UI_Head.getInfo(index);
				if (_headInfo != null)
				{
					return _headInfo.Sprite.GetValue();
				}
				return null;
			case UI_Type_UIReader.Button:
				_buttonInfo = Reader_UI_Button.getInfo(index);
				if (_buttonInfo != null)
				{
					return _buttonInfo.Sprite.GetValue();
				}
				return null;
			case UI_Type_UIReader.Interface:
                _interInfo = Reader_UI_Interface.getInfo(index);
				if (_interInfo != null)
				{
					return _interInfo.Sprite.GetValue();
				}
				return null;
			case UI_Type_UIReader.Icon:
                _iconInfo = Reader_UI_Icon.getInfo(index);
				if (_iconInfo != null)
				{
					return _iconInfo.Sprite.GetValue();
				}
				return null;
			default:
				return null;
		}
	}
	// 取得Sprite名称，并根据不同尺寸附加在名称后面
	public string Get_SpriteName_WithSuffix(UI_Type_UIReader Type, int index, UI_Type_SuffixType SuffixType)
	{
		// Resolves the base name the same way as Get_SpriteName, then appends a size suffix. If
		// the lookup fails, s stays null and the result is just the suffix, such as "_Little". An
		// unlisted suffix type returns null even when the base name was found.
		string s = null;
		switch (Type)
		{
			case UI_Type_UIReader.Head:
				_headInfo = Reader_UI_Head.getInfo(index);
				if (_headInfo != null)
				{
					s = _headInfo.Sprite.GetValue();
				}
				break;
			case UI_Type_UIReader.Button:
				_buttonInfo = Reader_UI_Button.getInfo(index);
				if (_buttonInfo != null)
				{
					s = _buttonInfo.Sprite.GetValue();
				}
				break;
			case UI_Type_UIReader.Interface:
                _interInfo = Reader_UI_Interface.getInfo(index);
				if (_interInfo != null)
				{
					s = _interInfo.Sprite.GetValue();
				}
				break;
			case UI_Type_UIReader.Icon:
                _iconInfo = Reader_UI_Icon.getInfo(index);
				if (_iconInfo != null)
				{
					s = _iconInfo.Sprite.GetValue();
				}
				break;
			default:
				s = null;
				break;
		}

		switch (SuffixType)
		{
            case UI_Type_SuffixType.Mini:
                return s + "_Mini";
            case UI_Type_SuffixType.Little:
				return s + "_Little";
			case UI_Type_SuffixType.Middle:
				return s + "_Middle";
			case UI_Type_SuffixType.Large:
				return s + "_Large";
			case UI_Type_SuffixType.Copy:
				return s + "_Copy";
			case UI_Type_SuffixType.Bust:
				return s + "_Bust";
			// For Sketch and Lock the suffix text does not follow the enum name: they append
			// "_Vacancy" and "_NotUnlock".
			case UI_Type_SuffixType.Sketch:
				return s + "_Vacancy";
			case UI_Type_SuffixType.Lock:
				return s + "_NotUnlock";
			default:
				return null;
        }
    }

    #region 建筑物资料用
    // Building Infomation
    public string Get_BuildingInfo_BuildingName(int BuildingID)
    {
        // Chains two lookups: the building row gives a name-string id, and that id is resolved in
        // the building text table.
        return Get_String(StringReader_Type_Enum.Building_Text, Reader_Building.getInfo(BuildingID).NameStrID.GetValue());
    }

    // Building Infomation Head Icon SpriteName
    public string Get_BuildingInfo_HeadIcon_SpriteName(UI_Type_BuildingIconType Type, int BuildingID)
    {
        // The building row supplies an index into the head table. A missing head row returns
        // string.Empty, while an unlisted size type returns null, so callers can meet either
        // value.
        UI_HeadInfo HeadInfo = Reader_UI_Head.getInfo(Reader_Building.getInfo(BuildingID).IconID.GetValue());
        if (HeadInfo == null)
        {
            return string.Empty;
        }
        string s = HeadInfo.Sprite.GetValue();
        switch (Type)
        {
            case UI_Type_BuildingIconType.Little:
                return s + "_Little";
            case UI_Type_BuildingIconType.Middle:
                return s + "_Middle";
            case UI_Type_BuildingIconType.Large:
                return s + "_Large";
            default:
                return null;
        }
    }
    #endregion

    #region 单位资料用
    // Unit Infomation
    public int Get_UnitInfo_Exp(int Level)
    {
        ExpInfoC expInfo = DataReaderClassEx<ExpInfoC, ExpInfoC_Reader>.getInstance().getInfo(Level);
        // NeedExp is read as a uint and cast to int outside a checked context, so a stored value
        // above int.MaxValue comes back negative.
        uint needExp = expInfo.NeedExp.GetValue();
        return (int)needExp;
    }
    public string Get_UnitInfo_UnitName(int UnitID)
    {
        // Resolves the unit's name id through the unit-text reader and returns that row's content.
        UnitBaseInfo unitInfo = Reader_Unit.getInfo(UnitID);
        int nameID = (int)unitInfo.name.GetValue();
        TextInfo textInfo = Reader_UnitText.getInfo(nameID);
        return textInfo.content.GetValue();
    }
    private string GetUnitIconTypePostfix(UI_Type_UnitIconType type)
    {
        // Shared by the unit and skill icon helpers. None gives an empty string, so the base name
        // is returned unchanged. An unlisted type gives null, which string concatenation treats as
        // empty.
        switch (type)
        {
            case UI_Type_UnitIconType.None:
                return string.Empty;
            case UI_Type_UnitIconType.Mini:
                return "_Mini";
            case UI_Type_UnitIconType.Little:
                return "_Little";
            case UI_Type_UnitIconType.Middle:
                return "_Middle";
            case UI_Type_UnitIconType.Large:
                return "_Large";
            case UI_Type_UnitIconType.Copy:
                return "_Copy";
            case UI_Type_UnitIconType.Bust:
                return "_Bust";
            case UI_Type_UnitIconType.Sketch:
                return "_Vacancy";
            case UI_Type_UnitIconType.Lock:
                return "_NotUnlock";
            default:
                return null;
        }
    }
    // Unit Infomation Head Icon SpriteName
    public string Get_UnitInfo_HeadIcon_SpriteName(UI_Type_UnitIconType Type, int UnitID)
    {
        // Same chain as the unit-name lookup, but it goes through headIcon into the head table and
        // then adds the postfix from GetUnitIconTypePostfix. For example, Middle turns a base name
        // B into "B_Middle".
        UnitBaseInfo unitInfo = DataReaderClassEx<UnitBaseInfo, UnitBaseInfo_Reader>.getInstance().getInfo(UnitID);
        int headiconID = (int)unitInfo.headIcon.GetValue();
        UI_HeadInfo headInfo = DataReaderClassEx<UI_HeadInfo, UI_HeadInfo_Reader>.getInstance().getInfo(headiconID);
        string s = headInfo.Sprite.GetValue();
        return s + GetUnitIconTypePostfix(Type);
    }
    // Unit Detail Infomation 单位名称
    public string Get_UnitInfo_AttributeName(UI_Type_UnitAttribute Type)
    {
        // Each attribute label is a fixed id in the user-interface string table. An unlisted
        // attribute gives null.
        switch (Type)
        {
            case UI_Type_UnitAttribute.Name:
                return String_Info_Manager.getInstance().getContent(StringReader_Type_Enum.UserInterface, 50);
            case UI_Type_UnitAttribute.Level:
                return String_Info_Manager.getInstance().getContent(StringReader_Type_Enum.UserInterface, 51);
            case UI_Type_UnitAttribute.Lead:
                return String_Info_Manager.getInstance().getContent(StringReader_Type_Enum.UserInterface, 52);
            case UI_Type_UnitAttribute.Exp:
                return String_Info_Manager.getInstance().getContent(StringReader_Type_Enum.UserInterface, 53);
            case UI_Type_UnitAttribute.Hp:
                return String_Info_Manager.getInstance().getContent(StringReader_Type_Enum.UserInterface, 54);
            case UI_Type_UnitAttribute.Attack:
                return String_Info_Manager.getInstance().getContent(StringReader_Type_Enum.UserInterface, 55);
            case UI_Type_UnitAttribute.AttackDistance:
                return String_Info_Manager.getInstance().getContent(StringReader_Type_Enum.UserInterface, 56);
            case UI_Type_UnitAttribute.AttackType:
                return String_Info_Manager.getInstance().getContent(StringReader_Type_Enum.UserInterface, 57);
            case UI_Type_UnitAttribute.MoveType:
                return String_Info_Manager.getInstance().getContent(StringReader_Type_Enum.UserInterface, 58);
            case UI_Type_UnitAttribute.VisionDistance:
                return String_Info_Manager.getInstance().getContent(StringReader_Type_Enum.UserInterface, 59);
            case UI_Type_UnitAttribute.MoveSpeed:
                return String_Info_Manager.getInstance().getContent(StringReader_Type_Enum.UserInterface, 60);
            default:
                return null;
        }
    }

    // 技能资讯
    public string Get_Skillinfo_SpriteName(UI_Type_UnitIconType Type, int SkillID)
    {
        // The skill row's IconPath is an index into the icon table. The sprite name it resolves to
        // gets the same postfix rules as unit icons.
        SkillInfoC skillInfo = DataReaderClassEx<SkillInfoC, SkillInfoC_Reader>.getInstance().getInfo(SkillID);
        string iconFile = Get_SpriteName(UI_Type_UIReader.Icon, skillInfo.IconPath.GetValue());
        return iconFile + GetUnitIconTypePostfix(Type);
    }
    public string Get_Skillinfo_String(int SkillID)
    {
        // Returns the skill's description, resolved in the skill text table.
        // Get_Skillinfo_NameString below reads the name id from the same row.
        SkillInfoC skillInfo = DataReaderClassEx<SkillInfoC, SkillInfoC_Reader>.getInstance().getInfo(SkillID);
        return Get_String(StringReader_Type_Enum.Skill_Text, skillInfo.Desc.GetValue());
    }
    public string Get_Skillinfo_NameString(int SkillID)
    {
        SkillInfoC skillInfo = DataReaderClassEx<SkillInfoC, SkillInfoC_Reader>.getInstance().getInfo(SkillID);
        return Get_String(StringReader_Type_Enum.Skill_Text, skillInfo.Name.GetValue());
    }
    #endregion

    #region  虚拟资源用

    // 虚拟资源名称
    public string Get_ResourcesInfo_Name(UI_Type_Resources Type)
    {
        // Each resource type maps to a fixed id in the other-text table. An unlisted type gives
        // null.
        switch (Type)
        {
            case UI_Type_Resources.Gold:
                return String_Info_Manager.getInstance().getContent(StringReader_Type_Enum.Other_Text, 102);
            case UI_Type_Resources.Crystal:
                return String_Info_Manager.getInstance().getContent(StringReader_Type_Enum.Other_Text, 103);
            case UI_Type_Resources.Wine:
                return String_Info_Manager.getInstance().getContent(StringReader_Type_Enum.Other_Text, 104);
            case UI_Type_Resources.LuckyStone:
                return String_Info_Manager.getInstance().getContent(StringReader_Type_Enum.Other_Text, 104);
            case UI_Type_Resources.Diamond:
                return String_Info_Manager.getInstance().getContent(StringReader_Type_Enum.Other_Text, 101);
            case UI_Type_Resources.SkillPoint:
                return String_Info_Manager.getInstance().getContent(StringReader_Type_Enum.Other_Text, 104);
            default:
                return null;
        }
    }


    // 虚拟资源ICON
    public void Get_ResourcesInfo_SpriteName(UISprite Icon, UI_Type_Resources ResType, uint itemID = 0)
    {
        string s = null;
        // Sets both the atlas and the sprite name on Icon. Types not listed leave Icon untouched.
        // itemID is read only by the Item case.
        switch (ResType)
        {
            case UI_Type_Resources.Gold:
                Icon.atlas = UI_Manager.getInstance().GetAtlas(UI_Manager.UIAtlas_Type.UT_Resource);
                Icon.spriteName = UI_Manager.getInstance().Get_SpriteName(UI_Type_UIReader.Icon, 6521);
                break;
            case UI_Type_Resources.Crystal:
                Icon.atlas = UI_Manager.getInstance().GetAtlas(UI_Manager.UIAtlas_Type.UT_Resource);
                Icon.spriteName = UI_Manager.getInstance().Get_SpriteName(UI_Type_UIReader.Icon, 6551);
                break;
            case UI_Type_Resources.Wine:
                Icon.atlas = UI_Manager.getInstance().GetAtlas(UI_Manager.UIAtlas_Type.UT_Resource);
                Icon.spriteName = UI_Manager.getInstance().Get_SpriteName(UI_Type_UIReader.Icon, 6599);
                break;
            case UI_Type_Resources.LuckyStone:
                Icon.atlas = UI_Manager.getInstance().GetAtlas(UI_Manager.UIAtlas_Type.UT_Item);
                Icon.spriteName = UI_Manager.getInstance().Get_SpriteName(UI_Type_UIReader.Icon, 5000);
                break;
            case UI_Type_Resources.Diamond:
                Icon.atlas = UI_Manager.getInstance().GetAtlas(UI_Manager.UIAtlas_Type.UT_Resource);
                Icon.spriteName = UI_Manager.getInstance().Get_SpriteName(UI_Type_UIReader.Icon, 6531);
                break;
            case UI_Type_Resources.SkillPoint:
                Icon.atlas = UI_Manager.getInstance().GetAtlas(UI_Manager.UIAtlas_Type.UT_Item);
                Icon.spriteName = UI_Manager.getInstance().Get_SpriteName(UI_Type_UIReader.Icon, 5008);
                break;
            case UI_Type_Resources.Contributeion:
                Icon.atlas = UI_Manager.getInstance().GetAtlas(UI_Manager.UIAtlas_Type.UT_Resource);
                Icon.spriteName = UI_Manager.getInstance().Get_SpriteName(UI_Type_UIReader.Icon, 5008);
			    break;
			//item type
			case UI_Type_Resources.Item:
                // For an item, the item row gives an icon index, and the icon row gives a path and
                // an atlas name. Their concatenation must equal one of atlasConfig's resPath
                // strings exactly; otherwise GetAtlas(string) returns null and the sprite gets no
                // atlas.
                ItemInfo ii = DataReaderClassEx<ItemInfo, ItemInfo_Reader>.getInstance().getInfo((int)itemID);
                UI_IconInfo uii = DataReaderClassEx<UI_IconInfo, UI_IconInfo_Reader>.getInstance().getInfo((int)ii.iconID.GetValue());

                Icon.atlas = GetAtlas(uii.Path.GetValue() + uii.Atlas.GetValue());
                Icon.spriteName = uii.Sprite.GetValue();
                break;

            //ArenaRes
            case UI_Type_Resources.ArenaRes:
                Icon.atlas = UI_Manager.getInstance().GetAtlas(UI_Manager.UIAtlas_Type.UT_Item);
                Icon.spriteName = UI_Manager.getInstance().Get_SpriteName(UI_Type_UIReader.Icon, 6603);
                break;

            default:
                break;
        }
    }

    //根据资源ID获得资源名称
    public string Get_ResourcesInfo_NameByID(int ResourcesId)
    {
        string s = "ErrorID";
        // Resource ids go through CurrencyUtils to obtain name, icon and description indexes,
        // which are then resolved by the shared string and sprite lookups.
        int nameID = CurrencyUtils.GetNameID(ResourcesId);
        s = Get_String(StringReader_Type_Enum.Other_Text, nameID);
        return s;
    }
    //根据资源ID获得资源ICON
    public string Get_ResourcesInfo_SpriteNameByID(int ResourcesId)
    {
        string s = "ErrorID";
        int iconID = CurrencyUtils.GetIconID(ResourcesId);
        s = Get_SpriteName(UI_Type_UIReader.Icon, iconID);
        return s;
    }
    //根据资源ID得到资源信息的信息
    public string Get_ResourcesInfo_Info(int ResourcesId)
    {
        string s = "ErrorID";
        int descID = CurrencyUtils.GetDescID(ResourcesId);
        s = Get_String(StringReader_Type_Enum.Other_Text, descID);
        return s;
    }
    #endregion

    #region 英雄头像用
    // 由品质获得英雄头像背面
    public string GetHeroHeadBackByQuality(ItemQualityEnum HeroQuality)
    {
        // Each quality maps to a fixed head-table index for the portrait back. An unlisted quality
        // gives null.
        switch (HeroQuality)
        {
            case ItemQualityEnum.IQT_WHITE:
                return UI_Manager.getInstance().Get_SpriteName(UI_Type_UIReader.Head, 8008);
            case ItemQualityEnum.IQT_BLUE:
                return UI_Manager.getInstance().Get_SpriteName(UI_Type_UIReader.Head, 8010);
            case ItemQualityEnum.IQT_PURPLE:
                return UI_Manager.getInstance().Get_SpriteName(UI_Type_UIReader.Head, 8011);
            case ItemQualityEnum.IQT_GREEN:
                return UI_Manager.getInstance().Get_SpriteName(UI_Type_UIReader.Head, 8009);
            case ItemQualityEnum.IQT_ORANGE:
                return UI_Manager.getInstance().Get_SpriteName(UI_Type_UIReader.Head, 8012);
            default:
                return null;
        }
    }

    // 由品质获得等级底图
    public string GetHeroLvBackByQuality(ItemQualityEnum HeroQuality)
    {
        // Same mapping style, but into the interface table for the level background. An unlisted
        // quality gives null.
        switch (HeroQuality)
        {
            case ItemQualityEnum.IQT_WHITE:
                return UI_Manager.getInstance().Get_SpriteName(UI_Type_UIReader.Interface, 15079);
            case ItemQualityEnum.IQT_BLUE:
                return UI_Manager.getInstance().Get_SpriteName(UI_Type_UIReader.Interface, 15081);
            case ItemQualityEnum.IQT_PURPLE:
                return UI_Manager.getInstance().Get_SpriteName(UI_Type_UIReader.Interface, 15082);
            case ItemQualityEnum.IQT_GREEN:
                return UI_Manager.getInstance().Get_SpriteName(UI_Type_UIReader.Interface, 15080);
            case ItemQualityEnum.IQT_ORANGE:
                return UI_Manager.getInstance().Get_SpriteName(UI_Type_UIReader.Interface, 15083);
            default:
                return null;
        }
    }

    // 由品质设定英雄名称颜色
    public static void SetHeroNameColorByQuality(UILabel label, ItemQualityEnum HeroQuality)
    {
        //白、蓝、绿、紫、橙
        UnityEngine.Color color = new UnityEngine.Color(0.0f, 0.0f, 0.0f, 0.0f);
        //直接取颜色值
        UnityEngine.Color effCor = new UnityEngine.Color(0.0f, 0.0f, 0.0f, 0.0f);

        // Both colours start as fully transparent black. An unlisted quality therefore leaves the
        // label with zero-alpha text and effect colours.
        switch (HeroQuality)
        {
            case ItemQualityEnum.IQT_WHITE:
                color = new UnityEngine.Color(1f, 1f, 1f, 1f);
                effCor = new UnityEngine.Color(0.21960784f, 0.21960784f, 0.21960784f, 1f);
                break;
            case ItemQualityEnum.IQT_BLUE:
                color = new UnityEngine.Color(0.39215687f, 0.7490196f, 0.9764706f, 1f);
				effCor = new UnityEngine.Color(0.003921569f, 0.078431375f, 0.31764707f, 1f);
                break;
            case ItemQualityEnum.IQT_PURPLE:
                color = new UnityEngine.Color(0.84313726f, 0.49803922f, 0.99215686f, 1f);
                effCor = new UnityEngine.Color(0.16470589f, 0.003921569f, 0.31764707f, 1f);
                break;
            case ItemQualityEnum.IQT_GREEN:
                color = new UnityEngine.Color(0.73333335f, 0.99607843f, 0.22745098f, 1f);
                effCor =  new UnityEngine.Color(0.1764706f, 0.23921569f, 0.05882353f, 1f);
                break;
            case ItemQualityEnum.IQT_ORANGE:
                color = new UnityEngine.Color(1f, 0.69411767f, 0.3137255f, 1f);
                effCor = new UnityEngine.Color(0.31764707f, 0.12941177f, 0.003921569f, 1f);
                break;

            default:
                break;
        }
        // Both colours are written in every case, including the unlisted ones.
        label.color = color;
        label.effectColor = effCor;
    }


    // 取得品质
    public ItemQualityEnum GetHeroQualityByHeroIndex(int heroIndex)
    {
        // evolveStage is one above the enum's numeric value: stage 1 maps to the member with value
        // 0, and stage 3 maps to the member with value 2.
        byte stage = heroExclusiveInfoReader.getInfo(heroIndex).evolveStage.GetValue();
        return (ItemQualityEnum)(stage - 1);
    }

    #endregion

    #region 装备物品共用
    // 取得一般物品的品质标识图(无品质标识)
    public string Get_Normal_Item_Quality_BackGround()
    {
        // Fixed interface-table index for items that show no quality frame.
        return Get_SpriteName(UI_Type_UIReader.Interface, 45026);
    }

    // 取得装备背景图样
    public string Get_EquipmentInfo_SpriteName_Background(ItemQualityEnum Race)
    {
        // Quality selects a fixed background index. Unlisted values give null.
        switch (Race)
        {
            case ItemQualityEnum.IQT_WHITE:
                return Get_SpriteName(UI_Type_UIReader.Interface, 45021);
            case ItemQualityEnum.IQT_BLUE:
                return Get_SpriteName(UI_Type_UIReader.Interface, 45022);
            case ItemQualityEnum.IQT_PURPLE:
                return Get_SpriteName(UI_Type_UIReader.Interface, 45023);
            case ItemQualityEnum.IQT_GREEN:
                return Get_SpriteName(UI_Type_UIReader.Interface, 45040);
            case ItemQualityEnum.IQT_ORANGE:
                return Get_SpriteName(UI_Type_UIReader.Interface, 45041);
            default:
                return null;
        }
    }

    // 设定物品名称颜色
    public void SetItemNameColorByQuality(ItemQualityEnum Race, UILabel NameLabel)
    {
        // Uses the three-argument Color constructor, so alpha is 1. An unlisted quality leaves the
        // label unchanged, unlike SetHeroNameColorByQuality, which writes transparent colours.
        switch (Race)
        {
            case ItemQualityEnum.IQT_WHITE:
                NameLabel.color = new UnityEngine.Color(1f, 1f, 1f);
                NameLabel.effectColor = new UnityEngine.Color(0f, 0f, 0f);
                break;
            case ItemQualityEnum.IQT_PURPLE:
                NameLabel.color = new UnityEngine.Color(0.8431f, 0.498f, 0.9922f);
                NameLabel.effectColor = new UnityEngine.Color(0.1647f, 0.0039f, 0.3176f);
                break;
            case ItemQualityEnum.IQT_BLUE:
                NameLabel.color = new UnityEngine.Color(0.3922f, 0.749f, 0.9765f);
                NameLabel.effectColor = new UnityEngine.Color(0.0039f, 0.0784f, 0.3176f);
                break;
            case ItemQualityEnum.IQT_GREEN:
                NameLabel.color = new UnityEngine.Color(0.7333f, 0.9961f, 0.2275f);
                NameLabel.effectColor = new UnityEngine.Color(0.1765f, 0.2392f, 0.05882f);
                break;
            case ItemQualityEnum.IQT_ORANGE:
                NameLabel.color = new UnityEngine.Color(1f,0.69411767f, 0.3137255f);
                NameLabel.effectColor = new UnityEngine.Color(0.31764707f, 0.12941177f, 0.003921569f);
                break;
            default:
                break;
        }
    }
    #endregion

    #region 活动资料用

    // 活动资讯
    public string Get_GiftInfo_SpriteName(UI_Type_GiftType Type, int Gift_ID)
    {
        // The gift's icon index resolves to a base sprite name, which then gets a size suffix. An
        // unlisted size returns null.
        GiftInfo gift_info = Reader_UI_Gift.getInfo(Gift_ID);
        string s = Get_SpriteName(UI_Type_UIReader.Icon, (int)gift_info.icon.GetValue());
        switch (Type)
        {
            case UI_Type_GiftType.Little:
                return s + "_Little";
            case UI_Type_GiftType.Middle:
                return s + "_Middle";
            case UI_Type_GiftType.Large:
                return s + "_Large";
            default:
                return null;
        }
    }

	#endregion

	#region 英雄获得动画

	public void ShowGetHeroEfx(int unitIndex, bool hasHero = false)
	{
        // Builds the reward screen inactive through Create_GetHero, fills it with the hero and
        // wires its close button to send "CloseRewardHeroUI" to the screen object itself. Data and
        // button are both set before Display is called.
        UnityEngine.GameObject GetHero = Create_GetHero();
		UI_GetHero_Manager GetHeroMan = UI_GetHero_Manager.getInstance();
		
		GetHeroMan.SetHero_Data(GetHero, unitIndex);
        GetHeroMan.SetButton_Close(GetHero, GetHero, "CloseRewardHeroUI", 0);
		GetHeroMan.Display(GetHero);
		
		if (hasHero)
		{
			// For a hero the player already owns, the hint text is formatted with the exchange
			// count as argument {0} and the hero name as {1}. The count comes from the first cost
			// detail of the hero's exchange row, and the row is found through the unit index.
			string wordsTip = DataReaderClassEx<TextInfo, String_Hits_Reader>.getInstance().getInfo(3073).content.GetValue();
			int heroChangeIndex = (int)DataReaderClassEx<HeroExchangeInfo, HeroExchangeInfo_Reader>.getInstance().GetExchangeID((ushort)unitIndex);
			HeroExchangeInfo heroChangeInfo = DataReaderClassEx<HeroExchangeInfo, HeroExchangeInfo_Reader>.getInstance().getInfo(heroChangeIndex);

			uint heroSoul = heroChangeInfo.cost.costDetails[0].body.item.count.GetValue();
			string heroName = Get_UnitInfo_UnitName(unitIndex);

			string efxLineTip = string.Format(wordsTip, heroSoul, heroName);

			GetHeroMan.SetTip(GetHero, efxLineTip);
		}

	}
    //根据的ID弹出物品提示
    public static void ShowItemInfo(UI_Struct_ComplexItem item)
    {
        // Diamond, crystal and gold open the item-info screen with a resource detail, and items
        // open it with an item detail. Heroes open the hero-info screen with a freshly built
        // HeroAllInfo marked as not owned. Any other reward type does nothing.
        RewardContentType type = item.m_Type;
        UI_Iteminfo_Data.ItemInfoParam param = new UI_Iteminfo_Data.ItemInfoParam();

        switch (type)
        {
            case RewardContentType.RCT_DIAMOND:
            case RewardContentType.RCT_CRYSTAL:
            case RewardContentType.RCT_GOLD:
                UI_Iteminfo_Data.ResItemDetail resDetail = new UI_Iteminfo_Data.ResItemDetail();
                resDetail.rewardType = type;
                param.type = UI_Iteminfo_Data.ItemInfoTypeEnum.IITE_RES;
                param.detail = resDetail;
                HomelandUIMnger.Push(UI_Manager.UI_ObjectType.ResObject_ItemInfo, param, UIOpenOption.None);
                break;
            case RewardContentType.RCT_ITEM:
                uint itemIndex = (uint)item.m_ID;
                UI_Iteminfo_Data.ItemDetail itemDetail = new UI_Iteminfo_Data.ItemDetail();
                itemDetail.itemID = itemIndex;
                param.type = UI_Iteminfo_Data.ItemInfoTypeEnum.IITE_ITEM;
                param.detail = itemDetail;
                HomelandUIMnger.Push(UI_Manager.UI_ObjectType.ResObject_ItemInfo, param, UIOpenOption.None);
                break;
            case RewardContentType.RCT_HERO:
                UI_Heroinfo_Data.HeroInfoParam heroInfo = new UI_Heroinfo_Data.HeroInfoParam();
                int heroIndex = item.m_ID;

                HeroAllInfo ai = new HeroAllInfo();
                // CreateHeroInfo fills ai through the ref parameter. The hero index is cast to
                // ushort first, so only its low 16 bits reach the call.
                GameManager.UserInfoMgr.CreateHeroInfo(ref ai, (ushort)heroIndex);

                heroInfo.allInfo = ai;
                heroInfo.isOwnerHero = false;

                HomelandUIMnger.Push(UI_Manager.UI_ObjectType.ResObject_HeroInfo, heroInfo, UIOpenOption.None);
                break;
            default:
                break;
        }
    }
	#endregion

	#region 字符处理
	public static void SetFont(UILabel[] labelArray, UnityEngine.Font font)
	{
		// A null array is ignored. Every label in the array gets the same font.
		if (labelArray == null) return;
		foreach (UILabel label in labelArray) label.trueTypeFont = font;
	}
    #endregion

    #region LOGO

    /// <summary>
    /// Indexed by the integer value of PkgRegionType, so this order must follow that enum. A value
    /// outside 0 to 3 throws IndexOutOfRangeException.
    /// </summary>
    string[] mLogoSpriteNames = new string[]
    { 
        "Frame_Login_Logo_en",
        "Frame_Login_Logo_tw01",
        "Frame_Login_Logo_cn",
        "Frame_Login_Logo_tw02",
    };
    public string GetLogoSpriteName(PkgRegionType RegionType)
    {
        int num = (int)RegionType;
        return mLogoSpriteNames[num];
    }

    public void SetLogoByRegion(UISprite logo)
    {
        // Reads the package region from FCUtils and applies the matching logo name through
        // GetLogoSpriteName.
        PkgRegionType Region = FCUtils.Instance.GetPackageRegion();

        logo.spriteName = UI_Manager.getInstance().GetLogoSpriteName(Region);
    }

    public void SetLogoByRegion(UISprite logo, UnityEngine.Transform trans, UnityEngine.Vector3[] transPos)
    {
        // transPos is indexed by the same region value as the logo names. It therefore needs an
        // entry for each region, in the same order.
        PkgRegionType Region = FCUtils.Instance.GetPackageRegion();

        logo.spriteName = UI_Manager.getInstance().GetLogoSpriteName(Region);
        trans.localPosition = transPos[(int)Region];
    }
    #endregion

    #region UI
    public UnityEngine.GameObject CreateUI(UI_ObjectType uiType)
    {
        // Returns null when GetUIPrefab has no prefab. Otherwise it returns a new instance that is
        // already inactive, and activation is left to the caller.
        UnityEngine.GameObject prefab = GetUIPrefab((int)uiType);
        if (prefab == null)
        {
            return null;
        }

        UnityEngine.GameObject ret = UnityEngine.Object.Instantiate(prefab) as UnityEngine.GameObject;
        ret.SetActive(false);
        
        return ret;
    }
    
    private UnityEngine.GameObject GetUIPrefab(int index)
    {
        // Loads "UI_Prefab/" plus the configured path on first request and caches it by index. The
        // index is a UI_ObjectType value, so mPrefabCfgs and mPrefabObjects must line up with that
        // enum.
        if (mPrefabObjects[index] == null)
        {
            mPrefabObjects[index] = ResourceLoader.getInstance().Load("UI_Prefab/" + mPrefabCfgs[index].ResourcePath, ResourceLoader.ResType.prefab) as UnityEngine.GameObject;
        }

        return mPrefabObjects[index];
    }

    public UnityEngine.GameObject Create_3DUI()
	{
        // Hands the new root to the 3D manager's InitData. It does not call SetActive(false)
        // again, although CreateUI has already deactivated the root.
        UnityEngine.GameObject UI_3D_Root = CreateUI(UI_ObjectType.ResObject_3D);
        UI_3D_Manager.getInstance().InitData(UI_3D_Root);
		return UI_3D_Root;
	}
	// Help
    public UnityEngine.GameObject Create_Help()
	{
        // Screens created without a manager, such as Help, Notice, MailList and Settings, only
        // repeat the deactivation and return the root.
        UnityEngine.GameObject UI_Help_Root = CreateUI(UI_ObjectType.ResObject_Help);
        UI_Help_Root.SetActive(false);
        return UI_Help_Root;
	}
	// Notice
    public UnityEngine.GameObject Create_Notice()
	{
        UnityEngine.GameObject UI_Notice_Root = CreateUI(UI_ObjectType.ResObject_Notice);
        UI_Notice_Root.SetActive(false);
        return UI_Notice_Root;
	}
    // Replay
    public UnityEngine.GameObject Create_Replay()
    {
        UnityEngine.GameObject UI_Replay_Root = CreateUI(UI_ObjectType.ResObject_Replay);
        UI_Replay_Manager.getInstance().InitData(UI_Replay_Root);
        UI_Replay_Root.SetActive(false);
        return UI_Replay_Root;
    }
    // MailList
    public UnityEngine.GameObject Create_MailList()
    {
        UnityEngine.GameObject UI_MailList_Root = CreateUI(UI_ObjectType.ResObject_MailList);
        UI_MailList_Root.SetActive(false);
        return UI_MailList_Root;
    }
    // AchieveUnlock
    public UnityEngine.GameObject Create_AchieveUnlock()
    {
        UnityEngine.GameObject UI_AchieveUnlock_Root = CreateUI(UI_ObjectType.ResObject_AchieveUnlock);     //成就解锁
        UI_AchieveUnlock_Root.SetActive(false);
        return UI_AchieveUnlock_Root;
    }
    // Gift
    public UnityEngine.GameObject Create_Gift()
    {
        UnityEngine.GameObject UI_Gift_Root = CreateUI(UI_ObjectType.ResObject_Gift);
        UI_Gift_Root.SetActive(false);
        return UI_Gift_Root;
    }
    // Ranking
    public UnityEngine.GameObject Create_Ranking()
    {
        UnityEngine.GameObject UI_Ranking_Root = CreateUI(UI_ObjectType.ResObject_Ranking);
        UI_Ranking_Root.SetActive(false);
        return UI_Ranking_Root;
    }

    // Mall
    public UnityEngine.GameObject Create_Mall()
    {
        UnityEngine.GameObject UI_Mall_Root = CreateUI(UI_ObjectType.ResObject_Mall);
        UI_Mall_Root.SetActive(false);
        return UI_Mall_Root;
    }

	// Defense
    public UnityEngine.GameObject Create_Defense()
    {
        // Returns null without loading or creating anything.
        return null;
    }
	// Login
    public UnityEngine.GameObject Create_Login()
	{
        UnityEngine.GameObject UI_Login_Root = CreateUI(UI_ObjectType.ResObject_Login);
        UI_Dev_Login_Manager.getInstance().InitData(UI_Login_Root);
        UI_Login_Root.SetActive(false);
        return UI_Login_Root;
	}

    // Login
    public UnityEngine.GameObject Create_LoginSDK()
    {
        UnityEngine.GameObject UI_LoginSDK_Root = CreateUI(UI_ObjectType.ResObject_LoginSDK);
        UI_LoginSDK_Manager.getInstance().InitData(UI_LoginSDK_Root);
        UI_LoginSDK_Root.SetActive(false);
        return UI_LoginSDK_Root;
    }

    // Loading
    public UnityEngine.GameObject Create_Loading()
	{
        UnityEngine.GameObject UI_Loading_Root = CreateUI(UI_ObjectType.ResObject_Loading);
        UI_Loading_Root.SetActive(false);
        return UI_Loading_Root;
	}
	// ScreenMessage
    public UnityEngine.GameObject Create_ScreenMessage()
	{
        UnityEngine.GameObject UI_ScreenMessage_Root = CreateUI(UI_ObjectType.ResObject_ScreenMessage);
        // ScreenMessage, AttackMessage, Fade and FadeMovieMode skip the second SetActive(false).
        // Their roots still come back inactive from CreateUI.
        UI_ScreenMessage_Manager.getInstance().InitData(UI_ScreenMessage_Root);
        return UI_ScreenMessage_Root;
	}
	// AttackMessage
    public UnityEngine.GameObject Create_AttackMessage()
	{
        UnityEngine.GameObject UI_AttackMessage_Root = CreateUI(UI_ObjectType.ResObject_AttackMessage);
        UI_Root_AttackMessage_Manager.getInstance().InitData(UI_AttackMessage_Root);
        return UI_AttackMessage_Root;
	}

    public UnityEngine.GameObject Create_Attack()
	{
        UnityEngine.GameObject UI_Attack_Root = CreateUI(UI_ObjectType.ResObject_Attack);
        UI_Attack_Manager.getInstance().InitData(UI_Attack_Root);
        UI_Attack_Root.SetActive(false);
        return UI_Attack_Root;
	}

    public UnityEngine.GameObject Create_Combat()
    {
        UnityEngine.GameObject UI_Combat_Root = CreateUI(UI_ObjectType.ResObject_Combat);
        // The combat root is set up through the attack manager's InitCombatData.
        UI_Attack_Manager.getInstance().InitCombatData(UI_Combat_Root);
        UI_Combat_Root.SetActive(false);
        return UI_Combat_Root;
    }

    // Build_Evolution_Castle
    public UnityEngine.GameObject Create_Build_Evolution_Castle()
    {
        UnityEngine.GameObject UI_Build_Evolution_Castle_Root = CreateUI(UI_ObjectType.ResObject_Buildi_Evolution_Castle);
        UI_Build_Evolution_Castle_Manager.getInstance().InitData(UI_Build_Evolution_Castle_Root);
        UI_Build_Evolution_Castle_Root.SetActive(false);
        return UI_Build_Evolution_Castle_Root;
    }

    //炼金台 Build_Alchemy
    public UnityEngine.GameObject Create_Build_Alchemy()
    {
        UnityEngine.GameObject UI_Build_Alchemy_Root = CreateUI(UI_ObjectType.ResObject_Build_Alchemy);
        UI_Build_Alchemy_Manager.getInstance().InitData(UI_Build_Alchemy_Root);
        UI_Build_Alchemy_Root.SetActive(false);
        return UI_Build_Alchemy_Root;
    }

    // WorldMap
    public UnityEngine.GameObject Create_WorldMap()
    {
        UnityEngine.GameObject UI_WorldMap_Root = CreateUI(UI_ObjectType.ResObject_WorldMap);
        UI_WorldMap_Manager.getInstance().InitData(UI_WorldMap_Root);
        UI_WorldMap_Root.SetActive(false);
        return UI_WorldMap_Root;
    }

    // WorldMap_Info
    public UnityEngine.GameObject Create_WorldMap_Info()
    {
        UnityEngine.GameObject UI_WorldMap_Info_Root = CreateUI(UI_ObjectType.ResObject_WorldMap_Info);
        UI_WorldMap_Info_Manager.getInstance().InitData(UI_WorldMap_Info_Root);
        UI_WorldMap_Info_Root.SetActive(false);
        return UI_WorldMap_Info_Root;
    }
    // WorldMap_Lost
    public UnityEngine.GameObject Create_WorldMap_Lost()
    {
        UnityEngine.GameObject UI_WorldMap_Lost_Root = CreateUI(UI_ObjectType.ResObject_WorldMap_Lost);
        UI_WorldMap_Lost_Manager.getInstance().InitData(UI_WorldMap_Lost_Root);
        UI_WorldMap_Lost_Root.SetActive(false);
        return UI_WorldMap_Lost_Root;
    }
    // Connecting
    public UnityEngine.GameObject Create_Connecting()
    {
        UnityEngine.GameObject UI_Connecting_Root = CreateUI(UI_ObjectType.ResObject_Connecting);
        UI_Connecting_Root.SetActive(false);
        return UI_Connecting_Root;
    }
    //玩家挑战界面
    public UnityEngine.GameObject Create_Account_challenge()
    {
        UnityEngine.GameObject UI_Account_challenge = CreateUI(UI_ObjectType.ResObject_Account_challenge);
        UI_Account_Challenge_Manager.getInstance().InitData(UI_Account_challenge);
        UI_Account_challenge.SetActive(false);
        return UI_Account_challenge;
    }
    public UnityEngine.GameObject Create_HeroInfo()
    {
        UnityEngine.GameObject UI_HeroInfo_Root = CreateUI(UI_ObjectType.ResObject_HeroInfo);
        UI_HeroInfo_Root.SetActive(false);
        return UI_HeroInfo_Root;
    }

	// SwitchBattle
    public UnityEngine.GameObject Create_SwitchBattle()
	{

        UnityEngine.GameObject UI_SwitchBattle_Root = CreateUI(UI_ObjectType.ResObject_SwitchBattle);
        UI_SwitchBattle_Manager.getInstance().InitData(UI_SwitchBattle_Root);
        UI_SwitchBattle_Root.SetActive(false);
        return UI_SwitchBattle_Root;
	}

	// Talk
    public UnityEngine.GameObject Create_Talk()
	{
        UnityEngine.GameObject UI_Talk_Root = CreateUI(UI_ObjectType.ResObject_Talk);
        UI_Talk_Manager.getInstance().InitData(UI_Talk_Root);
        UI_Talk_Root.SetActive(false);
        return UI_Talk_Root;
	}
	// Talk3D
    public UnityEngine.GameObject Create_Talk3D()
	{
        
        UnityEngine.GameObject UI_Talk3D_Root = CreateUI(UI_ObjectType.ResObject_Talk3D);
        UI_Talk3D_Manager.getInstance().InitData(UI_Talk3D_Root);
        UI_Talk3D_Root.SetActive(false);
        return UI_Talk3D_Root;
	}

    // Fade
    public UnityEngine.GameObject Create_Fade()
    {
        UnityEngine.GameObject UI_Fade_Root = CreateUI(UI_ObjectType.ResObject_Fade);
        UI_Fade_Manager.getInstance().InitData(UI_Fade_Root);
        return UI_Fade_Root;
    }
    // Fade
    public UnityEngine.GameObject Create_FadeMovieMode()
    {
        UnityEngine.GameObject UI_Fade_Root = CreateUI(UI_ObjectType.ResObject_FadeMovieMode);
        UI_FadeMovieMode_Manager.getInstance().InitData(UI_Fade_Root);
        return UI_Fade_Root;
    }

    // TouchTips
    public UnityEngine.GameObject Create_TouchTips()
    {
        UnityEngine.GameObject UI_TouchTips_Root = CreateUI(UI_ObjectType.ResObject_TouchTips);
        UI_TouchTips_Manager.getInstance().InitData(UI_TouchTips_Root);
        UI_TouchTips_Root.SetActive(false);
        return UI_TouchTips_Root;
    }

	// Efx
    public UnityEngine.GameObject Create_Efx()
	{
        UnityEngine.GameObject UI_Efx_Root = CreateUI(UI_ObjectType.ResObject_Efx);
        UI_Efx_Manager.getInstance().InitData(UI_Efx_Root);
        UI_Efx_Root.SetActive(false);
        return UI_Efx_Root;
	}
    // Curtain
    public UnityEngine.GameObject Create_Curtain()
    {
        UnityEngine.GameObject UI_Curtain_Root = CreateUI(UI_ObjectType.ResObject_Curtain);
        UI_Curtain_Manager.getInstance().InitData(UI_Curtain_Root);
        UI_Curtain_Root.SetActive(false);
        return UI_Curtain_Root;
    }

	// IntoDefense
    public UnityEngine.GameObject Create_IntoDefense()
	{
        UnityEngine.GameObject UI_IntoDefense_Root = CreateUI(UI_ObjectType.ResObject_IntoDefense);
        UI_IntoDefense_Manager.getInstance().InitData(UI_IntoDefense_Root);
        UI_IntoDefense_Root.SetActive(false);
        return UI_IntoDefense_Root;
	}
	// Settings
    public UnityEngine.GameObject Create_Settings()
	{
        UnityEngine.GameObject UI_Settings_Root = CreateUI(UI_ObjectType.ResObject_Settings);
        UI_Settings_Root.SetActive(false);
        return UI_Settings_Root;
	}
	// GetHero
    public UnityEngine.GameObject Create_GetHero()
	{
        UnityEngine.GameObject UI_GetHero_Root = CreateUI(UI_ObjectType.ResObject_GetHero);
        UI_GetHero_Manager.getInstance().InitData(UI_GetHero_Root);
        UI_GetHero_Root.SetActive(false);
        return UI_GetHero_Root;
	}
	// GetItem
    public UnityEngine.GameObject Create_GetItem()
	{
        UnityEngine.GameObject UI_GetItem_Root = CreateUI(UI_ObjectType.ResObject_GetItem);
        UI_GetItem_Manager.getInstance().InitData(UI_GetItem_Root);
        UI_GetItem_Root.SetActive(false);
        return UI_GetItem_Root;
	}
	// OpenChest
    public UnityEngine.GameObject Create_OpenChest()
	{
        UnityEngine.GameObject UI_OpenChest_Root = CreateUI(UI_ObjectType.ResObject_OpenChest);
        UI_OpenChest_Manager.getInstance().InitData(UI_OpenChest_Root);
        UI_OpenChest_Root.SetActive(false);
        return UI_OpenChest_Root;
	}
	// InputPlayerName
    public UnityEngine.GameObject Create_InputPlayerName()
	{
        UnityEngine.GameObject UI_InputPlayerName_Root = CreateUI(UI_ObjectType.ResObject_InputPlayerName);
        UI_InputPlayerName_Manager.getInstance().InitData(UI_InputPlayerName_Root);
        UI_InputPlayerName_Root.SetActive(false);
        return UI_InputPlayerName_Root;
	}

    public UnityEngine.GameObject Create_GuideTips()
    {
        UnityEngine.GameObject UI_GuideTips_Root = CreateUI(UI_ObjectType.ResObject_GuideTips);
        UI_GuideTips_Manager.getInstance().InitData(UI_GuideTips_Root);
        UI_GuideTips_Root.SetActive(false);
        return UI_GuideTips_Root;
    }

	// Tips_Touch
    public UnityEngine.GameObject Create_Tips_Touch()
	{
        // Tips_Touch is loaded from a fixed path that is not in mPrefabCfgs, and it is cached in
        // the public field. Each call instantiates a new inactive copy.
        if (Tips_Touch == null)
		{
            Tips_Touch = ResourceLoader.getInstance().Load("UI_Prefab/TIP/Tips_Touch", ResourceLoader.ResType.prefab);
		}
        UnityEngine.GameObject UI_Tips_Touch_Root = UnityEngine.Object.Instantiate(Tips_Touch) as UnityEngine.GameObject;
        UI_Tips_Touch_Root.SetActive(false);
        return UI_Tips_Touch_Root;
	}

    #endregion

    #region Sound

	public void UI_Play_Sound(UI_Type_Sound Type, float volume = 1f)
	{
		// Each sound is loaded once, on first use, into its own field. PlayUISFX is always called
		// with 0 as its second argument and with the caller's volume. An unlisted type plays
		// nothing.
		switch (Type)
		{
			case UI_Type_Sound.UI_Open:
				if (Sound_UI_Open == null)
				{
                    Sound_UI_Open = ResourceLoader.getInstance().Load("Audio/UI/Audio_UI_UIopen", ResourceLoader.ResType.wavAudio) as UnityEngine.AudioClip;
				}
                GameManager._GMgr.PlayUISFX(Sound_UI_Open, 0, volume);
				break;
			case UI_Type_Sound.UI_Close:
				if (Sound_UI_Close == null)
				{
                    Sound_UI_Close = ResourceLoader.getInstance().Load("Audio/UI/Audio_UI_UIclose", ResourceLoader.ResType.wavAudio) as UnityEngine.AudioClip;
				}
                GameManager._GMgr.PlayUISFX(Sound_UI_Close, 0, volume);
				break;
			case UI_Type_Sound.UI_MissonComplete:
				if (Sound_UI_MissonComplete == null)
				{
                    Sound_UI_MissonComplete = ResourceLoader.getInstance().Load("Audio/UI/Audio_UI_MissonFinish", ResourceLoader.ResType.wavAudio) as UnityEngine.AudioClip;
				}
                GameManager._GMgr.PlayUISFX(Sound_UI_MissonComplete, 0, volume);
				break;
			case UI_Type_Sound.UI_Number:
				if (Sound_UI_Number == null)
				{
                    Sound_UI_Number = ResourceLoader.getInstance().Load("Audio/UI/Audio_Basic_Number", ResourceLoader.ResType.wavAudio) as UnityEngine.AudioClip;
				}
                GameManager._GMgr.PlayUISFX(Sound_UI_Number, 0, volume);
				break;
			case UI_Type_Sound.UI_Equip_Wear:
				if (Sound_UI_Equip_Wear == null)
				{
                    Sound_UI_Equip_Wear = ResourceLoader.getInstance().Load("Audio/UI/Audio_Ui_Hero_Wearable_equipment", ResourceLoader.ResType.wavAudio) as UnityEngine.AudioClip;
				}
                GameManager._GMgr.PlayUISFX(Sound_UI_Equip_Wear, 0, volume);
				break;
			case UI_Type_Sound.UI_Equip_Takeoff:
				if (Sound_UI_Equip_Takeoff == null)
				{
                    Sound_UI_Equip_Takeoff = ResourceLoader.getInstance().Load("Audio/UI/Audio_Action_Equip_Takeoff", ResourceLoader.ResType.wavAudio) as UnityEngine.AudioClip;
				}
                GameManager._GMgr.PlayUISFX(Sound_UI_Equip_Takeoff, 0, volume);
				break;
			case UI_Type_Sound.UI_Tutorial_Open:
				if (Sound_UI_Tutorial_Open == null)
				{
                    Sound_UI_Tutorial_Open = ResourceLoader.getInstance().Load("Audio/UI/Audio_Tutorial_Into", ResourceLoader.ResType.wavAudio) as UnityEngine.AudioClip;
				}
                GameManager._GMgr.PlayUISFX(Sound_UI_Tutorial_Open, 0, volume);
				break;
			case UI_Type_Sound.UI_Buy:
				if (Sound_UI_Buy == null)
				{
                    Sound_UI_Buy = ResourceLoader.getInstance().Load("Audio/UI/Audio_Basic_Buy", ResourceLoader.ResType.wavAudio) as UnityEngine.AudioClip;
				}
                GameManager._GMgr.PlayUISFX(Sound_UI_Buy, 0, volume);
				break;
			case UI_Type_Sound.UI_Popup_Open:
				if (Sound_UI_Popup_Open == null)
				{
                    Sound_UI_Popup_Open = ResourceLoader.getInstance().Load("Audio/UI/Audio_Basic_Popup", ResourceLoader.ResType.wavAudio) as UnityEngine.AudioClip;
				}
                GameManager._GMgr.PlayUISFX(Sound_UI_Popup_Open, 0, volume);
				break;
			case UI_Type_Sound.UI_Equip_Forge:
				if (Sound_UI_Equip_Forge == null)
				{
                    Sound_UI_Equip_Forge = ResourceLoader.getInstance().Load("Audio/UI/Audio_Ui_Building_equipment", ResourceLoader.ResType.wavAudio) as UnityEngine.AudioClip;
				}
                GameManager._GMgr.PlayUISFX(Sound_UI_Equip_Forge, 0, volume);
				break;
			case UI_Type_Sound.UI_Equip_Resolve:
				if (Sound_UI_Equip_Resolve == null)
				{
                    Sound_UI_Equip_Resolve = ResourceLoader.getInstance().Load("Audio/UI/Audio_Action_Equip_Resolve", ResourceLoader.ResType.wavAudio) as UnityEngine.AudioClip;
				}
                GameManager._GMgr.PlayUISFX(Sound_UI_Equip_Resolve, 0, volume);
				break;
			case UI_Type_Sound.UI_Hero_LevelUp:
				if (Sound_UI_Hero_LevelUp == null)
				{
                    Sound_UI_Hero_LevelUp = ResourceLoader.getInstance().Load("Audio/UI/Audio_Ui_Hero_upgrade", ResourceLoader.ResType.wavAudio) as UnityEngine.AudioClip;
				}
                GameManager._GMgr.PlayUISFX(Sound_UI_Hero_LevelUp, 0, volume);
				break;
			case UI_Type_Sound.UI_Win:
				if (Sound_UI_Win == null)
				{
                    Sound_UI_Win = ResourceLoader.getInstance().Load("Audio/UI/Audio_Ui_Victory_settlement", ResourceLoader.ResType.wavAudio) as UnityEngine.AudioClip;
				}
                GameManager._GMgr.PlayUISFX(Sound_UI_Win, 0, volume);
				break;
			case UI_Type_Sound.UI_LeaderShip:
				if (Sound_UI_LeaderShip == null)
				{
                    Sound_UI_LeaderShip = ResourceLoader.getInstance().Load("Audio/UI/Audio_Ui_Hero_leader_hip_reset", ResourceLoader.ResType.wavAudio) as UnityEngine.AudioClip;
				}
                GameManager._GMgr.PlayUISFX(Sound_UI_LeaderShip, 0, volume);
				break;
			case UI_Type_Sound.UI_Skill_Upgrad:
				if (Sound_UI_Skill_Upgrad == null)
				{
                    Sound_UI_Skill_Upgrad = ResourceLoader.getInstance().Load("Audio/UI/Audio_Ui_Hero_skills_upgrading", ResourceLoader.ResType.wavAudio) as UnityEngine.AudioClip;
				}
                GameManager._GMgr.PlayUISFX(Sound_UI_Skill_Upgrad, 0, volume);
				break;
			case UI_Type_Sound.UI_SkillCD:
				if (Sound_UI_SkillCD == null)
				{
                    Sound_UI_SkillCD = ResourceLoader.getInstance().Load("Audio/UI/Audio_skill_cd", ResourceLoader.ResType.wavAudio) as UnityEngine.AudioClip;
				}
                GameManager._GMgr.PlayUISFX(Sound_UI_SkillCD, 0, volume);
				break;
			case UI_Type_Sound.UI_Hero_Upgrad:
				if (Sound_UI_Hero_Upgrad == null)
				{
                    Sound_UI_Hero_Upgrad = ResourceLoader.getInstance().Load("Audio/UI/Audio_Ui_Hero_enhancements", ResourceLoader.ResType.wavAudio) as UnityEngine.AudioClip;
				}
                GameManager._GMgr.PlayUISFX(Sound_UI_Hero_Upgrad, 0, volume);
				break;
			case UI_Type_Sound.UI_Unit_Upgrad:
				if (Sound_UI_Unit_Upgrad == null)
				{
                    Sound_UI_Unit_Upgrad = ResourceLoader.getInstance().Load("Audio/UI/Audio_Ui_Technology_upgrade_defense_soldier", ResourceLoader.ResType.wavAudio) as UnityEngine.AudioClip;
				}
                GameManager._GMgr.PlayUISFX(Sound_UI_Unit_Upgrad, 0, volume);
				break;
			case UI_Type_Sound.UI_Achievement:
				if (Sound_UI_Achievement == null)
				{
                    Sound_UI_Achievement = ResourceLoader.getInstance().Load("Audio/UI/Audio_Ui_replacement_of_achievement", ResourceLoader.ResType.wavAudio) as UnityEngine.AudioClip;
				}
                GameManager._GMgr.PlayUISFX(Sound_UI_Achievement, 0, volume);
				break;
			case UI_Type_Sound.UI_Worker:
				if (Sound_UI_Worker == null)
				{
                    Sound_UI_Worker = ResourceLoader.getInstance().Load("Audio/UI/Audio_Ui_purchase_of_workers", ResourceLoader.ResType.wavAudio) as UnityEngine.AudioClip;
				}
                GameManager._GMgr.PlayUISFX(Sound_UI_Worker, 0, volume);
				break;
            case UI_Type_Sound.UI_GetItem:
                if (Sound_UI_GetItem == null)
                {
                    Sound_UI_GetItem = ResourceLoader.getInstance().Load("Audio/UI/Audio_Ui_Obtain_goods", ResourceLoader.ResType.wavAudio) as UnityEngine.AudioClip;
                }
                GameManager._GMgr.PlayUISFX(Sound_UI_GetItem, 0, volume);
                break;
            default:
				break;
        }
    }


    #endregion

    #region 【角色】
    //将读进来的3D模型处理一下放到指定的位置
    public static UnityEngine.GameObject Set_UI_3DModel(string modelpath, UnityEngine.Transform parent, UnityEngine.Vector3 modelLocation, UnityEngine.Quaternion localRotation, UnityEngine.Vector3 localScale)
	{
        // Loads and instantiates the model, parents it, and copies the parent's layer onto the
        // root. The loop below visits only the direct children, because foreach over a Transform
        // yields immediate children, so deeper descendants keep their own layers.
        UnityEngine.GameObject meshobj = UnityEngine.Object.Instantiate(ResourceLoader.getInstance().Load(modelpath, ResourceLoader.ResType.prefab)) as UnityEngine.GameObject;
        UnityEngine.Animation anim = meshobj.animation;
		meshobj.transform.parent = parent;
        meshobj.layer = parent.gameObject.layer;  
        foreach (UnityEngine.Transform trans in meshobj.transform)
		{
			if (null == trans) continue;
            trans.gameObject.layer = parent.gameObject.layer; 
        }
		// The local pose is set after parenting, so position, rotation and scale are relative to
		// the parent.
		meshobj.transform.localPosition = modelLocation;
		meshobj.transform.localRotation = localRotation;
		meshobj.transform.localScale = localScale;

		return meshobj;
	}
    #endregion

    #region 对List的改变
    public static void Change_List(int data_length, List<UnityEngine.GameObject> ObjList, UnityEngine.GameObject objDefault, string name, UnityEngine.Transform parent_transform)
	{
		int ListLength = ObjList.Count;
		// distance is the current count minus data_length. A negative value grows the list, a
		// positive value shrinks it, and zero leaves it unchanged.
		int distance = ListLength - data_length;
		UnityEngine.GameObject obj = null;

		if (distance < 0)
		{
			distance = System.Math.Abs(distance);
			for (int i = 0; i < distance; i++)
			{
				// Each call numbers the new objects from 0, whatever the list's current size. For
				// example, growing a list of 3 to 5 adds name00 and name01, and i = 12 gives
				// name12. New objects are added inactive.
				int tens = i / 10;
				obj = CreateObject(objDefault, name + (tens).ToString() + (i - tens * 10).ToString(), parent_transform);
				obj.SetActive(false);
				ObjList.Add(obj);
			}
		}
		else if (distance > 0)
		{
			int listdex = 0;
			for (int i = 0; i < distance; i++)
			{
				// Removes from the end of the list backwards. Unity's Destroy takes effect at the
				// end of the frame, so SetActive(false) hides each object at once before it is
				// destroyed and removed from the list.
				listdex = ListLength - 1 - i;
				obj = ObjList[listdex];
				if (obj != null)
				{
					obj.SetActive(false);
					UnityEngine.Object.Destroy(obj);
					ObjList.Remove(obj);
				}
			}
		}
	}
	#endregion

	#region 静态变量

	/// <summary>
	/// Pairs a resource path with its lazily loaded atlas. Because this is a struct, a changed copy
	/// must be written back into the array, as GetAtlas does.
	/// </summary>
	private struct UIAtlas_Config
    {
        public string resPath;
        public UIAtlas atlas;

        /// <summary>
        /// The atlas starts null, so the first GetAtlas call for this entry loads it.
        /// </summary>
        public UIAtlas_Config(string path)
        {
            resPath = path;
            atlas = null;
        }

    }
    //图集类型
    public enum UIAtlas_Type
    {
        /// <summary>
        /// Values index atlasConfig directly, so the order of members must match the array entries.
        /// UT_COUNT must equal the array length, because GetAtlas(string) scans up to it.
        /// </summary>
        UT_Head,
        UT_Head_HeroMiddle,
        UT_Head_Large,
        UT_Head_Sol_Bust,
        UT_Head_Building,
        UT_Resource,
        UT_Frame_Icon,
        UT_Item,
        UT_Ability,
		UT_Cal_Shop_en,
		UI_Cal_Shop_zh_cn,
		UI_Cal_Shop_zh_tw,
		UI_Frame,
        UT_COUNT,

    }

    // 管理总体图集
    private UIAtlas_Config[] atlasConfig = new UIAtlas_Config[]
    {
        /*头像*/new UIAtlas_Config("UI_Res/HD_Head/HD_Soldier/HD_UI_Head"),
        /*英雄头像中*/new UIAtlas_Config("UI_Res/HD_Head/HD_Soldier/HD_UI_Head_Hero_Middle"),
        /*英雄头像大*/new UIAtlas_Config("UI_Res/HD_Head/HD_Soldier/HD_UI_Head_Large"),
        /*胸像*/new UIAtlas_Config("UI_Res/HD_Head/HD_Soldier/HD_UI_Head_Sol_Bust"),
        /*建物*/new UIAtlas_Config("UI_Res/HD_Head/HD_Building/HD_UI_Head_Building_1"),
        /*图标*/new UIAtlas_Config("UI_Res/HD_Icon/HD_Item/HD_UI_Icn_Item_1"),
        /*图标框*/new UIAtlas_Config("UI_Res/HD_Frame/HD_UI_Frame_Icon"),
        /*装备*/new UIAtlas_Config("UI_Res/HD_Icon/HD_Equip/HD_UI_Icn_Equip_1"),
        /*技能*/new UIAtlas_Config("UI_Res/HD_Icon/HD_Ability/HD_UI_Icn_Ability_1"),
        /*英雄碑文*/new UIAtlas_Config("UI_Res/HD_Calligraphy/HD_Cal_Shop_en"),
		 /*英雄碑文中*/new UIAtlas_Config("UI_Res/HD_Calligraphy/HD_Cal_Shop_zh_cn"),
		   /*英雄碑文*/new UIAtlas_Config("UI_Res/HD_Calligraphy/HD_Cal_Shop_zh_tw"),
		/*英雄框中*/new UIAtlas_Config("UI_Res/HD_Frame/HD_UI_Frame"),
   
		};

    // 管理总体UI的Prefab
    private PrefabConfig[] mPrefabCfgs = new PrefabConfig[]
    {
		/* 0*/new PrefabConfig("3D/UI_Root_3D",UI_Type_Scene.Nul),
		/* 1*/new PrefabConfig("HD/UI_Root_Login",UI_Type_Scene.All),
		/* 2*/new PrefabConfig("HD/UI_Root_LoginSDK",UI_Type_Scene.All),
		/* 3*/new PrefabConfig("HD/UI_Root_Loading",UI_Type_Scene.All),
		/* 4*/new PrefabConfig("HD/UI_Root_InformationBox",UI_Type_Scene.All),
		/* 5*/new PrefabConfig("HD/UI_Root_Help",UI_Type_Scene.All),
		/* 6*/new PrefabConfig("HD/UI_Root_Notice",UI_Type_Scene.All),
		/* 7*/new PrefabConfig("HD/UI_Root_HomeLand",UI_Type_Scene.GameHomeLand),
		/* 8*/new PrefabConfig("HD/UI_Root_Building",UI_Type_Scene.GameHomeLand),
		/* 9*/new PrefabConfig("HD/UI_Root_Hero",UI_Type_Scene.GameHomeLand),
		/*10*/new PrefabConfig("HD/UI_Root_Attack",UI_Type_Scene.GameAttack),
		/*11*/new PrefabConfig("HD/UI_Root_Combat",UI_Type_Scene.GameAttack),
		/*12*/new PrefabConfig("HD/UI_Root_Plunder",UI_Type_Scene.Nul),
		/*13*/new PrefabConfig("HD/UI_Root_Defense",UI_Type_Scene.Nul),
		/*14*/new PrefabConfig("UI_Root_Replay",UI_Type_Scene.Nul),//used by homeland & worldmap when view attack data only
		/*15*/new PrefabConfig("HD/UI_Root_Mail_List",UI_Type_Scene.GameHomeLand),
		/*16*/new PrefabConfig("HD/UI_Root_AttackMessage",UI_Type_Scene.Nul),
		/*17*/new PrefabConfig("HD/UI_Root_BeingAttackMessage",UI_Type_Scene.Nul),
		/*18*/new PrefabConfig("HD/UI_Root_Quest",UI_Type_Scene.GameHomeLand),
		/*19*/new PrefabConfig("HD/UI_Root_Achieve",UI_Type_Scene.GameHomeLand),
		/*20*/new PrefabConfig("HD/UI_Root_Achieve_Unlock",UI_Type_Scene.GameHomeLand),
		/*21*/new PrefabConfig("HD/UI_Root_QuestComplete",UI_Type_Scene.GameHomeLand),
		/*22*/new PrefabConfig("HD/UI_Root_Gift",UI_Type_Scene.GameHomeLand),
		/*23*/new PrefabConfig("HD/UI_Root_Ranking",UI_Type_Scene.GameHomeLand),
		/*24*/new PrefabConfig("HD/UI_Root_WorkerInfo",UI_Type_Scene.GameHomeLand),
		/*25*/new PrefabConfig("HD/UI_Root_Config",UI_Type_Scene.Nul),
		/*26*/new PrefabConfig("HD/UI_Root_ArenaMatch",UI_Type_Scene.Nul),
		/*27*/new PrefabConfig("HD/UI_Root_ArenaMatch_Record",UI_Type_Scene.Nul),
		/*28*/new PrefabConfig("HD/UI_Root_ArenaMatch_Store",UI_Type_Scene.Nul),
		/*29*/new PrefabConfig("HD/UI_Root_ArenaPlayerDetailInfo",UI_Type_Scene.Nul),
		/*30*/new PrefabConfig("HD/UI_Root_ArenaBattleUI",UI_Type_Scene.Nul),
		/*31*/new PrefabConfig("HD/UI_Root_PlayerMatch",UI_Type_Scene.Nul),
		/*32*/new PrefabConfig("HD/UI_Root_ScreenMessage",UI_Type_Scene.All),
		/*33*/new PrefabConfig("HD/UI_Root_Smithy",UI_Type_Scene.GameHomeLand),
		/*34*/new PrefabConfig("HD/UI_Root_Build_House",UI_Type_Scene.GameHomeLand),
		/*35*/new PrefabConfig("HD/UI_Root_Build_Barracks",UI_Type_Scene.GameHomeLand),
		/*36*/new PrefabConfig("HD/UI_Root_Build_Evolution_Castle",UI_Type_Scene.Nul),
		/*37*/new PrefabConfig("HD/UI_Root_Challenge",UI_Type_Scene.Nul),
		/*38*/new PrefabConfig("HD/UI_Root_WorldMap",UI_Type_Scene.Nul),
		/*39*/new PrefabConfig("HD/UI_Root_WorldMap_Info",UI_Type_Scene.Nul),
		/*40*/new PrefabConfig("HD/UI_Root_WorldMap_Lost",UI_Type_Scene.Nul),
		/*41*/new PrefabConfig("HD/UI_Root_Connecting",UI_Type_Scene.All),

		/*42*/new PrefabConfig("HD/UI_Root_Build_Train",UI_Type_Scene.GameHomeLand),
		/*43*/new PrefabConfig("HD/UI_Root_Build_Info",UI_Type_Scene.GameHomeLand),
		/*44*/new PrefabConfig("HD/UI_Root_Build_BlackMarket",UI_Type_Scene.GameHomeLand),
		/*45*/new PrefabConfig("HD/UI_Root_Build_Alchemy",UI_Type_Scene.GameHomeLand),
		/*46*/new PrefabConfig("HD/UI_Root_Build_Casino",UI_Type_Scene.GameHomeLand),
		/*47*/new PrefabConfig("HD/UI_Root_Build_Store",UI_Type_Scene.GameHomeLand),

		/* 48 */new PrefabConfig("HD/UI_Root_Account_challenge",UI_Type_Scene.GameAttack),
		/* 49 */new PrefabConfig("HD/UI_Root_Unitinfo",UI_Type_Scene.GameHomeLand),
		/* 50 */new PrefabConfig("HD/UI_Root_Heroinfo",UI_Type_Scene.GameHomeLand),
		/* 51 */new PrefabConfig("HD/UI_Root_Iteminfo",UI_Type_Scene.GameHomeLand),
		/* 52 */new PrefabConfig("HD/UI_Root_SwitchBattle",UI_Type_Scene.GameAttack),


		/*53*/  new PrefabConfig("HD/UI_Root_Talk",UI_Type_Scene.Nul),
		/*54*/  new PrefabConfig("HD/UI_Root_Talk3D",UI_Type_Scene.Nul),
        /*55*/  new PrefabConfig("HD/UI_Root_Fade",UI_Type_Scene.Nul),
        /*56*/	new PrefabConfig("HD/UI_Root_FadeMovieMode",UI_Type_Scene.Nul),
        /*57*/  new PrefabConfig("HD/UI_Root_TouchTips",UI_Type_Scene.Nul),
		/*58*/	new PrefabConfig("HD/UI_Root_Effect",UI_Type_Scene.Nul),
        /*59*/  new PrefabConfig("HD/UI_Root_Curtain",UI_Type_Scene.Nul),
		/*60*/  new PrefabConfig("HD/UI_Root_GuideTips",UI_Type_Scene.GameHomeLand),
		/*61*/	new PrefabConfig("HD/UI_Root_IntoDefense",UI_Type_Scene.GameHomeLand),
		/*62*/	new PrefabConfig("HD/UI_Root_Setting",UI_Type_Scene.GameHomeLand),
		/*63*/	new PrefabConfig("HD/UI_Root_GetHero",UI_Type_Scene.Nul),
		/*64*/	new PrefabConfig("HD/UI_Root_GetItem",UI_Type_Scene.Nul),
		/*65*/	new PrefabConfig("HD/UI_Root_OpenChests",UI_Type_Scene.Nul),
		/*66*/	new PrefabConfig("HD/UI_Root_InputPlayerName",UI_Type_Scene.Nul),
        /*67*/	new PrefabConfig("HD/UI_Root_Mall",UI_Type_Scene.GameHomeLand),
		/*68*/ new PrefabConfig("HD/UI_Root_Colony",UI_Type_Scene.GameHomeLand),
		/*69*/ new PrefabConfig("HD/UI_Root_Build_Colony",UI_Type_Scene.GameHomeLand),
        /*70*/ new PrefabConfig("HD/UI_Root_GetEquipment",UI_Type_Scene.GameHomeLand),
        /*71*/ new PrefabConfig("HD/UI_Root_Heroevolve",UI_Type_Scene.GameHomeLand),
        /*72*/ new PrefabConfig("HD/UI_Root_Event",UI_Type_Scene.GameHomeLand),
		/*73*/ new PrefabConfig("HD/UI_Root_Alliance_Main",UI_Type_Scene.GameHomeLand),
		/*74*/ new PrefabConfig("HD/UI_Root_Alliance_PlayerList",UI_Type_Scene.GameHomeLand),
		/*75*/ new PrefabConfig("HD/UI_Root_Alliance_List",UI_Type_Scene.GameHomeLand),
		/*76*/ new PrefabConfig("HD/UI_Root_Alliance_Search",UI_Type_Scene.GameHomeLand),
		/*77*/ new PrefabConfig("HD/UI_Root_Chat",UI_Type_Scene.GameHomeLand),
		/*78*/ new PrefabConfig("HD/UI_Root_Mail",UI_Type_Scene.GameHomeLand),
		/*79*/ new PrefabConfig("HD/UI_Root_Mail_Lineup",UI_Type_Scene.GameHomeLand),
		/*80*/ new PrefabConfig("HD/UI_Root_Mail_Replay",UI_Type_Scene.GameHomeLand),
		/*81*/ new PrefabConfig("HD/UI_Root_Mail_ReplayResult",UI_Type_Scene.GameHomeLand),
		/*82*/ new PrefabConfig("HD/UI_Root_Alliance_Config",UI_Type_Scene.GameHomeLand),
		/*83*/ new PrefabConfig("HD/UI_Root_Alliance_Create",UI_Type_Scene.GameHomeLand),
		/*84*/ new PrefabConfig("HD/UI_Root_Alliance_Donate",UI_Type_Scene.GameHomeLand),
		/*85*/ new PrefabConfig("HD/UI_Root_Alliance_Store",UI_Type_Scene.GameHomeLand),
		/*86*/ new PrefabConfig("HD/UI_Root_CheckIn",UI_Type_Scene.GameHomeLand),
		/*87*/ new PrefabConfig("HD/UI_Root_Progress",UI_Type_Scene.GameHomeLand),
		/*88*/ new PrefabConfig("HD/UI_Root_Alliance_Homeland",UI_Type_Scene.GameHomeLand),
		/*89*/ new PrefabConfig("HD/UI_Root_Alliance_Building",UI_Type_Scene.GameHomeLand),
		/*90*/ new PrefabConfig("HD/UI_Root_Donation",UI_Type_Scene.GameHomeLand),
		/*91*/ new PrefabConfig("HD/UI_Root_Alliance_Building_Info",UI_Type_Scene.GameHomeLand),
		/*92*/ new PrefabConfig("HD/UI_Root_Alliance_Store",UI_Type_Scene.GameHomeLand),
		/*93*/ new PrefabConfig("HD/UI_Root_Alliance_SecretArea",UI_Type_Scene.GameHomeLand),
		/*94*/ new PrefabConfig("HD/UI_Root_Alliance_Tech",UI_Type_Scene.GameHomeLand),
		/*95*/ new PrefabConfig("HD/UI_Root_ConfirmWnd",UI_Type_Scene.GameHomeLand),
		/*96*/ new PrefabConfig("HD/UI_Root_RewardBlackBar",UI_Type_Scene.GameHomeLand),
		/*97*/ new PrefabConfig("HD/UI_Root_Choose_Lineup",UI_Type_Scene.GameAttack),
		/*98*/ new PrefabConfig("HD/UI_Root_CopyAccount",UI_Type_Scene.GameAttack),
		/*99*/ new PrefabConfig("HD/UI_Root_InstanceEntry",UI_Type_Scene.Nul),
		/*100*/ new PrefabConfig("HD/UI_Root_Cellar",UI_Type_Scene.GameHomeLand),
		/*101*/ new PrefabConfig("HD/UI_Root_VIP",UI_Type_Scene.GameHomeLand),
		/*102*/ new PrefabConfig("HD/UI_Root_HeroStar",UI_Type_Scene.GameHomeLand),
		/*103*/ new PrefabConfig("HD/UI_Root_Confirm_YesOrNoWnd",UI_Type_Scene.GameHomeLand),
        /*104*/ new PrefabConfig("HD/UI_Root_FirstCharge",UI_Type_Scene.GameHomeLand),
    };

    //暂存HeroEquipInfo
    HeroExclusiveInfo_Reader heroExclusiveInfoReader = DataReaderClassEx<HeroExclusiveInfo, HeroExclusiveInfo_Reader>.getInstance();
	#endregion

	#region typeEnum
	// UI物件标识
	public enum UI_ObjectType
    {
		/* 0*/ResObject_3D,
		/* 1*/ResObject_Login,
		/* 2*/ResObject_LoginSDK,
		/* 3*/ResObject_Loading,
		/* 4*/ResObject_InformationBox,
		/* 5*/ResObject_Help,
		/* 6*/ResObject_Notice,//公告界面(打开游戏后)
		/* 7*/ResObject_HomeLand,
        /* 8*/ResObject_Building,
        /* 9*/ResObject_Hero,
		/*10*/ResObject_Attack,
		/*11*/ResObject_Combat,
		/*12*/ResObject_Plunder,
        /*13*/ResObject_Defense,
        /*14*/ResObject_Replay,
        /*15*/ResObject_MailList,
		/*16*/ResObject_AttackMessage,
        /*17*/ResObject_BeingAttackMessage,
        /*18*/ResObject_Quest,
		/*19*/ResObject_Achieve,
		/*20*/ResObject_AchieveUnlock,
		/*21*/ResObject_QuestComplete,
		/*22*/ResObject_Gift,
		/*23*/ResObject_Ranking,
		/*24*/ResObject_WorkerInfo,
		/*25*/ResObject_Config,
		/*26*/ResObject_ArenaMatch,
		/*27*/ResObject_ArenaMatch_Record,
		/*28*/ResObject_ArenaMatch_Store,
		/*29*/ResObject_ArenaPlayerDetailInfo,
		/*30*/ResObject_ArenaBattleUI,
		/*31*/ResObject_PlayerMatch,
		/*32*/ResObject_ScreenMessage,//抓包MSG弹出
		/*33*/ResObject_Smithy,
		/*34*/ResObject_Build_House,
        /*35*/ResObject_Build_Barracks,
        /*36*/ResObject_Buildi_Evolution_Castle,
		/*37*/ResObject_Challenge,
		/*38*/ResObject_WorldMap,
		/*39*/ResObject_WorldMap_Info,
		/*40*/ResObject_WorldMap_Lost,
		/*41*/ResObject_Connecting,//当战斗服务器断线后的提示画面
		/*42*/ResObject_Build_Train,
		/*43*/ResObject_Build_Info,
		/*44*/ResObject_Build_BlackMarket,
		/*45*/ResObject_Build_Alchemy,
		/*46*/ResObject_Build_Casino,
		/*47*/ResObject_Build_Store,
        /*48*/ResObject_Account_challenge,
		/*49*/ResObject_UnitInfo,
        /*50*/ ResObject_HeroInfo,
		/*51*/ResObject_ItemInfo,//当玩家点击物品的时候，出现的物品资料的页面
		/*52*/ResObject_SwitchBattle,//交换位置用的BattleUI
		/*53*/ResObject_Talk,//当角色对答的时候会出现的介面
        /*54*/ ResObject_Talk3D,
        /*55*/ResObject_Fade,
        /*56*/ResObject_FadeMovieMode,
        /*57*/ResObject_TouchTips,
		/*58*/ResObject_Efx,//战斗连击
        /*59*/ResObject_Curtain,
		/*60*/ResObject_GuideTips,
		/*61*/ResObject_IntoDefense,
		/*62*/ResObject_Settings,
		/*63*/ResObject_GetHero,
		/*64*/ResObject_GetItem,
		/*65*/ResObject_OpenChest,//名称有问题，先这样暂用
		/*66*/ResObject_InputPlayerName,
        /*67*/ResObject_Mall,
		/*68*/ResObject_Colony,//殖民
		/*69*/ResObject_Build_Colony,//殖民建筑
        /*70*/ResObject_GetEquipment,
		/*71*/ResObject_Heroevolve,//进化条
		/*72*/ResObject_Event,//活动副本主画面
		/*73*/ResObject_Alliance_Main,
		/*74*/ResObject_Alliance_PalyerList,
		/*75*/ResObject_Alliance_List,
		/*76*/ResObject_Alliance_Search,
		/*77*/ResObject_Chat,
		/*78*/ResObject_Mail,
		/*79*/ResObject_Mail_Lineup,
		/*80*/ResObject_Mail_Replay,
		/*81*/ResObject_Mail_ReplayResult,
		/*82*/ResObject_Alliance_Config,
		/*83*/ResObject_Alliance_Create,
		/*84*/ResObject_Alliance_Donate,
		/*85*/ResObject_Alliance_Store,
		/*86*/ResObject_CheckIn,
		/*87*/ResObject_Progress,
		/*88*/ResObject_Alliance_Homeland,
		/*89*/ResObject_Alliance_Building,
		/*90*/ResObject_Alliance_Donation,
		/*91*/ResObject_Alliance_Building_Info,
		/*92*/ResObject_Alliance_Shop,
		/*93*/ResObject_Alliance_SecretArea,
		/*94*/ResObject_Alliance_Tech,
		/*95*/ResObject_Confirm_Wnd,
		/*96*/ResObject_Reward_BlackBar,
		/*97*/ResObject_Choose_Lineup,
		/*98*/ResObject_CopyAccount,
		/*99*/ResObject_InstanceEntry, //活动副本入口
		/*100*/ResObject_Cellar, //地窖界面
		/*101*/ResObject_VIP, //VIP特权界面
		/*102*/ResObject_HeroStar, //英雄升级路线界面
		/*103*/ResObject_Confirm_YesOrNoWnd,
        /*104*/ResObject_FirstCharge,
        /*105*/ResObject_Number,
    };
    #endregion

	#region 数据定义
	//临时对象
	private UI_InterfaceInfo _interInfo;
	/// <summary>
	/// Scratch fields that Get_SpriteName and Get_SpriteName_WithSuffix overwrite on every lookup.
	/// Each one holds only the result of the most recent call.
	/// </summary>
	private UI_IconInfo _iconInfo;
	private UI_HeadInfo _headInfo;
	private UI_ButtonInfo _buttonInfo;
	private UnitBaseInfo _unitbaseInfo;

    private BuildingInfo _buildingInfo;

    public UnityEngine.GameObject LastCreateUIObject;
    // 3D部份
    public UnityEngine.Object ResObject_3D;

    // Login
    public UnityEngine.Object ResObject_Login;
    /// <summary>
    /// Public slots that ReleaseUI sets to null, grouped by scene. They are separate from the
    /// mPrefabObjects cache that CreateUI and GetUIPrefab use.
    /// </summary>
    public UnityEngine.Object ResObject_LoginSDK;
    // Loading
    public UnityEngine.Object ResObject_Loading;
    // InformationBox
    public UnityEngine.Object ResObject_InformationBox;
    //Help
    public UnityEngine.Object ResObject_Help;
    //Notice(打开游戏界面的公告界面)
    public UnityEngine.Object ResObject_Notice;


    // HomeLand
    public UnityEngine.Object ResObject_HomeLand;
    // Building
    public UnityEngine.Object ResObject_Building;
    // Hero
    public UnityEngine.Object ResObject_Hero;
    // Attack
    public UnityEngine.Object ResObject_Attack;
    //Plunder
    public UnityEngine.Object ResObject_Plunder;
    //Defense
    public UnityEngine.Object ResObject_Defense;
    //Replay
    public UnityEngine.Object ResObject_Replay;

    //MailList
    public UnityEngine.Object ResObject_MailList;
    // AttackMessage
    public UnityEngine.Object ResObject_AttackMessage;
    // BeingAttackMessage
    public UnityEngine.Object ResObject_BeingAttackMessage;

    //任务列表界面
    public UnityEngine.Object ResObject_Quest;

    //成就列表界面
    public UnityEngine.Object ResObject_Achieve;
    //成就解锁提示界面
    public UnityEngine.Object ResObject_AchieveUnlock;
    //升级提示界面
    public UnityEngine.Object ResObject_QuestComplete;



	//礼包操作界面
	public UnityEngine.Object ResObject_Gift;

	//活动排行界面
	public UnityEngine.Object ResObject_Ranking;

    //苦力管理界面
    public UnityEngine.Object ResObject_WorkerInfo;

	//设定界面
    public UnityEngine.Object ResObject_Config;

	public UnityEngine.Object ResObject_PlayerMatch;

	//抓包，弹出消息
	public UnityEngine.Object ResObject_ScreenMessage;

	//铺子，打铁铺
	public UnityEngine.Object ResObject_Smithy;

	public UnityEngine.Object ResObject_Build_House;
	public UnityEngine.Object ResObject_Build_Barracks;
	public UnityEngine.Object ResObject_Build_Train;
	//进化祭台
	public UnityEngine.Object ResObject_Buildi_Evolution_Castle;
	//挑战界面
    public UnityEngine.Object ResObject_Challenge;

    //玩家挑战界面
    public UnityEngine.Object ResObject_Account_challenge;

    //世界地图界面
    public UnityEngine.Object ResObject_WorldMap;
    public UnityEngine.Object ResObject_WorldMap_Info;
	public UnityEngine.Object ResObject_WorldMap_Lost;

    //连接界面ResObject_Connecting
    public UnityEngine.Object ResObject_Connecting;

	//Unit资讯的画面
	public UnityEngine.Object ResObject_UnitInfo;

    //单位信息—英雄
    public UnityEngine.Object ResObject_HeroInfo;
	//ItemInfo
	public UnityEngine.Object ResObject_ItemInfo;
	//SwitchBattle
	public UnityEngine.Object ResObject_SwitchBattle;
	//角色对谈框
	public UnityEngine.Object ResObject_Talk;
	public UnityEngine.Object ResObject_Talk3D;
	//Fade out界面
	public UnityEngine.Object ResObject_Fade;
	//Fade in界面
	public UnityEngine.Object ResObject_FadeMovieMode;
	//触控说明界面
	public UnityEngine.Object ResObject_TouchTips;
	//连击提示界面
	public UnityEngine.Object ResObject_Efx;
	//窗帘CG界面
	public UnityEngine.Object ResObject_Curtain;

    //新手引导提示界面
    public UnityEngine.Object ResObject_GuideTips;

    public UnityEngine.Object ResObject_IntoDefense;
	
	// Settings
	public UnityEngine.Object ResObject_Settings;
	public UnityEngine.Object ResObject_GetHero;//获得英雄界面
	public UnityEngine.Object ResObject_GetItem;//获得道具界面
	public UnityEngine.Object ResObject_OpenChest;//开宝箱
	public UnityEngine.Object ResObject_InputPlayerName;//输入角色名

    public UnityEngine.Object ResObject_Mall;//商城

    // 鉴定界面
    public UnityEngine.Object ResObject_Build_Info;

    // 商店界面
    public UnityEngine.Object ResObject_Build_BlackMarket;

    //炼金台
    public UnityEngine.Object ResObject_Build_Alchemy;

    // 赌场
    public UnityEngine.Object ResObject_Build_Casino;

    // 交易界面
    public UnityEngine.Object ResObject_Build_Store;



	/// <summary>
	/// //预设物
	/// </summary>
    private UnityEngine.GameObject[] mPrefabObjects;
	/// <summary>
	/// Holds the prefab that Create_Tips_Touch loads on first use. UnloadResources and ReleaseUI do
	/// not clear it.
	/// </summary>
	public UnityEngine.Object Tips_Touch;

	#region Sound
	/// <summary>
	/// Each clip starts null and is filled by UI_Play_Sound the first time its sound is requested.
	/// No method in this class resets them.
	/// </summary>
	private UnityEngine.AudioClip Sound_UI_Open;
	private UnityEngine.AudioClip Sound_UI_Close;
	private UnityEngine.AudioClip Sound_UI_MissonComplete;
	private UnityEngine.AudioClip Sound_UI_Number;
	private UnityEngine.AudioClip Sound_UI_Buy;
	private UnityEngine.AudioClip Sound_UI_Equip_Takeoff;
	private UnityEngine.AudioClip Sound_UI_Equip_Wear;
	private UnityEngine.AudioClip Sound_UI_Equip_Forge;
    private UnityEngine.AudioClip Sound_UI_Equip_Resolve;
	private UnityEngine.AudioClip Sound_UI_Tutorial_Open;
	private UnityEngine.AudioClip Sound_UI_Popup_Open;
	private UnityEngine.AudioClip Sound_UI_Hero_LevelUp;
	private UnityEngine.AudioClip Sound_UI_Win;
	private UnityEngine.AudioClip Sound_UI_LeaderShip;
	private UnityEngine.AudioClip Sound_UI_Skill_Upgrad;
	private UnityEngine.AudioClip Sound_UI_SkillCD;
	private UnityEngine.AudioClip Sound_UI_Hero_Upgrad;
	private UnityEngine.AudioClip Sound_UI_Unit_Upgrad;
	private UnityEngine.AudioClip Sound_UI_Achievement;
	private UnityEngine.AudioClip Sound_UI_Worker;
    private UnityEngine.AudioClip Sound_UI_GetItem;
	#endregion

    /// <summary>
    /// Public list of cameras. UnloadResources and ReleaseUI both empty it.
    /// </summary>
    public List<UnityEngine.Camera> CameraList = new List<UnityEngine.Camera>();
   		
	#endregion
	// UI物件资源类别
	private struct PrefabConfig
	{
        /// <summary>
        /// The path is relative to the "UI_Prefab/" prefix added by GetUIPrefab. SceneType decides
        /// which LoadResources and UnloadResources calls include the entry.
        /// </summary>
        public string ResourcePath;
        public UI_Type_Scene SceneType;

        public PrefabConfig(string resourcePath, UI_Type_Scene sceneType)
		{
			ResourcePath = resourcePath;
			SceneType = sceneType;
		}
	}

	/// <summary>
	/// Private, so only getInstance can create the instance.
	/// </summary>
	private UI_Manager()
	{
        // One slot per mPrefabCfgs entry, indexes 0 to 104, matching ResObject_Number. Adding a UI
        // type means changing the enum, the config array and this count together; otherwise
        // GetUIPrefab indexes past the end of the array.
        int UIObjectNumber = 105;
        mPrefabObjects = new UnityEngine.GameObject[UIObjectNumber];
		for (int i = 0; i < UIObjectNumber; i++)
		{
			mPrefabObjects[i] = null;
		}
	}
}
