// Stand-in of the Unity engine: UnityEngine.KeyCode (the keys src names, with Unity's values).
namespace UnityEngine
{
	public enum KeyCode
	{
		Escape = 27,
		Space = 32,
		O = 111,
		P = 112,
		Delete = 127,
		UpArrow = 273,
		DownArrow = 274,
		RightArrow = 275,
		LeftArrow = 276,
		Insert = 277,
		Home = 278,
		End = 279,
		PageUp = 280,
		PageDown = 281,
		F4 = 285,
		F9 = 290,
		F10 = 291,
		F11 = 292,
		Mouse0 = 323	}
}
