// Stands in for UIButton of the NGUI UI plug-in: gives the widget of tweenTarget the default,
// hover, pressed or disabled colour as the button is hovered, pressed or switched off.
using UnityEngine;

public class UIButton : MonoBehaviour
{
	public GameObject tweenTarget;
	public Color hover = new Color(225f / 255f, 200f / 255f, 150f / 255f, 1f);
	public Color pressed = new Color(183f / 255f, 163f / 255f, 123f / 255f, 1f);
	public Color disabledColor = new Color(0.5f, 0.5f, 0.5f, 1f);

	protected Color mDefaultColor;
	protected bool mInitDone = false;
	protected UIWidget mWidget;

	/// <summary>
	/// The colour the widget has when nothing happens to it; at first the widget's own colour.
	/// </summary>
	public Color defaultColor
	{
		get
		{
			if (!mInitDone) Init();
			return mDefaultColor;
		}
		set
		{
			if (!mInitDone) Init();
			mDefaultColor = value;
		}
	}

	/// <summary>
	/// A button takes touches while it is enabled and its collider is on; switching it goes
	/// through the collider when there is one.
	/// </summary>
	public bool isEnabled
	{
		get
		{
			if (!enabled) return false;
			Collider col = GetComponent<Collider>();
			return col == null || col.enabled;
		}
		set
		{
			if (isEnabled != value)
			{
				Collider col = GetComponent<Collider>();
				if (col != null)
				{
					col.enabled = value;
					UpdateColor(value, false);
				}
				else
				{
					enabled = value;
				}
			}
		}
	}

	protected virtual void Init()
	{
		mInitDone = true;
		if (tweenTarget == null) tweenTarget = gameObject;
		mWidget = tweenTarget.GetComponent<UIWidget>();
		mDefaultColor = (mWidget != null) ? mWidget.color : new Color(1f, 1f, 1f, 1f);
	}

	protected virtual void OnHover(bool isOver)
	{
		if (isEnabled)
		{
			SetColor(isOver ? hover : defaultColor);
		}
	}

	protected virtual void OnPress(bool isPressed)
	{
		if (isEnabled)
		{
			SetColor(isPressed ? pressed : defaultColor);
		}
	}

	protected void SetColor(Color c)
	{
		if (!mInitDone) Init();
		if (mWidget != null) mWidget.color = c;
	}

	/// <summary>
	/// Shows the default colour when enabled, the disabled colour otherwise. Colours change at
	/// once, so immediate makes no difference.
	/// </summary>
	public void UpdateColor(bool shouldBeEnabled, bool immediate)
	{
		SetColor(shouldBeEnabled ? defaultColor : disabledColor);
	}
}
