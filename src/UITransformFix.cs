/*
 * Applies one of two stored localPosition/localScale presets to a transform at Start. The choice
 * depends on whether UI_Manager reports the screen type as BaseOnHeight; any other type uses the
 * width preset.
 */
using UnityEngine;
using System;

[ExecuteInEditMode]
public class UITransformFix : MonoBehaviour
{
	[Serializable]
	public class class_Height{
		public Vector3 Position = Vector3.zero;
		public Vector3 Scale = Vector3.zero;
	}

	[Serializable]
	public class class_Width{
		public Vector3 Position = Vector3.zero;
		public Vector3 Scale = Vector3.zero;
	}
	
	public Transform Trans;
	public class_Height WhenScreenBaseOnHeight = new class_Height();
	public class_Width WhenScreenBaseOnWidth = new class_Width();

	void Awake()
	{
		// Both presets are captured from the current transform only when Trans was unassigned. An
		// assigned Trans keeps the serialized presets, whose defaults are zero vectors.
		if (Trans == null) { Trans = gameObject.transform; 
			WhenScreenBaseOnHeight.Position = Trans.localPosition;
			WhenScreenBaseOnHeight.Scale = Trans.localScale;
			WhenScreenBaseOnWidth.Position = Trans.localPosition;
			WhenScreenBaseOnWidth.Scale = Trans.localScale;
		}
	}
	
	// Use this for initialization
	void Start()
	{
		if (Trans != null)
		{
			if (UI_Manager.getInstance().GetScreenType() == UI_Type_ScreenType.BaseOnHeight)
			{
				Trans.localPosition = WhenScreenBaseOnHeight.Position;
				Trans.localScale = WhenScreenBaseOnHeight.Scale;
			}else{
				Trans.localPosition = WhenScreenBaseOnWidth.Position;
				Trans.localScale = WhenScreenBaseOnWidth.Scale;
			}
		}
	}
}
