// Stand-in of the Unity engine: UnityEngine.Input. There is no keyboard, mouse or touch screen
// here: the state is what EngineHost.SetInput feeds (nothing pressed, no touches until then);
// the "down"/"up" queries report the changes since the previous frame, inputString the text typed
// in this frame.
using System.Collections.Generic;

namespace UnityEngine
{
	public sealed class Input
	{
		internal static Vector3 s_MousePosition;

		internal static HashSet<KeyCode> s_Keys = new HashSet<KeyCode>();

		internal static HashSet<KeyCode> s_PrevKeys = new HashSet<KeyCode>();

		internal static Touch[] s_Touches = new Touch[0];

		internal static string s_InputString = string.Empty;

		public static Vector3 mousePosition { get { return Input.s_MousePosition; } }

		public static bool anyKey { get { return Input.s_Keys.Count > 0; } }

		public static string inputString { get { return Input.s_InputString; } }

		public static int touchCount { get { return Input.s_Touches.Length; } }

		public static Touch[] touches { get { return (Touch[])Input.s_Touches.Clone(); } }

		public static Touch GetTouch(int index)
		{
			return Input.s_Touches[index];
		}

		public static bool GetKey(KeyCode key)
		{
			return Input.s_Keys.Contains(key);
		}

		public static bool GetKeyDown(KeyCode key)
		{
			return Input.s_Keys.Contains(key) && !Input.s_PrevKeys.Contains(key);
		}

		public static bool GetKeyUp(KeyCode key)
		{
			return !Input.s_Keys.Contains(key) && Input.s_PrevKeys.Contains(key);
		}

		public static bool GetMouseButton(int button)
		{
			return Input.GetKey(KeyCode.Mouse0 + button);
		}

		public static bool GetMouseButtonDown(int button)
		{
			return Input.GetKeyDown(KeyCode.Mouse0 + button);
		}

		public static bool GetMouseButtonUp(int button)
		{
			return Input.GetKeyUp(KeyCode.Mouse0 + button);
		}

		// Called by the frame loop: what was held becomes the previous frame's state.
		internal static void NextFrame()
		{
			Input.s_PrevKeys = new HashSet<KeyCode>(Input.s_Keys);
			Input.s_InputString = string.Empty;
		}
	}
}
