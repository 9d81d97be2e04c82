/*
 * Turns touch input on Android and iOS, or left mouse input in the Windows player and the Windows
 * and macOS editors, into per-frame gesture state and static events for one and two fingers.
 * Update first advances InputManagerV2, then, while AcceptInput is true, TouchInputV2 clears the
 * frame's transient and Processed flags, reads the pointer phases into gesture kinds, checks
 * through UICamera.lastHit whether a new press landed on the UI, and raises the matching events.
 * All gesture state is static and shared with callers, who read the Flag and position properties
 * and can mark parts of a frame as consumed with the Processed methods. Init creates the instance
 * that gCtl later finds by its GameObject name.
 */
using ObraDor;
public class InputManager : UnityEngine.MonoBehaviour {
	public delegate void FingerDownEventHandler(int fingerIndex, UnityEngine.Vector2 fingerPos);

	public delegate void FingerLongDownHandler(int fingerIndex, UnityEngine.Vector2 fingerPos);

	public delegate void FingerMoveHandler(int fingerIndex, UnityEngine.Vector2 fingerPos, UnityEngine.Vector2 posDelta);

	public delegate void FingerOneClickHandler(int fingerIndex, UnityEngine.Vector2 fingerPos);

	public delegate void FingerStationaryHandler(int fingerIndex, UnityEngine.Vector2 fingerPos);

	public delegate void FingerTwoTouchHandler(UnityEngine.Vector2 onePos, UnityEngine.Vector2 twoPos, UnityEngine.Vector2 oneDeltaPos, UnityEngine.Vector2 twoDeltaPos);

	public delegate void FingerUpEventHandler(int fingerIndex, UnityEngine.Vector2 fingerPos);

	public delegate void OneDownEventHandler();

	public delegate void OneFirstDownEventHandler();

	public delegate void OneLongDownEventHandler();

	public delegate void OneUpEventHandler();

	public delegate void TouchHandler();

	public delegate void TwoDownEventHandler();

	public delegate void TwoFirstDownEventHandler();

	public delegate void TwoLongDownEventHandler();

	public delegate void TwoUpEventHandler();

	private enum InputType_Enum {
		InputType_None = 0,
		InputType_OneTouchDown = 1,
		InputType_OneTouchUp = 2,
		InputType_OneTouchStationary = 3,
		InputType_OneMove = 4,
		InputType_TwoTouch = 5,
		InputType_OneClick = 6,
		InputType_OneFirstDown = 7,
		InputType_TwoFirstDown = 8,
		InputType_OneDown = 9,
		InputType_TwoDown = 10,
		InputType_OneLongDown = 11,
		InputType_TwoLongDown = 12,
		InputType_OneUp = 13,
		InputType_TwoUp = 14
	}

	private static InputManager InputMgr;

	/// <summary>
	/// Passed to InputManagerV2.InitMe in Awake.
	/// </summary>
	public int ToleranceCount = 3;

	/// <summary>
	/// Largest distance in pixels between press and current position that still counts as a click;
	/// it stays 0 until Start computes it, and while it is 0 CheckClick cannot return true.
	/// </summary>
	private static float clickOffsetTolerance;

	private readonly UnityEngine.Vector2 clickOffsetPos = new UnityEngine.Vector2(10f, 10f);

	/// <summary>
	/// Smallest per-frame movement magnitude, in pixels, treated as real motion; set in Awake and
	/// never below 0.5.
	/// </summary>
	private static float dpiFix;

	private UnityEngine.Vector2 firstDownPos;

	/// <summary>
	/// When false, Update skips TouchInputV2, so no flags change and no events fire, although
	/// InputManagerV2 is still updated.
	/// </summary>
	public static bool AcceptInput = true;

	/// <summary>
	/// With the 0.1 s default, a press released sooner counts as a click if it also stayed within
	/// clickOffsetTolerance.
	/// </summary>
	private static float clickIntervalTime = 0.1f;

	private static float longDownTime = 0.5f;

	/// <summary>
	/// Seconds the first pointer has been down; -1 means no press, and TouchInputV2 only advances
	/// values of 0 or more.
	/// </summary>
	private static float oneDownPassedTime = -1f;

	private static float twoDownPassedTime = -1f;

	public static string debug1;

	public static string debug2;

	public static string debug3;

	/// <summary>
	/// Gesture flags shared by all callers; TouchInputV2 clears the transient ones and the
	/// Processed flags at the start of each frame, so a Processed call hides its flag only until
	/// the next update.
	/// </summary>
	private static bool flagTouched;

	private static bool isTouchInGUI;

	private static bool flagHaveTouchedGui;

	private static bool flagTwoTouched;

	private static bool flagOperateProcessed;

	private static bool flagTwoTouchedProcessed;

	private static bool flagTouchAndMoved;

	private static bool flagTouchAndMovedProcessed;

	private static bool flagFirstDown;

	private static bool flagFirstDownProcessed;

	private static bool flagFirstTwoDown;

	private static bool flagFirstTwoDownProcessed;

	/// <summary>
	/// Duration of the last completed single press, saved on release before the timer goes back to
	/// -1.
	/// </summary>
	private static float lastOneDownPassedTime;

	private static bool flagTwoSwiftToOne;

	private static bool flagTwoSwiftToOneProcessed;

	private static bool flagHaveTwoTouched;

	private static bool flagTouchAndUped;

	private static bool flagTouchAndUpedProcessed;

	private static bool flagOneClick;

	private static bool flagOneClickProcessed;

	private static bool flagTwoClick;

	private static bool flagTwoClickProcessed;

	private static UnityEngine.Vector2 oneFirstDownPos;

	private static UnityEngine.Vector2 oneNowDownPos;

	private static UnityEngine.Vector2 twoFirstDownPos;

	private static UnityEngine.Vector2 twoNowDownPos;

	private static UnityEngine.Vector2 oneDeltaPos;

	private static UnityEngine.Vector2 twoDeltaPos;

	/// <summary>
	/// First-down position minus the last tracked position before the release frame, saved on each
	/// release.
	/// </summary>
	private static UnityEngine.Vector2 lastTouchDistance;

	/// <summary>
	/// When false, the UI hit test in TouchInputV2 is skipped and new presses are not claimed by
	/// the UI.
	/// </summary>
	private static bool flagGuiEnable;

	/// <summary>
	/// Screen width and height scaled by 0.002 in Awake; a 1920 by 1080 screen gives 3.84 and 2.16.
	/// </summary>
	private static float screenXSizeFix;

	private static float screenYSizeFix;

	private UnityEngine.Vector3 TouchDownPos;

	/// <summary>
	/// True between a raised OnFingerDown and the following raised OnFingerUp.
	/// </summary>
	private static bool hasTouchDownInGUI;

	/// <summary>
	/// The events are static, so subscribers stay attached regardless of which instance is alive
	/// until they remove themselves.
	/// </summary>
	public static event InputManager.FingerDownEventHandler OnFingerDown;

	public static event InputManager.FingerUpEventHandler OnFingerUp;

	public static event InputManager.FingerMoveHandler OnFingerMove;

	public static event InputManager.FingerStationaryHandler OnFingerStationary;

	public static event InputManager.FingerTwoTouchHandler OnFingerTwoTouch;

	public static event InputManager.FingerOneClickHandler OnOneClick;

	public static event InputManager.FingerLongDownHandler OnLongDown;

	public static event InputManager.TouchHandler OnTouchEvent;

	public static event InputManager.OneFirstDownEventHandler OneFirstDown;

	public static event InputManager.TwoFirstDownEventHandler TwoFirstDown;

	public static event InputManager.OneDownEventHandler OneDown;

	public static event InputManager.TwoDownEventHandler TwoDown;

	public static event InputManager.OneLongDownEventHandler OneLongDown;

	public static event InputManager.TwoLongDownEventHandler TwoLongDown;

	public static event InputManager.OneUpEventHandler OneUp;

	public static event InputManager.TwoUpEventHandler TwoUp;

	/// <summary>
	/// Lets other code raise OnTouchEvent outside the per-frame dispatch; nothing happens when
	/// nobody is subscribed.
	/// </summary>
	public static void FireTouchEvent() {
		if (InputManager.OnTouchEvent != null) {
			InputManager.OnTouchEvent();
		}
	}

	/// <summary>
	/// Returns the cached instance or searches for a GameObject named "InputManager", the name Init
	/// assigns; the result stays null when none exists, and the search is repeated on every such
	/// access.
	/// </summary>
	public static InputManager gCtl {
		get {
			if (InputManager.InputMgr == null) {
				UnityEngine.GameObject gameObject = UnityEngine.GameObject.Find("InputManager");
				if (gameObject != null) {
					InputManager.InputMgr = gameObject.GetComponent<InputManager>();
				}
			}
			return InputManager.InputMgr;
		}
	}

	/// <summary>
	/// These instance properties are backed by static fields, so a value set through any instance
	/// changes the thresholds for all code.
	/// </summary>
	public float ClickIntervalTime {
		get {
			return InputManager.clickIntervalTime;
		}
		set {
			InputManager.clickIntervalTime = value;
		}
	}

	public float LongDownTime {
		get {
			return InputManager.longDownTime;
		}
		set {
			InputManager.longDownTime = value;
		}
	}

	public static float ClickOffsetTolerance {
		get {
			return InputManager.clickOffsetTolerance;
		}
		set {
			InputManager.clickOffsetTolerance = value;
		}
	}

	public static float DpiFixValue {
		get {
			return InputManager.dpiFix;
		}
	}

	/// <summary>
	/// These set a Processed flag for the current frame; TouchInputV2 clears each of them again at
	/// the start of the next frame.
	/// </summary>
	public static void OperateProcessed() {
		InputManager.flagOperateProcessed = true;
	}

	public static void TwoTouchedProcessed() {
		InputManager.flagTwoTouchedProcessed = true;
	}

	public static void TouchAndMovedProcessed() {
		InputManager.flagTouchAndMovedProcessed = true;
	}

	public static void FirstDownProcessed() {
		InputManager.flagFirstDownProcessed = true;
	}

	public static void FirstTwoDownProcessed() {
		InputManager.flagFirstTwoDownProcessed = true;
	}

	public static float LastOneDownPassedTime {
		get {
			return InputManager.lastOneDownPassedTime;
		}
	}

	public static void TwoSwiftToOneProcessed() {
		InputManager.flagTwoSwiftToOneProcessed = true;
	}

	public static void TouchAndUpedProcessed() {
		InputManager.flagTouchAndUpedProcessed = true;
	}

	public static void OneClickProcessed() {
		InputManager.flagOneClick = true;
	}

	public static void TwoClickProcessed() {
		InputManager.flagTwoClick = true;
	}

	public static UnityEngine.Vector2 LastTouchDistance {
		get {
			return InputManager.lastTouchDistance;
		}
	}

	public static bool FlagTouched {
		get {
			return InputManager.flagTouched;
		}
	}

	public static bool IsTouchInGUI {
		get {
			return InputManager.isTouchInGUI;
		}
	}

	public static bool FlagHaveTouchedGui {
		get {
			return InputManager.flagHaveTouchedGui;
		}
	}

	/// <summary>
	/// Reads false once TwoTouchedProcessed has been called this frame, even while two fingers are
	/// down.
	/// </summary>
	public static bool FlagTwoTouched {
		get {
			return !InputManager.flagTwoTouchedProcessed && InputManager.flagTwoTouched;
		}
	}

	/// <summary>
	/// Reads false once TouchAndMovedProcessed has been called this frame, even while the finger is
	/// moving.
	/// </summary>
	public static bool FlagTouchAndMoved {
		get {
			return !InputManager.flagTouchAndMovedProcessed && InputManager.flagTouchAndMoved;
		}
	}

	public static bool FlagFirstDown {
		get {
			return InputManager.flagFirstDown;
		}
	}

	public static bool FlagFirstTwoDown {
		get {
			return InputManager.flagFirstTwoDown;
		}
	}

	public static bool FlagTouchAndUped {
		get {
			return InputManager.flagTouchAndUped;
		}
	}

	public static bool FlagOneClick {
		get {
			return InputManager.flagOneClick;
		}
	}

	public static bool FlagTwoClick {
		get {
			return InputManager.flagTwoClick;
		}
	}

	public static float OneDownPassedTime {
		get {
			return InputManager.oneDownPassedTime;
		}
	}

	public static float TwoDownPassedTime {
		get {
			return InputManager.twoDownPassedTime;
		}
	}

	public static bool TwoSwiftToOne {
		get {
			return InputManager.flagTwoSwiftToOne;
		}
	}

	public static bool FlagTwoHaveTouched {
		get {
			return InputManager.flagHaveTwoTouched;
		}
	}

	public static UnityEngine.Vector2 OneFirstDownPos {
		get {
			return InputManager.oneFirstDownPos;
		}
	}

	public static UnityEngine.Vector2 OneNowDownPos {
		get {
			return InputManager.oneNowDownPos;
		}
	}

	public static UnityEngine.Vector2 TwoFirstDownPos {
		get {
			return InputManager.twoFirstDownPos;
		}
	}

	public static UnityEngine.Vector2 TwoNowDownPos {
		get {
			return InputManager.twoNowDownPos;
		}
	}

	public static UnityEngine.Vector2 OneDeltaPos {
		get {
			return InputManager.oneDeltaPos;
		}
	}

	public static UnityEngine.Vector2 TwoDeltaPos {
		get {
			return InputManager.twoDeltaPos;
		}
	}

	public static bool FlagGuiEnable {
		get {
			return InputManager.flagGuiEnable;
		}
		set {
			InputManager.flagGuiEnable = value;
		}
	}

	/// <summary>
	/// Index 0 tests the first pointer and any other value the second: the press must have lasted
	/// less than clickIntervalTime and stayed closer than clickOffsetTolerance to its first-down
	/// point. Example with the 0.1 s default and a tolerance of 10.8: held 0.08 s and moved 5 px
	/// gives true, held 0.15 s gives false.
	/// </summary>
	public static bool CheckClick(int whichTouch) {
		if (whichTouch == 0) {
			float magnitude = (InputManager.oneFirstDownPos - InputManager.oneNowDownPos).magnitude;
			if (InputManager.oneDownPassedTime < InputManager.clickIntervalTime && magnitude < InputManager.clickOffsetTolerance) {
				return true;
			}
			return false;
		}
		else {
			float magnitude2 = (InputManager.twoFirstDownPos - InputManager.twoNowDownPos).magnitude;
			if (InputManager.twoDownPassedTime < InputManager.clickIntervalTime && magnitude2 < InputManager.clickOffsetTolerance) {
				return true;
			}
			return false;
		}
	}

	public static void SetAcceptInput(bool bAccept) {
		InputManager.AcceptInput = bAccept;
	}

	public static float ScreenXSizeFix {
		get {
			return InputManager.screenXSizeFix;
		}
	}

	public static float ScreenYSizeFix {
		get {
			return InputManager.screenYSizeFix;
		}
	}

	/// <summary>
	/// Creates the manager under gameCtl and caches it. When gameCtl is active, AddComponent runs
	/// Awake at once, so Awake's InitMe call with ToleranceCount happens first and this call, with
	/// a value from the screen dpi, comes after it; at 200 dpi that value is 3 + 2 = 5.
	/// </summary>
	public static InputManager Init(UnityEngine.GameObject gameCtl) {
		UnityEngine.GameObject gameObject = new UnityEngine.GameObject();
		gameObject.name = "InputManager";
		gameObject.transform.parent = gameCtl.transform;
		InputManager.InputMgr = gameObject.AddComponent<InputManager>();
		InputManagerV2.InitMe(2, 3f + UnityEngine.Screen.dpi / 100f);
		return InputManager.InputMgr;
	}

	/// <summary>
	/// dpiFix is dpi times 0.0002 raised to at least 0.5, or 0.5 when the dpi is reported as 0; at
	/// 326 dpi the product is about 0.065, so the floor gives 0.5.
	/// </summary>
	private void Awake() {
		MyDebug.FmLog("InputManager start...", new object[0]);
		InputManager.screenXSizeFix = UnityEngine.Screen.width * 0.002f;
		InputManager.screenYSizeFix = UnityEngine.Screen.height * 0.002f;
		if (UnityEngine.Screen.dpi > 0f) {
			InputManager.dpiFix = UnityEngine.Screen.dpi * 0.0002f;
			if (InputManager.dpiFix < 0.5f) {
				InputManager.dpiFix = 0.5f;
			}
		}
		else {
			InputManager.dpiFix = 0.5f;
		}
		InputManagerV2.InitMe(2, this.ToleranceCount);
	}

	private void OnGUI() {
	}

	/// <summary>
	/// The click tolerance is 1% of the screen width, scaled by dpi/400 when the dpi is known: 1080
	/// px wide at 440 dpi gives 10.8 times 1.1, about 11.88 px.
	/// </summary>
	private void Start() {
		InputManager.isTouchInGUI = false;
		InputManager.clickOffsetTolerance = UnityEngine.Screen.width * 0.01f;
		if (UnityEngine.Screen.dpi != 0f) {
			InputManager.clickOffsetTolerance *= UnityEngine.Screen.dpi / 400f;
		}
		InputManager.flagTouchAndMoved = false;
		InputManager.flagGuiEnable = true;
		InputManager.flagHaveTouchedGui = false;
	}

	/// <summary>
	/// Runs a full extra update, so the timers advance by another Time.deltaTime and InputManagerV2
	/// updates again within the same frame.
	/// </summary>
	public void ForceUpdate() {
		this.Update();
	}

	/// <summary>
	/// InputManagerV2 is updated before the gesture pass, whether or not input is accepted.
	/// </summary>
	private void Update() {
		InputManagerV2.UpdateMe();
		if (InputManager.AcceptInput) {
			this.TouchInputV2();
		}
	}

	public static bool FlagTouchDownInGui {
		get {
			return InputManager.hasTouchDownInGUI;
		}
	}

	/// <summary>
	/// Casts a ray from the main camera through the screen point onto a thin 10000 by 0.01 by 10000
	/// box centred at the origin, that is the ground near y = 0, and returns the hit point; a miss
	/// returns Vector3.zero, the same value as a hit at the origin.
	/// </summary>
	public static UnityEngine.Vector3 GetGroundPosByTouch(UnityEngine.Vector2 screenPos) {
		UnityEngine.Vector3 zero = UnityEngine.Vector3.zero;
		UnityEngine.Bounds bounds = new UnityEngine.Bounds(UnityEngine.Vector3.zero, new UnityEngine.Vector3(10000f, 0.01f, 10000f));
		UnityEngine.Ray ray = UnityEngine.Camera.main.ScreenPointToRay(screenPos);
		float num = 0f;
		if (bounds.IntersectRay(ray, out num)) {
			zero = ray.origin + ray.direction * num;
		}
		return zero;
	}

	/// <summary>
	/// One frame of gesture detection. input holds the finger event (down, up, move, stationary,
	/// two-touch or click), input2 the first pointer's down phase and input3 the second finger's;
	/// one carries the first pointer's position to the handlers. Events are raised only after the
	/// UI check, so a press claimed by the UI does not reach the phase events.
	/// </summary>
	private void TouchInputV2() {
		UnityEngine.Vector2 one = UnityEngine.Vector2.zero;
		InputManager.InputType_Enum input = InputManager.InputType_Enum.InputType_None;
		InputManager.InputType_Enum input2 = InputManager.InputType_Enum.InputType_None;
		InputManager.InputType_Enum input3 = InputManager.InputType_Enum.InputType_None;
		// Timers advance before this frame's phase is read, so a press that began last frame now
		// reads one frame's duration.
		if (InputManager.oneDownPassedTime >= 0f) {
			InputManager.oneDownPassedTime += UnityEngine.Time.deltaTime;
		}
		if (InputManager.twoDownPassedTime >= 0f) {
			InputManager.twoDownPassedTime += UnityEngine.Time.deltaTime;
		}
		// Transient flags and the Processed flags reset here, so they describe only this frame.
		InputManager.flagTouched = false;
		InputManager.flagTouchAndUped = false;
		InputManager.flagTwoSwiftToOne = false;
		InputManager.flagFirstDownProcessed = false;
		InputManager.flagFirstTwoDownProcessed = false;
		InputManager.flagTouchAndMovedProcessed = false;
		InputManager.flagTouchAndUpedProcessed = false;
		InputManager.flagTwoSwiftToOneProcessed = false;
		InputManager.flagTwoTouchedProcessed = false;
		InputManager.flagOneClickProcessed = false;
		InputManager.flagTwoClickProcessed = false;
		InputManager.flagOperateProcessed = false;
		// Touches are read only on Android and iOS; on other platforms the mouse branch below is
		// tried, even when touches exist.
		if (UnityEngine.Input.touchCount > 0 && (UnityEngine.Application.platform == UnityEngine.RuntimePlatform.Android || UnityEngine.Application.platform == UnityEngine.RuntimePlatform.IPhonePlayer)) {
			InputManager.flagTouched = true;
			switch (UnityEngine.Input.touches[0].phase) {
			// A new press restarts the timer, clears the UI and two-finger state left from the
			// last gesture, and starts both positions at the touch point.
			case UnityEngine.TouchPhase.Began:
				InputManager.oneDownPassedTime = 0f;
				InputManager.flagFirstDown = true;
				InputManager.flagHaveTouchedGui = false;
				InputManager.flagTouchAndUped = false;
				InputManager.flagTouchAndMoved = false;
				InputManager.isTouchInGUI = false;
				InputManager.oneFirstDownPos = (InputManager.oneNowDownPos = UnityEngine.Input.touches[0].position);
				one = InputManager.oneNowDownPos;
				InputManager.oneDeltaPos = UnityEngine.Vector2.zero;
				input = InputManager.InputType_Enum.InputType_OneTouchDown;
				input2 = InputManager.InputType_Enum.InputType_OneFirstDown;
				InputManager.flagHaveTwoTouched = false;
				break;
			case UnityEngine.TouchPhase.Moved:
			case UnityEngine.TouchPhase.Stationary:
				InputManager.flagTouchAndMoved = true;
				input = InputManager.InputType_Enum.InputType_OneMove;
				// Position and delta are taken only when the finger moved more than dpiFix this
				// frame or has been down over 0.33 s, so early jitter keeps oneNowDownPos at the
				// first-down point and out of the click distance; otherwise the previous delta is
				// kept.
				if (UnityEngine.Input.touches[0].deltaPosition.magnitude > InputManager.dpiFix || InputManager.oneDownPassedTime > 0.33f) {
					InputManager.oneDeltaPos = UnityEngine.Input.touches[0].deltaPosition;
					InputManager.oneNowDownPos = UnityEngine.Input.touches[0].position;
				}
				one = InputManager.oneNowDownPos;
				InputManager.flagFirstDown = false;
				// With the 0.5 s default, a hold of 0.6 s reports OneLongDown on every Moved or
				// Stationary frame.
				if (InputManager.oneDownPassedTime > InputManager.longDownTime) {
					input2 = InputManager.InputType_Enum.InputType_OneLongDown;
				}
				else {
					input2 = InputManager.InputType_Enum.InputType_OneDown;
				}
				break;
			case UnityEngine.TouchPhase.Ended:
				InputManager.flagFirstDown = false;
				InputManager.flagTouchAndMoved = false;
				// lastTouchDistance uses the position before this frame's update, while CheckClick
				// below sees the release position; both must run before the timer is set to -1, or
				// the click test would read the reset value.
				InputManager.lastTouchDistance = InputManager.oneFirstDownPos - InputManager.oneNowDownPos;
				one = (InputManager.oneNowDownPos = UnityEngine.Input.touches[0].position);
				InputManager.flagTouchAndMoved = false;
				InputManager.flagTouchAndUped = true;
				InputManager.flagOneClick = InputManager.CheckClick(0);
				if (InputManager.CheckClick(0)) {
					input = InputManager.InputType_Enum.InputType_OneClick;
				}
				else {
					input = InputManager.InputType_Enum.InputType_OneTouchUp;
				}
				input2 = InputManager.InputType_Enum.InputType_OneUp;
				InputManager.lastOneDownPassedTime = InputManager.oneDownPassedTime;
				InputManager.oneDownPassedTime = -1f;
				InputManager.isTouchInGUI = false;
				break;
			}
			// When one finger remains after a two-finger gesture, the frame is reported as a fresh
			// OneTouchDown, so OnFingerDown fires again at one.
			if (UnityEngine.Input.touchCount == 1 && InputManager.flagTwoTouched) {
				InputManager.flagTwoTouched = false;
				InputManager.flagTwoSwiftToOne = true;
				input = InputManager.InputType_Enum.InputType_OneTouchDown;
			}
			// Second-finger handling is skipped in the GameState_GameHomeLand state, where
			// flagTwoTouched never becomes true.
			if (GameManager.GameState != GameStateEnum.GameState_GameHomeLand) {
				if (UnityEngine.Input.touchCount > 1) {
					InputManager.flagTwoTouched = true;
					// Two-finger frames replace any single-finger event chosen above with
					// TwoTouch.
					input = InputManager.InputType_Enum.InputType_TwoTouch;
					switch (UnityEngine.Input.touches[1].phase) {
					case UnityEngine.TouchPhase.Began:
						InputManager.flagHaveTwoTouched = true;
						InputManager.flagFirstTwoDown = true;
						InputManager.flagHaveTouchedGui = false;
						InputManager.isTouchInGUI = false;
						InputManager.twoFirstDownPos = UnityEngine.Input.touches[1].position;
						InputManager.twoNowDownPos = InputManager.twoFirstDownPos;
						InputManager.twoDownPassedTime = 0f;
						input3 = InputManager.InputType_Enum.InputType_TwoFirstDown;
						break;
					case UnityEngine.TouchPhase.Moved:
					case UnityEngine.TouchPhase.Stationary:
						InputManager.flagFirstTwoDown = false;
						InputManager.twoNowDownPos = UnityEngine.Input.touches[1].position;
						InputManager.twoDeltaPos = UnityEngine.Input.touches[1].deltaPosition;
						// twoDownPassedTime starts at 0 when the second finger goes down, so a hold
						// past longDownTime yields TwoLongDown here.
						if (InputManager.twoDownPassedTime > InputManager.longDownTime) {
							input3 = InputManager.InputType_Enum.InputType_TwoLongDown;
						}
						else {
							input3 = InputManager.InputType_Enum.InputType_TwoDown;
						}
						break;
					// Lifting the second finger records whether it was a click, resets its timer
					// and zeroes the first finger's delta.
					case UnityEngine.TouchPhase.Ended:
						InputManager.flagTwoClick = InputManager.CheckClick(1);
						InputManager.twoDownPassedTime = -1f;
						InputManager.flagTwoTouched = false;
						InputManager.flagTwoSwiftToOne = true;
						InputManager.oneDeltaPos = UnityEngine.Vector2.zero;
						input3 = InputManager.InputType_Enum.InputType_TwoUp;
						InputManager.isTouchInGUI = false;
						break;
					}
				}
				else {
					InputManager.flagTwoTouched = false;
				}
			}
		}
		else if (UnityEngine.Application.platform == UnityEngine.RuntimePlatform.WindowsPlayer || UnityEngine.Application.platform == UnityEngine.RuntimePlatform.WindowsEditor || UnityEngine.Application.platform == UnityEngine.RuntimePlatform.OSXEditor) {
			// The release is handled before the held check; the timer then goes to -1, which makes
			// the next held frame a new first down.
			if (UnityEngine.Input.GetMouseButtonUp(0)) {
				InputManager.flagTouched = true;
				InputManager.flagTouchAndUped = true;
				InputManager.flagTouchAndMoved = false;
				InputManager.isTouchInGUI = false;
				InputManager.lastOneDownPassedTime = InputManager.oneDownPassedTime;
				InputManager.lastTouchDistance = InputManager.oneFirstDownPos - InputManager.oneNowDownPos;
				InputManager.oneNowDownPos = new UnityEngine.Vector2(UnityEngine.Input.mousePosition.x, UnityEngine.Input.mousePosition.y);
				one = InputManager.oneNowDownPos;
				if (InputManager.CheckClick(0)) {
					input = InputManager.InputType_Enum.InputType_OneClick;
				}
				else {
					input = InputManager.InputType_Enum.InputType_OneTouchUp;
				}
				input2 = InputManager.InputType_Enum.InputType_OneUp;
				InputManager.oneDownPassedTime = -1f;
			}
			// A press that started on the UI is ignored while held, because isTouchInGUI stays
			// true until the release above clears it.
			if (UnityEngine.Input.GetMouseButton(0) && !InputManager.isTouchInGUI) {
				InputManager.flagTouched = true;
				if (InputManager.oneDownPassedTime < 0f) {
					InputManager.flagFirstDown = true;
					InputManager.flagHaveTouchedGui = false;
					InputManager.isTouchInGUI = false;
					UnityEngine.Vector2 vector = new UnityEngine.Vector2(UnityEngine.Input.mousePosition.x, UnityEngine.Input.mousePosition.y);
					InputManager.oneFirstDownPos = vector;
					InputManager.oneNowDownPos = vector;
					one = vector;
					InputManager.oneDeltaPos = UnityEngine.Vector2.zero;
					// The timer starts at one frame's duration rather than 0.
					InputManager.oneDownPassedTime = UnityEngine.Time.deltaTime;
					input = InputManager.InputType_Enum.InputType_OneTouchDown;
					input2 = InputManager.InputType_Enum.InputType_OneFirstDown;
				}
				else {
					InputManager.flagFirstDown = false;
					// The mouse delta is current minus previous, the same sign as a touch
					// deltaPosition.
					InputManager.oneDeltaPos = new UnityEngine.Vector2(UnityEngine.Input.mousePosition.x, UnityEngine.Input.mousePosition.y) - InputManager.oneNowDownPos;
					InputManager.oneNowDownPos = new UnityEngine.Vector2(UnityEngine.Input.mousePosition.x, UnityEngine.Input.mousePosition.y);
					InputManager.flagTouchAndMoved = true;
					// Unlike the touch branch, small mouse motion is reported as
					// OneTouchStationary instead of OneMove.
					if (InputManager.oneDeltaPos.magnitude > InputManager.dpiFix) {
						input = InputManager.InputType_Enum.InputType_OneMove;
					}
					else {
						input = InputManager.InputType_Enum.InputType_OneTouchStationary;
					}
					one = InputManager.oneNowDownPos;
					if (InputManager.oneDownPassedTime > InputManager.longDownTime) {
						input2 = InputManager.InputType_Enum.InputType_OneLongDown;
					}
					else {
						input2 = InputManager.InputType_Enum.InputType_OneDown;
					}
				}
			}
		}
		// Clears the two-finger flag on frames the branches above leave it set, such as when all
		// fingers lift.
		if (UnityEngine.Input.touchCount < 2 && InputManager.flagTwoTouched) {
			InputManager.flagTwoTouched = false;
		}
		if (UnityEngine.Input.touchCount == 0 && (UnityEngine.Application.platform == UnityEngine.RuntimePlatform.Android || UnityEngine.Application.platform == UnityEngine.RuntimePlatform.IPhonePlayer)) {
			InputManager.oneDeltaPos = UnityEngine.Vector2.zero;
		}
		// A press is claimed by the UI only on its first-down frame, before any move, when
		// UICamera.lastHit has a collider. The claim stops the timer and sets flagHaveTouchedGui,
		// which keeps phase and finger events suppressed for the rest of the gesture until the
		// next first down clears it.
		if (InputManager.flagTouched && InputManager.flagGuiEnable) {
			if (!InputManager.flagTouchAndMoved && UICamera.lastHit.collider != null && InputManager.flagFirstDown) {
				InputManager.isTouchInGUI = true;
				InputManager.flagTwoTouched = false;
				InputManager.flagFirstDown = false;
				InputManager.flagTouchAndMoved = false;
				InputManager.flagTouchAndUped = false;
				InputManager.oneDownPassedTime = -1f;
				InputManager.flagHaveTouchedGui = true;
				InputManager.oneDeltaPos = UnityEngine.Vector2.zero;
			}
			if (InputManager.isTouchInGUI) {
				InputManager.oneDeltaPos = UnityEngine.Vector2.zero;
			}
		}
		// OnTouchEvent fires on every frame not claimed by the UI, even with no pointer down.
		if (!InputManager.isTouchInGUI && !InputManager.flagHaveTouchedGui) {
			if (InputManager.OnTouchEvent != null) {
				InputManager.OnTouchEvent();
			}
			switch (input2) {
			case InputManager.InputType_Enum.InputType_OneFirstDown:
				if (InputManager.OneFirstDown != null) {
					InputManager.OneFirstDown();
				}
				break;
			case InputManager.InputType_Enum.InputType_OneDown:
				if (InputManager.OneDown != null) {
					InputManager.OneDown();
				}
				break;
			case InputManager.InputType_Enum.InputType_OneLongDown:
				if (InputManager.OneLongDown != null) {
					InputManager.OneLongDown();
				}
				break;
			case InputManager.InputType_Enum.InputType_OneUp:
				if (InputManager.OneUp != null) {
					InputManager.OneUp();
				}
				break;
			}
			switch (input3) {
			case InputManager.InputType_Enum.InputType_TwoFirstDown:
				if (InputManager.TwoFirstDown != null) {
					InputManager.TwoFirstDown();
				}
				break;
			case InputManager.InputType_Enum.InputType_TwoDown:
				if (InputManager.TwoDown != null) {
					InputManager.TwoDown();
				}
				break;
			case InputManager.InputType_Enum.InputType_TwoLongDown:
				if (InputManager.TwoLongDown != null) {
					InputManager.TwoLongDown();
				}
				break;
			case InputManager.InputType_Enum.InputType_TwoUp:
				if (InputManager.TwoUp != null) {
					InputManager.TwoUp();
				}
				break;
			}
		}
		// The finger events pass only while neither UI flag is set; the extra clause still lets a
		// touch-up through when a down was reported, so OnFingerDown and OnFingerUp stay paired.
		if ((!InputManager.isTouchInGUI && !InputManager.flagHaveTouchedGui) || (InputManager.hasTouchDownInGUI && input == InputManager.InputType_Enum.InputType_OneTouchUp)) {
			if (input == InputManager.InputType_Enum.InputType_OneTouchDown) {
				InputManager.hasTouchDownInGUI = true;
				if (InputManager.OnFingerDown != null) {
					InputManager.OnFingerDown(0, one);
				}
			}
			else if (input == InputManager.InputType_Enum.InputType_OneTouchUp) {
				InputManager.hasTouchDownInGUI = false;
				if (InputManager.OnFingerUp != null) {
					InputManager.OnFingerUp(0, one);
				}
			}
			else if (input == InputManager.InputType_Enum.InputType_OneMove) {
				if (InputManager.OnFingerMove != null) {
					InputManager.OnFingerMove(0, one, InputManager.oneDeltaPos);
				}
			}
			else if (input == InputManager.InputType_Enum.InputType_OneTouchStationary) {
				if (InputManager.OnFingerStationary != null) {
					InputManager.OnFingerStationary(0, one);
				}
			}
			else if (input == InputManager.InputType_Enum.InputType_TwoTouch) {
				if (InputManager.OnFingerTwoTouch != null) {
					InputManager.OnFingerTwoTouch(one, InputManager.twoNowDownPos, UnityEngine.Input.touches[0].deltaPosition, UnityEngine.Input.touches[1].deltaPosition);
				}
			}
			else if (input == InputManager.InputType_Enum.InputType_OneClick && InputManager.OnOneClick != null) {
				InputManager.OnOneClick(0, one);
			}
			// OnLongDown fires on every frame the first pointer stays down past longDownTime, not
			// just once.
			if (InputManager.oneDownPassedTime > InputManager.longDownTime && InputManager.OnLongDown != null) {
				InputManager.OnLongDown(0, one);
			}
		}
	}
}
