/*
 * Drives an orbit camera for a custom map by configuring a CameraBase helper (paraSite) in Awake
 * and advancing it in LateUpdate, but only while canOperate is true. Finger and click input
 * arrives through static InputManager events, subscribed in OnEnable and removed in OnDisable. The
 * handlers keep drag state in flagTouched and flagRotate, and accumulate rotation deltas in
 * cameraYRot and cameraXRot. Public calls such as LookTo, MoveTo and AniToStart queue animations
 * on paraSite. The limit, flash-back, keyboard and tween helpers work on the local fields
 * nowCamPos, cameraDistance and the Vector4 tween records.
 */
using UnityEngine;
//自定义地图的相机控制器
public class CameraMove_SelfMap : MonoBehaviour
{
	//最大最小距离
	public float MinDistance = 25;
	public float MaxDistance = 80;
	//以当前距离为中心，上下回弹区间“(max-min)*0.1*0.5”
	public float FlashBackDistance = 10;
	//相机当前距离
	public float NowDistance = 40;
	//相机初始注视点
	public Vector3 CameraStartLookAt;
	//左右移动界限
	private float LeftLimit;
	private float RightLimit;
	//屏幕尺寸修正值
	private float screenSizeFixValue;
	//记录相机初始距离
	private float CameraStartDistance;
	//相机初始朝向XY坐标
	public float StartRotX = 35;
	public float StartRotY = 150;
	//距离回弹速率
	public float DistFlashBackRate = 0.0005f;
	//相机X轴旋转上下限
	public float XRotUp = 30;
	public float XRotDown = 40;
	//保存相机
	private Camera selectedCamera;
	//相机的Transform
	private Transform cameraTm;
	//Camera基础信息
	public Vector2 MoveLimitCircle = new Vector2(50, 60);

	/// <summary>
	/// Centre for the x/z limits built in FitLimitBox, and the rest position InitMove resets to.
	/// </summary>
	private Vector3 BasePosition;
	/// <summary>
	/// Inward insets FitFlashBox applies to the x and z limits to form the soft band that the
	/// position springs back into.
	/// </summary>
	private float xFlashBackDistance = 4;
	private float zFlashBackDistance = 2;
	private float XAngle = 30;
	private Rect FlashBackRect = new Rect();
	private Rect BoundRect = new Rect();
	//flags
	private bool flagTouched = false;
	private bool flagRotate = false;
	public bool FlagMoved;
	//相机当前位置和目标位置
	private Vector3 nowCamPos;
	private Vector3 targetCamPos;
	private Vector3 fromCamPos;
	private Vector3 firstTouchedPos;
	private Vector3 lastTouchedPos;
	//地板包围盒
	private Bounds groundBox;
	//camera触摸移动速度
	private Vector2 moveSpd;
	private bool flagZoomed = false;
	//相机的fov
	private float nowFov;

	private CameraBase paraSite;
	//相机的滑动速度
	public float ZoomSpdRate = 1;
	public float MoveSpdRate = 1;
	private float zoomSpd; 
	//相机的XZ轴最大值
	private Vector2 xLimit, zLimit;
	//相机的XZ轴回弹值
	private Vector2 xFlashBack, zFlashBack;
	//上一帧触摸在屏幕上的位置
	private Vector2 lastFingerPosition;

	private const int cameraAnimationMaxStep = 1;
	private int cameraAnimationStep = 0;
	private bool flagCameraAnimation;
	private Vector2 actTime;
	//相机动画参数
	private Vector4 fovAnimation;
	/// <summary>
	/// When set, the fov tween eases with smoothstep k*k*(3-2k) instead of moving linearly.
	/// </summary>
	private bool flagFovAniFallOff;
	/// <summary>
	/// Each Vector4 tween record holds elapsed time in x, duration in y, start value in z and
	/// target value in w; UpdateCameraAnimation runs a channel while x &lt; y.
	/// </summary>
	private Vector4 disAnimation;
	private bool flagDisAniFallOff;
	private Vector4 rotAnimation;
	private bool flagRotAniFallOff;
	private Vector4 xrotAnimation;
	private bool flagxRotAniFallOff;
	private float[] stepTimeList = new float[]{0.55f, 0.3f, 0.3f, 2f, 1f};
	private float[] stepFovList = new float[]{50f, 50f, 50f, 100f, 100f};
	private float[] stepDisList = new float[]{65f, 65f, 65f, 25f, 60f};
	//相机旋转相关变量
	private float cameraNowRot;
	private float cameraTarRot;
	private bool flagNormalView;
	private bool flagCameraRot = false;
	private Vector3 cameraDir;

	//相机到目标点的距离
	private float cameraDistance;
	private float fromCameraDistance;
	private float targetCameraDistance;
	
	//相机2个手指旋转的变化参数
	private Vector2 firstOneTouchPos;
	private Vector2 firstTwoTouchPos;
	private float cameraYRot = 0;
	private float cameraXRot = 0;
	/// <summary>
	/// Pan step per input unit is cameraDistance / MaxDistance * maxStep, so at distance 40 with
	/// MaxDistance 80, stepDis is 0.075.
	/// </summary>
	private const float maxStep = 0.15f;
	//当Cameradistance变化时，相机移动的速度
	private float stepDis;
	//地板面积的二倍，最大移动半径
	public float maxRadius = 50;

	//相机Action队列
	private System.Collections.Generic.List<CameraAniDesc> actionList = new System.Collections.Generic.List<CameraAniDesc>();
	//相机的平移速度
	private Vector2 cameraPanSpd;
	//相机锁定的对象
	private Transform traceObject;
	private Vector3 tracePos;
	//相机的触摸区域
	private Rect rotateArea = new Rect();
	//相机位置移动动画参数
	private Vector3 fromMovePosition;
	private Vector3 targetMovePosition;
	/// <summary>
	/// x is elapsed seconds and y is the duration, as advanced in UpdateMove; timeLock uses the
	/// same layout.
	/// </summary>
	private Vector2 timeMovePosition;
	private Vector2 timeLock;
	private Vector3 fromEuler;
	private Vector3 tarEuler;
	private float fromDis;
	private float tarDis;
	private float fromFov;
	private float tarFov;
	
	//设置touch位置
	public bool FlagTouched
	{
		// Reports whether paraSite has any operation other than None, not the value of the
		// flagTouched field.
		get{ 
			if(paraSite.NowOperate == CameraActCode.None){
				return false;
			}
			return true;
		}
		// Setting writes both drag flags and always forces paraSite into Rotate, even when the
		// value is false.
		set{ 
			flagTouched = value;
			flagRotate = value;
			paraSite.NowOperate = CameraActCode.Rotate;
		}
	}
	public void ShakeMe(float time, Vector2 degree){
		// AniShakeMe takes degree before time; 0.03f and the zero vector are fixed extra
		// arguments.
		paraSite.AniShakeMe(degree,time,0.03f, Vector2.zero);
	}
	public void SetOperate(CameraActCode actCode){
		this.paraSite.NowOperate = actCode;
	}
	//获取相机真正位置
	public Vector3 NowCamPos
	{
		get{ return nowCamPos;}
	}
	//查询是否进行了zoom操作
	public bool FlagZoomed
	{
		get{ return flagZoomed;}
	}
	//获取相机距离
	public float CameraDistance
	{
		get{ return cameraDistance;}
		// Writes the current and the target distance together.
		set{ cameraDistance = value; targetCameraDistance = value;}
	}
	//使能调用本类
	private bool canOperate = false;
	public bool EnableCaOperate
	{
		// Toggling also clears flagTouched and moveSpd, so a drag or fling in progress does not
		// carry across.
		set{ canOperate = value; flagTouched = false; moveSpd = Vector2.zero;}
		get{ return this.canOperate;}
	}
	/// <summary>
	/// Zero until FixLimitDistance first runs, which sets it to 20% of MaxDistance (16 when
	/// MaxDistance is 80); pinch zoom uses it to widen the allowed range.
	/// </summary>
	private float fixDistanceValue = 0;
	public void AddAct(CameraAniDesc desc)
	{
		actionList.Add(desc);
	}
	void Awake()
	{
		
		Application.targetFrameRate = 60;
		// Destroys the AudioListener on this object or its children, so this camera does not
		// supply the listener.
		AudioListener tempAudioListener = gameObject.GetComponentInChildren<AudioListener>();
		Destroy (tempAudioListener);

		selectedCamera = gameObject.camera;
		// Every later setup call and LateUpdate go through paraSite, so it must be built before
		// the input handlers fire.
		paraSite = new CameraBase(gameObject.camera, CameraType.Orbit);
		paraSite.NowPos = CameraStartLookAt;
		
		//initial distance
		paraSite.SetCamDistanceLimit(MinDistance, MaxDistance);
		paraSite.FlashBackDist = FlashBackDistance;
		paraSite.NowDistance = this.CameraStartDistance;
		paraSite.DistChangeInterpolation(InterpolationMethod.Rate, 0.1f);
		// The distance starts from CameraStartDistance and then animates toward NowDistance
		// (default 40) with the 0.3f argument.
		paraSite.AniDistance(this.NowDistance, 0.3f);

		//initial Fov
		paraSite.NowFov = 50;

		//initial Rot
		paraSite.Rotation = new Vector3(this.StartRotX, this.StartRotY);

		//initial pos
		paraSite.SetMoveInterMethod(InterpolationMethod.Rate, 1);
		// Panning is bounded by a circle around the start look-at point, using the two
		// MoveLimitCircle values (50 and 60 by default).
		paraSite.SetMoveLimitCircle(this.CameraStartLookAt, this.MoveLimitCircle.x, this.MoveLimitCircle.y);
		paraSite.SetRotXLimit(new Vector2(this.XRotDown, this.XRotUp));

		//other
		paraSite.ZoomSpdRate = 0;
		paraSite.MoveSpdRate = this.MoveSpdRate;
		paraSite.DistFlashBackRate = this.DistFlashBackRate;
		paraSite.NowOperate = CameraActCode.Rotate;
	}
	//animate the camera back to its start pos
	public void AniToStart(){
		// Quaternion.Euler(StartRotX, StartRotY, 0) * forward yields the start look direction,
		// pitched 35 and yawed 150 with the defaults; distance 70 and fov 50 are fixed targets.
		this.LookTo(CameraStartLookAt, 70, Quaternion.Euler(StartRotX, StartRotY, 0) * Vector3.forward, 50 , 0.2f, 0.2f);
	}
	// Use this for initialization
	void Start ()
	{
		// LateUpdate does nothing until this runs.
		canOperate = true;
	}
	public void TraceObject(Transform transformPt){
		this.traceObject = transformPt;
	}
	//根据鼠标点击的位置计算Camera的空间距离
	bool GetCollidePos( Vector2 touchPos, out Vector3 collidePos )
	{
		// The ray from Camera.main is tested against the ground bounds; on a miss collidePos stays
		// Vector3.zero.
		collidePos = Vector3.zero; 
		float d;
		
		Ray ray = Camera.main.ScreenPointToRay((Vector3)touchPos);
		if(groundBox.IntersectRay(ray, out d)){
			collidePos = ray.origin + ray.direction * d;
			return true;
		}
		return false;
	}
	//new FitLimitBox
	void FitLimitBox()
	{ 
		// Extra margin that shrinks from 10 at MinDistance to 0 at MaxDistance; with 25..80 and
		// distance 40 it is 10*(1-15/55) = 7.27.
		float minToBasePosition = 10*(1-(cameraDistance-MinDistance)/(MaxDistance-MinDistance));
		
		xLimit.x = BasePosition.x - LeftLimit - minToBasePosition;
		xLimit.y = BasePosition.x + RightLimit + minToBasePosition;
		// Normalised headroom to MaxDistance, clamped to 0..1; at distance 40 it is 40/30, so it
		// clamps to 1 and z spans BasePosition.z ± 12.27.
		float delt = (MaxDistance - cameraDistance)/30.0f;
		if(delt<0) delt = 0;
		if(delt>1) delt = 1;
		zLimit.x = BasePosition.z - 5 * delt - minToBasePosition;
		zLimit.y = BasePosition.z + 5 * delt+ minToBasePosition;

		// Fling speed on an axis is dropped before clamping, so momentum stops at the edge instead
		// of pushing against it.
		if(nowCamPos.x < xLimit.x || nowCamPos.x > xLimit.y)
			moveSpd.x = 0;
		if(nowCamPos.z < zLimit.x || nowCamPos.z > zLimit.y)
			moveSpd.y = 0;

		nowCamPos.x = Mathf.Clamp(nowCamPos.x, xLimit.x, xLimit.y);
		nowCamPos.z = Mathf.Clamp(nowCamPos.z, zLimit.x, zLimit.y);
		// The target is snapped to the clamped position so nothing pulls back outside.
		targetCamPos = nowCamPos;
		return;
	}
	//fit the flashbox
	//计算camera允许的回弹值
	void FitFlashBox()
	{
		// Springing back is held off while any finger is down.
		if (Input.touchCount > 0)
			return;
		
		// Works out to 0.5 - (d - Min) / (Max - Min): 0.5 at d = 25, 0.227 at d = 40 (an x inset
		// of 0.91), and 0 from d = 52.5 on.
		float curAngle = 1 - (cameraDistance - MinDistance + (MaxDistance - MinDistance) * 0.5f)
			/ (MaxDistance - MinDistance);
		
		if(curAngle > 1)
			curAngle = 1;
		else if(curAngle < 0)
			curAngle = 0;
		
		xFlashBack.x = xLimit.x + xFlashBackDistance * curAngle;
		xFlashBack.y = xLimit.y - xFlashBackDistance * curAngle;
		
		zFlashBack.x = zLimit.x + zFlashBackDistance;
		zFlashBack.y = zLimit.y - zFlashBackDistance;
		
		if (!flagTouched)
		{
			if (nowCamPos.x < xFlashBack.x)
			{
				// Each frame the overshoot is scaled by (0.9 - deltaTime); at 60 fps that is about
				// 0.883, so an overshoot of 2 becomes about 1.77.
				nowCamPos.x = xFlashBack.x - (xFlashBack.x - nowCamPos.x) * (0.9f - Time.deltaTime);
			}else if(nowCamPos.x > xFlashBack.y)
			{
				nowCamPos.x = xFlashBack.y + (nowCamPos.x - xFlashBack.y) * (0.9f - Time.deltaTime);
			}
			if (nowCamPos.z < zFlashBack.x)
			{
				nowCamPos.z = zFlashBack.x - (zFlashBack.x - nowCamPos.z) * (0.9f - Time.deltaTime);
			}else if(nowCamPos.z > zFlashBack.y)
			{
				nowCamPos.z = zFlashBack.y + (nowCamPos.z - zFlashBack.y) * (0.9f - Time.deltaTime);
			}
		}
		
	}
	
	//键盘更新
	void UpdateKeyboard()
	{
		float minDis = MinDistance - fixDistanceValue;
		if(minDis < 10)
			minDis = 10;
		
		// Arrow keys pan at one unit per second along the camera's right axis or flattened forward
		// axis, and mark the view as touched.
		if(Input.GetKey(KeyCode.LeftArrow))
		{
			nowCamPos -= transform.right * Time.deltaTime;
			flagTouched = true;
		}
		if(Input.GetKey(KeyCode.RightArrow))
		{
			nowCamPos += transform.right * Time.deltaTime;
			flagTouched = true;
		}
		if(Input.GetKey(KeyCode.UpArrow))
		{
			// Zeroing y keeps forward panning on the horizontal plane.
			Vector3 upTemp = transform.forward;
			upTemp.y = 0;
			upTemp.Normalize();
			nowCamPos += upTemp * Time.deltaTime;
			flagTouched = true;
		}
		if(Input.GetKey(KeyCode.DownArrow))
		{
			Vector3 upTemp = transform.forward;
			upTemp.y = 0;
			upTemp.Normalize();
			nowCamPos -= upTemp * Time.deltaTime;
			flagTouched = true;
		}
		
		//normal view Key down
		if(Input.GetKeyDown(KeyCode.Space))
		{
			flagCameraRot = true;
			flagNormalView = !flagNormalView;
		}
		
		// Home/End and Insert/Delete add 2 per frame to yaw or pitch, and snap to ±2 on reversal
		// so an opposite build-up need not unwind first.
		if(Input.GetKey(KeyCode.Home)){
			if(cameraYRot < 0){
				cameraYRot = 2;
			}else{
				cameraYRot += 2;
			}
		}
		if(Input.GetKey(KeyCode.End)){
			if(cameraYRot > 0){
				cameraYRot = -2;
			}else{
				cameraYRot -= 2;
			}
		}
		if(Input.GetKey(KeyCode.Insert)){
			if(cameraXRot < 0){
				cameraXRot = 2;
			}else{
				cameraXRot += 2;
			}
		}
		if(Input.GetKey(KeyCode.Delete)){
			if(cameraXRot > 0){
				cameraXRot = -2;
			}else{
				cameraXRot -= 2;
			}
		}
	}
	
	//相机倾斜角度变化
	void CameraRot()
	{
		// While a special rotation runs, further requests are ignored; otherwise one starts and
		// any drag and fling are cancelled.
		if(flagCameraRot)
			return;
		flagCameraRot = true;
		flagNormalView = !flagNormalView;
		flagTouched = false;
		moveSpd = Vector2.zero;
	}
	//判断相机是否移动过了
	public bool FlagCameraMoved{
		get{ 
			return paraSite.FlagActed;
		}
	}
	//向左或向右（touchMode=0即：x方向移动手指）比较大的距离移动手指时触发
	//处于RotMove（地上的可上下左右滑动）
	//私密：相机旋转
	//公开：
	private void OnFingerMove(int fingerIndex, Vector2 fingerPos, Vector2 posDelta)
	{
		// The Rotate operation is set before the early returns, so it applies even when the move
		// is otherwise ignored.
		this.paraSite.NowOperate = CameraActCode.Rotate;
		//如果相机处于特殊旋转，就锁定camera
		if(flagCameraRot)
			return;
		
		if(canOperate == false)
			return;
		//一个像素点以内不处理
		if((lastFingerPosition - fingerPos).magnitude < 1){
			return;
		}
		this.RotUpdate();
	}
	private void RotUpdate()
	{
		// Runs only for a single-finger drag; a two-finger touch disables it.
		if(flagTouched && !InputManager.FlagTwoHaveTouched)
		{
			Vector2 _nowMousePos = Vector3.zero;
			// Desktop reads the mouse and devices read the first touch; with no touch the position
			// stays zero.
			if(Application.platform != RuntimePlatform.Android && Application.platform != RuntimePlatform.IPhonePlayer){
				_nowMousePos = Input.mousePosition;
			}else{
				if(Input.touchCount > 0){
					_nowMousePos = Input.touches[0].position;
				}
			}
			// Outside the attack and defence states a drag rotates or pans the view; in those
			// states it drags over the ground instead.
			if(GameManager.GameState != GameStateEnum.GameState_GameAttack && GameManager.GameState != GameStateEnum.GameState_GameDefence)
			{
				// Holding over 0.3 s or moving over 7 pixels counts as a real drag: running tweens
				// are stopped and the move event is sent.
				if(InputManager.OneDownPassedTime > 0.3f || Vector3.Distance(InputManager.OneFirstDownPos, InputManager.OneNowDownPos) > 7){
					rotAnimation.y = 0;
					xrotAnimation.y = 0;
					disAnimation.y = 0;
					fovAnimation.y = 0;
					FlagMoved = true;
					JokerEventSender.SendMoveScreen();
				}
				if(flagRotate){
					// Leaving the screen on any side ends both rotation and dragging.
					if(_nowMousePos.x > Screen.width){
						flagRotate = false;
						flagTouched = false;
					}
					if(_nowMousePos.x < 0){
						flagRotate = false;
						flagTouched = false;
					}
					if(_nowMousePos.y < 0){
						flagRotate = false;
						flagTouched = false;
					}
					if(_nowMousePos.y > Screen.height){
						flagRotate = false;
						flagTouched = false;
					}
					// A zero last position means no previous sample, so it is seeded to avoid a
					// jump.
					if(lastFingerPosition == Vector2.zero)
						lastFingerPosition = _nowMousePos;
					if(InputManager.FlagFirstDown){
						lastFingerPosition = _nowMousePos;
					}
					// The pixel delta is scaled by screen size * 0.005: moving 10 px right on a
					// 1000-wide screen adds 50 to cameraYRot.
					cameraYRot -= ((lastFingerPosition.x - _nowMousePos.x) * Screen.width * 0.005f);
					cameraXRot += ((lastFingerPosition.y - _nowMousePos.y) * Screen.height * 0.005f);
					rotAnimation.y = 0;
					xrotAnimation.y = 0;
					fovAnimation.y = 0;
					disAnimation.y = 0;
				}else{
					// Panning combines the flattened right and forward axes, weighted by the
					// finger delta and stepDis.
					targetCamPos = Vector3.zero;
					Vector3 upTemp = transform.right;
					upTemp.y = 0;
					upTemp.Normalize();
					Vector3 deltaTemp = upTemp * InputManager.OneDeltaPos.x * stepDis;
					upTemp = transform.forward;
					upTemp.y = 0;
					upTemp.Normalize();
					deltaTemp += upTemp * InputManager.OneDeltaPos.y * stepDis;
					// The pan sign is reversed between devices and the editors.
					if(Application.platform != RuntimePlatform.WindowsEditor && Application.platform != RuntimePlatform.OSXEditor){
						targetCamPos = nowCamPos - deltaTemp;
					}else{
						targetCamPos = nowCamPos + deltaTemp;
					}
				}
			}
			else
			{
				// The ground hit moves from its first value by 0.6 of the change, and y is dropped
				// so the pan stays level.
				GetCollidePos(_nowMousePos, out lastTouchedPos);
				//加个比例系数，让拖动的距离感更加合理
				Vector3 delta = (lastTouchedPos - firstTouchedPos) * 0.6f;
				delta.y = 0;
				if(delta.magnitude > 0.01f){
					nowCamPos -= delta;
					
					// Only a finger move of over 5 px sets a fling speed (0.8 of the delta);
					// otherwise momentum is cleared.
					if((lastFingerPosition - _nowMousePos).magnitude > 5){
						moveSpd.x = delta.x * 0.8f;
						moveSpd.y = delta.z *0.8f;
					}else{
						moveSpd = Vector2.zero;
					}
				}
			}
			if(Application.platform == RuntimePlatform.Android || Application.platform == RuntimePlatform.IPhonePlayer){
				lastFingerPosition = Input.touches[0].position;
			}else{
				lastFingerPosition = Input.mousePosition;
			}
		}else{
			// Clearing the sample marks that no drag is in progress, so the next one reseeds.
			lastFingerPosition = Vector2.zero;
		}
	}
	
	public void RotateAni(float yrad, float xrad, float time, bool flagFallOff, bool force = false)
	{
		// xrad becomes pitch and yrad becomes yaw in the Euler vector passed to paraSite.
		paraSite.AniRotate(new Vector3(xrad, yrad, 0), time, force);
	}
	public void DistanceAni(float tarDis, float time, bool flagFallOff)
	{
		// A finished tween (x > y) restarts from 0 with this duration; a running one gets time
		// added, e.g. x 0.1, y 0.3 plus 0.2 gives y 0.5.
		if(disAnimation.x > disAnimation.y){
			disAnimation.x = 0;
			disAnimation.y = time;
		}else{
			disAnimation.y += time;
		}
		// The start is always the current distance.
		disAnimation.z = cameraDistance;
		disAnimation.w = tarDis;
		flagDisAniFallOff = flagFallOff;
	}
	public void FovAni(float tarFov, float time, bool flagFallOff)
	{
	}
	//更新相机的动画播放
	void UpdateCameraAnimation()
	{
		// Fov and distance clamp progress at 1; the rotation channels write only yaw or only pitch
		// and refresh cameraDir.
		if(fovAnimation.x < fovAnimation.y){
			fovAnimation.x += Time.deltaTime;
			float k = fovAnimation.x/fovAnimation.y;
			if (k > 1.0f) k = 1.0f;
			float t = k;
			
			if (flagFovAniFallOff) {
				t = k * k * (3 - 2 * k);
			}
			nowFov = fovAnimation.z + (fovAnimation.w - fovAnimation.z)*t;
			camera.fieldOfView = nowFov;
		}
		if(disAnimation.x < disAnimation.y){
			disAnimation.x += Time.deltaTime;
			float k = disAnimation.x/disAnimation.y;
			if (k > 1.0f) k = 1.0f;
			float t = k;
			
			if (flagDisAniFallOff) {
				t = k * k * (3 - 2 * k);
			}
			cameraDistance = disAnimation.z + (disAnimation.w - disAnimation.z)*t;
		}
		
		if(rotAnimation.x < rotAnimation.y){
			rotAnimation.x += Time.deltaTime;
			float k = rotAnimation.x/rotAnimation.y;
			if (flagRotAniFallOff) {
				k = k * k * (3 - 2 * k);
			}
			Vector3 rot = transform.rotation.eulerAngles;

			float t = k;
			rot.y = rotAnimation.z + (rotAnimation.w - rotAnimation.z)*t;
			transform.rotation = Quaternion.Euler(rot);
			cameraDir = transform.forward;
		}
		if(xrotAnimation.x < xrotAnimation.y){
			xrotAnimation.x += Time.deltaTime;
			float k = xrotAnimation.x/xrotAnimation.y;
			if (flagxRotAniFallOff) {
				k = k * k * (3 - 2 * k);
			}
			Vector3 rot = transform.rotation.eulerAngles;
			
			float t = k;
			rot.x = xrotAnimation.z + (xrotAnimation.w - xrotAnimation.z)*t;
			transform.rotation = Quaternion.Euler(rot);
			cameraDir = transform.forward;
		}
	}
	//允许触摸的屏幕区域
	public Rect RotateArea{
		get{ return rotateArea;}
		set{ rotateArea = value;}
	}
	
	//手指按下事件
	private void OnFingerDown(int fingerIndex, Vector2 fingerPos)
	{
		//设置相机移动，终止归位moveSpd
		moveSpd = Vector2.zero;
		// A new press cancels any fling and returns paraSite to Rotate.
		this.paraSite.NowOperate = CameraActCode.Rotate;
		if(InputManager.FlagFirstDown){
			flagZoomed = false;
			lastTouchedPos = InputManager.OneNowDownPos;
		}
		
		//相机控制的时候则不进任何行为
		if(flagCameraRot)
			return;
		//永久不能移动相机的情况，直接返回
		if(canOperate == false){
			if (flagTouched){
				flagTouched = false;
				firstTouchedPos = lastTouchedPos;
				moveSpd = Vector2.zero;
			}
			return;
		}
		//这种情况下相对屏幕单点触摸点已经不是zoom或者拖动的情况了
		if(!flagTouched)
		{
			// A new drag records the ground hit and finger position and zeroes the accumulated
			// rotations.
			flagTouched = true;
			FlagMoved = false;
			moveSpd = Vector2.zero;
			GetCollidePos( fingerPos, out firstTouchedPos );
			lastTouchedPos = firstTouchedPos;
			lastFingerPosition = fingerPos;
			//设置camera起初的默认旋转为0度
			cameraYRot = 0;
			cameraXRot = 0f;
			fingerPos.y = Screen.height - fingerPos.y;
		}
		if(InputManager.FlagFirstDown){
			lastTouchedPos = InputManager.OneNowDownPos;
			firstOneTouchPos = InputManager.OneNowDownPos;
		}
	}
	//手指抬起事件
	private void OnFingerUp(int fingerIndex, Vector2 fingerPos)
	{
		// Lifting always ends rotation, even while a special rotation runs.
		flagRotate = false;
		//相机转动的时候这些无效
		if(flagCameraRot)
			return;
		if(canOperate == false)
			return;
		//回弹的时候让flagTouch关闭
		if(!flagZoomed && flagTouched)
		{
			flagTouched = false;
			firstTouchedPos = lastTouchedPos;
			lastFingerPosition = fingerPos;
			cameraPanSpd = Vector2.zero;
		}
		// The move threshold is 6 px in the editors and dpi * 0.015 on devices, e.g. 4.8 px at 320
		// dpi.
		float minDis = 6;
		if(Application.platform != RuntimePlatform.WindowsEditor && Application.platform != RuntimePlatform.OSXEditor){
			minDis = Screen.dpi*0.015f;
		}
		//防止无意间的竖直方向移动并且距离比较大的时候手指回弹卡住在边界
		if(InputManager.FlagTouchAndMoved && Vector3.Distance(InputManager.OneFirstDownPos, InputManager.OneNowDownPos)>minDis){
			flagTouched = false;
		}
	}
	//单击时调用
	private void OnFingerClick(int fingerIndex, Vector2 fingerPos)
	{
		// A tap ends the drag and stops momentum.
		flagTouched = false;
		moveSpd = Vector2.zero;
		firstTouchedPos = lastTouchedPos;
	}
	//两指触碰屏幕调用
	private void OnFingerTwoDown(Vector2 onePos, Vector2 twoPos, Vector2 oneDeltaPos, Vector2 twoDeltaPos)
	{
		flagZoomed = true;
		flagTouched = false;
		
		nowFov = selectedCamera.fov;
		bool p = false, q = false;
		// p means both fingers move the same way on x, and q the same way on y; only when both
		// hold is it treated as a swipe.
		if(oneDeltaPos.x>0&&twoDeltaPos.x>0 || oneDeltaPos.x<0&&twoDeltaPos.x<0)
			p = true;
			
		if(oneDeltaPos.y>0&&twoDeltaPos.y>0 || oneDeltaPos.y<0&&twoDeltaPos.y<0)
			q = true;
		
		if(!p || !q)
		{
			// A is the current finger gap and B is the previous one, so s > 0 when spreading,
			// which shortens the distance.
			Vector2 A = onePos - twoPos;
			Vector2 B = onePos - oneDeltaPos - (twoPos - twoDeltaPos);
			float s = A.magnitude - B.magnitude;
			// The zoom factor grows with distance: four times as strong at MaxDistance as at
			// MinDistance.
			cameraDistance -= s*0.25f * screenSizeFixValue *(1+3*(cameraDistance-MinDistance)/(MaxDistance-MinDistance));
			stepDis = cameraDistance / MaxDistance * maxStep;
			if(cameraDistance > MaxDistance + fixDistanceValue){
				cameraDistance = MaxDistance + fixDistanceValue;
			}
			// The floor is never below 15, and a distance under the floor is set to 15.
			float minDis = MinDistance - fixDistanceValue;
			if(minDis < 15)
				minDis = 15;
			if(cameraDistance < minDis){
				cameraDistance = 15;
			}
		}
		else
		{
			float minX;
			// The larger x delta in the direction of travel drives yaw.
			if(oneDeltaPos.x > 0)
				minX = Mathf.Max(oneDeltaPos.x, twoDeltaPos.x);
			else
				minX = Mathf.Min(oneDeltaPos.x, twoDeltaPos.x);
			
			float minY;
			if(twoDeltaPos.y > 0)
				minY = Mathf.Max(oneDeltaPos.y, twoDeltaPos.y);
			else
				minY = Mathf.Min(oneDeltaPos.y, twoDeltaPos.y);
			
			cameraYRot += (minX * Screen.width * 0.005f);
		}
		return;
	}
	//为每个delegate添加监听
	void OnEnable()
	{
		// Handlers attach while enabled; OnDisable removes the same ones so the static events stop
		// calling a disabled camera.
		InputManager.OnFingerMove += OnFingerMove;
		InputManager.OnFingerDown += OnFingerDown;
		InputManager.OnFingerUp += OnFingerUp;
		InputManager.OnFingerTwoTouch += OnFingerTwoDown;
		InputManager.OnOneClick += OnFingerClick;
	}
	//为每个delegate移除监听
	void OnDisable() 
	{
		InputManager.OnFingerMove -= OnFingerMove;
		InputManager.OnFingerDown -= OnFingerDown;
		InputManager.OnFingerUp -= OnFingerUp;
		InputManager.OnFingerTwoTouch -= OnFingerTwoDown;
		InputManager.OnOneClick -= OnFingerClick;
	}
	//终止相机位置移动
	private void InitMove()
	{
		// Setting start and target to BasePosition with zero timers leaves UpdateMove idle.
		fromMovePosition = this.BasePosition;
		targetMovePosition = this.BasePosition;
		timeMovePosition = Vector2.zero;
		timeLock = Vector2.zero;
	}
	public void MoveTo(Vector3 tarPos, float moveTime, float lockTime){
		// Move interpolation switches to Hermite here; the Rate mode set in Awake is not restored.
		paraSite.SetMoveInterMethod(InterpolationMethod.Hermite, 0);
		paraSite.AniMove(tarPos, moveTime);
	}
	public void SetLockCamera(bool flagnew){
		paraSite.FlagLockOperate = flagnew;
	}
	public void LookTo(Vector3 tarPos, float tardis, Vector3 tarDir, float tarfov, float moveTime, float lockTime){
		// Five actions are queued in order, with the distance limits cleared before the distance
		// change, and all start together.
		paraSite.AddAction(new CameraAction(0, CameraActCode.AniMoveTo, moveTime, CameraActionFlag.AbsluteValue, 0, tarPos.x, tarPos.y, tarPos.z));
		paraSite.AddAction(new CameraAction(0, CameraActCode.AniChangeFov, moveTime, CameraActionFlag.AbsluteValue, 0, tarfov));
		paraSite.AddAction(new CameraAction(0, CameraActCode.AniSetLookDir, moveTime, CameraActionFlag.AbsluteValue, 0, tarDir.x, tarDir.y, tarDir.z));
		paraSite.AddAction(new CameraAction(0, CameraActCode.ClearAllDistanceLimit, 0, CameraActionFlag.AbsluteValue, 0, null));
		paraSite.AddAction(new CameraAction(0, CameraActCode.AniChangeDistance, moveTime, CameraActionFlag.AbsluteValue, 0, tardis));
		paraSite.StartAction(false);
	}
	public void UpdateMove()
	{
		// Progress is clamped to 1, eased with smoothstep and used to lerp the position; rotation,
		// distance and fov follow only when fromDis differs from tarDis.
		if(timeMovePosition.x < timeMovePosition.y)
		{
			timeMovePosition.x += Time.deltaTime;
			float p = timeMovePosition.x / timeMovePosition.y;
			if(p >1 )
			{
				p = 1;
				fromMovePosition = targetMovePosition;
			}
			p = (p*p*(3-2*p));
			nowCamPos = Vector3.Lerp(fromMovePosition, targetMovePosition, p);
			targetCamPos = nowCamPos;
			if(fromDis != tarDis){
				cameraTm.rotation = Quaternion.Euler(Vector3.Lerp(fromEuler, tarEuler, p));
				cameraDir = cameraTm.forward;
				cameraDistance = Mathf.Lerp(fromDis, tarDis, p);
				nowFov = Mathf.Lerp(fromFov, tarFov, p);
				selectedCamera.fieldOfView = nowFov;
			}
			// The camera sits cameraDistance back along its view direction, e.g. 40 units behind
			// nowCamPos.
			cameraTm.position = nowCamPos - cameraDir*cameraDistance;
			// Near the end, start values adopt the targets so a later tween begins from here.
			if(p>0.99f)
			{
				fromEuler = tarEuler;
				fromMovePosition = targetMovePosition;
				fromDis = tarDis;
				fromFov = tarFov;
			}
		}
		
		if(timeLock.x < timeLock.y)
		{
			timeLock.x += Time.deltaTime;
			// When the lock timer runs out, operation is enabled again.
			if(timeLock.x >= timeLock.y)
				canOperate = true;
		}
	}
	
	//修改超出大小情况下的相机距离过渡
	void FixLimitDistance()
	{
		// Corrections wait until no two-finger touch and no key is held.
		if(!InputManager.FlagTwoTouched && !Input.anyKey){
			if(this.fixDistanceValue == 0)
				fixDistanceValue = MaxDistance * 0.2f;
			
			//校验camera的距离
			if(cameraDistance < MinDistance)
			{
				// Below MinDistance the distance is raised to at least 15, then grows by 8% per
				// call: 20 → 21.6 → 23.3 → 25, clamped.
				if(cameraDistance < 15)
					cameraDistance = 15;
				cameraDistance *= 1.08f;
				//tan的效果，开始加速度快，后面慢慢减速过渡
				if(cameraDistance > MinDistance){
					cameraDistance = MinDistance;
				}
			}
			if(cameraDistance > MaxDistance)
			{
				// Above MaxDistance it shrinks by 4% per call: 90 → 86.4 → 82.9 → 80, clamped.
				cameraDistance *= 0.96f;
				if(cameraDistance < MaxDistance){
					cameraDistance = MaxDistance;
				}
			}
		}
	}
	void LateUpdate ()
	{
		// paraSite advances only while operation is enabled.
		if(canOperate == false)
			return;
		paraSite.UpdateMe();
	}
	//set camera position
	public void SetParaPos(Vector3 pos){
		paraSite.NowPos = pos;
		// The limit circle is re-centred on the new position.
		paraSite.SetMoveLimitCircle(pos,this.MoveLimitCircle.x, this.MoveLimitCircle.y);
	}
}
