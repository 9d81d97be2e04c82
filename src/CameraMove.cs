/*
 * Drives a tilted top-down camera that looks at a ground focus point, nowCamPos, from
 * cameraDistance units back along cameraDir. Touch events arrive through
 * InputManager.OnTouchEvent, and keyboard input arrives only in the Windows editor. Both only
 * change nowCamPos, moveSpd, cameraZoomTargetValue or the rotation flags. Each Update then
 * applies, in order, inertia, object tracing, the hard limit box, the soft flash-back box, zoom
 * easing, shake and the optional drift toward x = 25, and finally places the camera behind the
 * focus point. Limits and start positions are read from global game-state managers each time they
 * are computed.
 */
using UnityEngine;

public class CameraMove : MonoBehaviour {
    
    public bool canNotMove;
    /// <summary>
    /// Pinch-zoom gain set in Start from screen width as (5000 - width) * 0.0001, so a 1920-wide
    /// screen gives 0.308; widths above 5000 use width * 0.0001 instead.
    /// </summary>
    private float screenSizeFixValue;
    /// <summary>
    /// MinFov and MaxFov bound cameraDistance and the zoom target rather than the camera's field of
    /// view, and the limit code divides by their difference, so MaxFov must exceed MinFov.
    /// </summary>
    public float MinFov = 25;
    public float MaxFov = 100;
    public float LeftLimit = 10;
    public float RightLimit = 10;
    public float xFlashBackDistance = 4.0f;
    public float zFlashBackDistance = 2.0f;
    public Rect FlashBackRect;
    public Rect BoundRect;

    public float XAngle = 45;
    public AnimationCurve XCurve = new AnimationCurve(new Keyframe[] { new Keyframe(0, 0, 0, 0), new Keyframe(1, 1, 1, 0) });
    public AnimationCurve YCurve = new AnimationCurve(new Keyframe[] { new Keyframe(0, 0, 0, 0), new Keyframe(1, 1, 1, 0) });

    Camera selectedCamera;
    
    Vector3 BasePosition;
    bool flagTouched = false;
    Vector3 nowCamPos;
    /// <summary>
    /// Ground hits of the drag start and of the current finger; their horizontal difference is the
    /// pan applied on each move.
    /// </summary>
    Vector3 firstTouchedPos;
    Vector3 lastTouchedPos;
    Bounds groundBox;
    /// <summary>
    /// Last drag step in ground units, with world x in x and world z in y; after release it is
    /// reused as decaying inertia.
    /// </summary>
    Vector2 moveSpd;
    float nowFov;
    float zoomSpd;
    Vector2 xLimit;
    Vector2 zLimit;
    Vector2 xFlashBack;
    Vector2 zFlashBack;
    /// <summary>
    /// Degrees turned so far in the current pitch animation; reset to 0 when the animation
    /// finishes.
    /// </summary>
    float cameraNowRot = 0;
    float cameraTarRot;
    bool flagNormalView = false;
    bool flagCameraRot = false;
    Vector3 cameraDir;
    float cameraDistance;
    float fromCameraDistance;
    float targetCameraDistance;
    /// <summary>
    /// Distance that cameraDistance eases toward; pinch, PageUp and PageDown clamp it to
    /// MinFov..MaxFov.
    /// </summary>
    float cameraZoomTargetValue = 0;
    /// <summary>
    /// Soft zoom bounds: once zoom has settled, a distance beyond them is pulled back 30% per
    /// frame. Start sets them to MaxFov and MinFov + 5.
    /// </summary>
    float cameraMaxZoomFlashBack;
    float cameraMinZoomFlashBack;
    Vector2 lastFingerPosition = new Vector2(0, 0);
    Vector2 firstOneTouchPos;
    Vector2 firstTwoTouchPos;
    /// <summary>
    /// One-frame yaw request whose sign gives the direction; Update clears it after rotating.
    /// </summary>
    float cameraYRot = 0;
    Transform traceObject = null;
    Vector3 tracePos = Vector3.zero;
    
    public bool FlagTouchAndMoved {
        get { return flagTouchAndMoved; }
    }
    public bool FlagTouchAndUped {
        get { return flagTouchAndUped; }
    }
    public bool FlagZoomed {
        get { return flagZoomed; }
    }

    /// <summary>
    /// Gesture results that other code reads through the properties above; flagZoomed and
    /// flagTouchAndMoved reset on each first touch-down.
    /// </summary>
    bool flagTouchAndMoved = false;
    bool flagTouchAndUped = false;
    bool flagZoomed = false;

    /// <summary>
    /// FitLimitBox overwrites xLimit on every Update unless flagMoveToZero is set or the game state
    /// matches none of its branches.
    /// </summary>
    public void SetLeftLimit(float newLeftLimit)
    {
        xLimit.x = newLeftLimit;
    }
    public void SetRightLimit(float newRightLimit) {
        xLimit.y = newRightLimit;
    }

    Vector2 shakeDegree = new Vector2(0, 0);
    /// <summary>
    /// x is the elapsed shake time and y its duration; a shake runs while x &lt; y.
    /// </summary>
    Vector3 timeShake = new Vector3(0, 0);
    Vector2 timeFrequence = new Vector2(0, 0);
    Vector3 shakeFix = new Vector3(0, 0, 0);
    /// <summary>
    /// Pushes elapsed past the duration so every x &lt; y check fails and Update returns to normal
    /// placement on the next frame.
    /// </summary>
    public void StopShake()
    {
        timeShake.x = timeShake.y + 1;
    }
    /// <summary>
    /// Ignored while a shake is running. The prefab is instantiated to take its CameraShakeAni
    /// component and is then destroyed; the duration becomes inTime when it loads and otherwise
    /// stays at delay. worldOrLocal set to true applies the offset along the camera's own axes.
    /// </summary>
    public void ShakeMe(float delay, string typeResName, float inTime, bool worldOrLocal)
    {
        if (timeShake.x < timeShake.y)
            return;
        timeShake.x = 0;
        timeShake.y = delay;
        flagLocalFix = worldOrLocal;
        GameObject obj = (GameObject)Instantiate(ResourceLoader.getInstance().Load("CameraShakeCurve/" + typeResName, ResourceLoader.ResType.prefab));
        if (obj != null)
        {
            curveObj = obj.GetComponent<CameraShakeAni>();
            timeShake.x = 0;
            timeShake.y = inTime;
            Destroy(obj);
        }
    }
    /// <summary>
    /// The step is capped at 0.03 s so a long frame cannot skip most of the curve. Curves are
    /// sampled at elapsed/duration, from 0 to 1; a 0.3 s shake at 0.15 s samples both at 0.5.
    /// </summary>
    public void UpdateShake()
    {
        if (timeShake.x < timeShake.y)
        {
            float shakeDelta = Time.deltaTime;
            if (shakeDelta > 0.03f)
                shakeDelta = 0.03f;
            timeShake.x += shakeDelta;
            if (timeShake.x > timeShake.y)
                timeShake.x = timeShake.y;
            float shakeRate = timeShake.x / timeShake.y;
            shakeFix.x = curveObj.xAnimCurve.Evaluate(shakeRate);
            shakeFix.y = curveObj.yAnimCurve.Evaluate(shakeRate);
        }
    }
    Vector2 decalDegree = new Vector2(0, 0);
    bool flagGrowOff = false;
    bool flagLocalFix = false;
    CameraShakeAni curveObj = null;
    /// <summary>
    /// Resets the focus only when DefLandID is 0, but always sets the zoom target to 64, which
    /// cameraDistance then eases to over later frames.
    /// </summary>
    public void ResetPos()
    {
        if (GameManager.UserInfoMgr.DefLandID == 0) {
            if (GameDefence.DefenceType == UI_Defense_Data.DEFENSE_TYPE.DT_DEF) {
                nowCamPos = new Vector3(28, 0, 5);
            } else if (GameDefence.DefenceType == UI_Defense_Data.DEFENSE_TYPE.DT_ARENA) {
                nowCamPos = new Vector3(15, 0, 5);
            }
        }
        cameraZoomTargetValue = 64;
        selectedCamera.transform.position = nowCamPos + cameraDir * cameraDistance;
    }
    public int CameraZRange = 0;
    
    public void SetBasePosition(Vector3 nPos)
    {
        // BasePosition centres the z limits in FitLimitBox. Here cameraDistance is set directly,
        // with no easing.
        BasePosition = nPos + new Vector3(18, 0, 5);
        cameraDistance = 64;
        if (GameManager.GameState == GameStateEnum.GameState_GameDefence)
        {
            if (GameDefence.DefenceType == UI_Defense_Data.DEFENSE_TYPE.DT_DEF)
            {
                nowCamPos.x = nPos.x + 27;
            }
            else if (GameDefence.DefenceType == UI_Defense_Data.DEFENSE_TYPE.DT_ARENA)
            {
                nowCamPos.x = nPos.x + 15;
            }
        }
        else if (GameManager.GameState == GameStateEnum.GameState_GameAttack)
        {
            Rect killSpawnRect = GameAttack.gCtl.GetKillzoneMgr().Rect_Spawn;
            if (GameManager.UserInfoMgr.DefLandID == 0)
            {
                // Puts the focus a quarter of the way from the spawn rect's right edge toward x =
                // 36: with xMax 20, tmpFixPos is 12 and x becomes 24.
                float tmpFixPos = (36.0f - killSpawnRect.xMax) * 0.75f;
                nowCamPos.x = 36.0f - tmpFixPos;
                if (GameAttack.battleType == BattleType.Instance) {
                    nowCamPos.x = BuildingInfoSpot.GetDefLvDefAreaPos(GameManager.UserInfoMgr.DefCastleDefLevel, 1) - 2;
                }
            }
            else
            {
                nowCamPos.x = -31.0f;
            }
            
        }
    }
    /// <summary>
    /// Update calls this only while flagMoveToZero is set, and that flag also switches off
    /// FitLimitBox and FitFlashBox so the drift is not clamped back.
    /// </summary>
    public void MoveToZero() {
        // Above 25 the camera drifts back at 10% of the gap per second and clears flagMoveToZero
        // once it is within 0.01 of 25. Below 25 it drifts at 5% and the flag stays set.
        if (nowCamPos.x > 25.0f)
        {
            float camPosFixer = (nowCamPos.x - 25.0f);
            camPosFixer *= Time.deltaTime * 0.1f;
            nowCamPos.x -= camPosFixer;
            if (nowCamPos.x - 25.0f < 0.01f)
            {
                nowCamPos.x = 25.0f;
                flagMoveToZero = false;
            }
        }
        else if (nowCamPos.x < 25.0f)
        {
            float camPosFixer = (25.0f - nowCamPos.x);
            camPosFixer *= Time.deltaTime * 0.05f;
            nowCamPos.x += camPosFixer;
        }
    }

    public bool flagMoveToZero = false;

    void Start () {
        this.selectedCamera = this.gameObject.camera;
        
        this.flagTouchAndMoved = false;

        BasePosition = new Vector3(24, 0, 5);

        // Defence and attack first run SetBasePosition(Vector3.zero); defence then overrides the
        // focus by defence type, and attack fixes z at 5.
        switch (GameManager.GameState) {
        case GameStateEnum.GameState_GameDefence:
            SetBasePosition(Vector3.zero);
            if (GameDefence.DefenceType == UI_Defense_Data.DEFENSE_TYPE.DT_DEF) {
                this.nowCamPos = new Vector3(28, 0, 5);
            } else if (GameDefence.DefenceType == UI_Defense_Data.DEFENSE_TYPE.DT_ARENA) {
                this.nowCamPos = new Vector3(15, 0, 5);
            }

            break;
        case GameStateEnum.GameState_GameAttack:
            SetBasePosition(Vector3.zero);
            this.nowCamPos.z = 5;
            break;
        case GameStateEnum.GameState_GameWorldmap:
            this.nowCamPos = new Vector3(0, 0, 20);
            break;
        }
        
        // Pitch is rebuilt from identity so cameraDir, which every placement uses, starts tilted
        // by exactly XAngle degrees.
        this.selectedCamera.transform.rotation = Quaternion.identity;
        this.selectedCamera.transform.Rotate( XAngle, 0, 0);
        this.cameraDir = this.selectedCamera.transform.forward;

        // With the default MaxFov of 100 this starts at 65, already equal to the zoom target, so
        // the first frame does not ease.
        this.cameraDistance = MaxFov - 35;
        this.cameraZoomTargetValue = cameraDistance;
        this.cameraMaxZoomFlashBack = MaxFov;
        this.cameraMinZoomFlashBack = MinFov + 5;
        this.selectedCamera.transform.position = nowCamPos + cameraDir * cameraDistance;
        
        // Flat picking box 1000 units wide and 1 high, centred on the origin; drag rays hit this
        // box instead of scene colliders.
        this.groundBox = new Bounds(Vector3.zero, new Vector3(1000, 1, 1000));
        this.flagTouched = false;
        this.moveSpd = Vector3.zero;
        this.nowFov = this.selectedCamera.fov;
        this.cameraNowRot = 0.0f;
        this.flagCameraRot = false;
        this.flagNormalView = false;

        this.traceObject = null;
        this.tracePos = Vector3.zero;
        this.cameraYRot = 0;

        screenSizeFixValue = (5000 - Screen.width) * 0.0001f;
        if (screenSizeFixValue < 0)
            screenSizeFixValue = Screen.width * 0.0001f;
    }

    public void TraceObject(Transform transformPt)
    {
        traceObject = transformPt;
    }
    /// <summary>
    /// Casts a ray from Camera.main through the screen point into groundBox. On a miss collidePos
    /// stays zero and false is returned; callers in this class ignore the result.
    /// </summary>
    bool GetCollidePos(Vector2 touchPos, out Vector3 collidePos) {
        collidePos = Vector3.zero;
        Ray ray = UnityEngine.Camera.main.ScreenPointToRay(touchPos);
        float tmpValue = 0;
        if (groundBox.IntersectRay(ray, out tmpValue)) {
            collidePos = ray.origin + (ray.direction * tmpValue);
            return true;
        }

        return false;
    }   

    /// <summary>
    /// Hard limits, which widen as the camera zooms in. tmpLimitFix is 0 at MaxFov and 10 at
    /// MinFov. At distance 65 with the defaults it is 10 * (1 - 40/75) = 4.67, so an arena attack
    /// allows x from 17.83 to 33.17 and z within 4.67 of BasePosition.z.
    /// </summary>
    void FitLimitBox() {
        if (flagMoveToZero)
            return;
        float tmpLimitFix = 10 * (1.0f - ((cameraDistance - MinFov) / (MaxFov - MinFov)));
        if (GameManager.GameState == GameStateEnum.GameState_GameAttack)
        {
            if (GameAttack.battleType == BattleType.Arena)
            {
                xLimit.x = 22.5f - tmpLimitFix;
                xLimit.y = xLimit.x + 6.0f + tmpLimitFix * 2.0f;
            }
            else
            {
                KillZoneManager tmpMgr = GameAttack.gCtl.GetKillzoneMgr();
                xLimit.x = tmpMgr.Rect_Spawn.x + tmpMgr.Rect_Spawn.width - tmpLimitFix;
                xLimit.y = xLimit.x + 6.0f + tmpLimitFix * 2.0f;
            }
        }
        else if (GameManager.GameState == GameStateEnum.GameState_GameDefence)
        {
            if (GameDefence.DefenceType == UI_Defense_Data.DEFENSE_TYPE.DT_DEF)
            {
                int defLv = (int)GameDefence.CurrentPerspective == 0 ? GameManager.UserInfoMgr.DefenceLevel : GameManager.UserInfoMgr.DefCastleDefLevel;
                int camposX = BuildingInfoSpot.GetDefLvDefAreaPos(defLv, GameManager.UserInfoMgr.DefLandID + 1);
                camposX += Mathf.FloorToInt(GameDefence.DefAreaXOffset);
                xLimit.x = camposX;
                xLimit.y   = camposX + BuildingInfoSpot.GetDefLvDefAreaWidth(defLv, GameManager.UserInfoMgr.DefLandID + 1) - 2;
                
            }
            else if (GameDefence.DefenceType == UI_Defense_Data.DEFENSE_TYPE.DT_ARENA)
            {
                xLimit.x = 15;
                xLimit.y = 33;
            }
        }
        float smartCamersXRangeScale = (MaxFov - cameraDistance) / 30.0f;
        if (smartCamersXRangeScale < 0)
            smartCamersXRangeScale = 0;
        else if (smartCamersXRangeScale > 1.0f)
            smartCamersXRangeScale = 1.0f;

        zLimit.x = BasePosition.z - 10 * (1.0f - ((cameraDistance - MinFov) / (MaxFov - MinFov)));
        zLimit.y = BasePosition.z + 10 * (1.0f - ((cameraDistance - MinFov) / (MaxFov - MinFov)));

        // Reaching a limit stops inertia on that axis before the position is clamped, so the
        // camera does not keep pressing against it.
        if (this.nowCamPos.x < xLimit.x ||
            this.nowCamPos.x > xLimit.y)
        {
            moveSpd.x = 0;
        }

        if (this.nowCamPos.z < zLimit.x ||
            this.nowCamPos.z > zLimit.y)
        {
            moveSpd.y = 0;
        }

        // battleType is checked in every game state; Instance battles keep 3 extra units away from
        // the left limit.
        if (GameAttack.battleType == BattleType.Instance)
            nowCamPos.x = Mathf.Clamp(nowCamPos.x, xLimit.x + 3, xLimit.y);
        else
            nowCamPos.x = Mathf.Clamp(nowCamPos.x, xLimit.x, xLimit.y);

        nowCamPos.z = Mathf.Clamp(nowCamPos.z, zLimit.x, zLimit.y);
    }
    /// <summary>
    /// Soft limits inside the hard box, active only with no finger down and flagTouched clear. The
    /// inset is the flash-back distance times 0.5 - (distance - MinFov)/(MaxFov - MinFov), clamped
    /// to 0..1: 0.5 at MinFov and 0 from the midpoint distance on. Overshoot shrinks by (0.9 -
    /// deltaTime) per frame, so 2 units becomes 1.768 at 0.016 s.
    /// </summary>
    void FitFlashBox() {
        if (flagMoveToZero)
            return;
        if (Input.touchCount == 0)
        {
            float smartCamersXRangeScale = 1.0f - ((cameraDistance - MinFov + (MaxFov - MinFov) * 0.5f) / (MaxFov - MinFov));
            if (smartCamersXRangeScale > 1.0f)
                smartCamersXRangeScale = 1.0f;
            else if (smartCamersXRangeScale < 0)
                smartCamersXRangeScale = 0;
            xFlashBack.x = xLimit.x + (xFlashBackDistance * smartCamersXRangeScale);
            xFlashBack.y = xLimit.y - (xFlashBackDistance * smartCamersXRangeScale);
            zFlashBack.x = zLimit.x + (zFlashBackDistance * smartCamersXRangeScale);
            zFlashBack.y = zLimit.y - (zFlashBackDistance * smartCamersXRangeScale);
       
            if (!flagTouched)
            {
                
                if (nowCamPos.x < xFlashBack.x) {
                    nowCamPos.x = xFlashBack.x - (xFlashBack.x - nowCamPos.x) * (0.9f - Time.deltaTime);
                } else if (nowCamPos.x > xFlashBack.y) {
                    nowCamPos.x = xFlashBack.y + (nowCamPos.x - xFlashBack.y) * (0.9f - Time.deltaTime);
                }
                if (nowCamPos.z < zFlashBack.x) {
                    nowCamPos.z = zFlashBack.x - (zFlashBack.x - nowCamPos.z) * (0.9f - Time.deltaTime);
                } else if (nowCamPos.z > zFlashBack.y) {
                    nowCamPos.z = zFlashBack.y + (nowCamPos.z - zFlashBack.y) * (0.9f - Time.deltaTime);
                }
            }
        }
    }
    /// <summary>
    /// PageUp and PageDown move the zoom target 30 units per second. The arrows pan 10 units per
    /// second and set flagTouched, which holds back inertia and flash-back until a finger-up clears
    /// it.
    /// </summary>
    void UpdateKeyboard()
    {
        if (Input.GetKey(KeyCode.PageUp)) {
            cameraZoomTargetValue += Time.deltaTime * 30;
            cameraZoomTargetValue = Mathf.Clamp (cameraZoomTargetValue, MinFov, MaxFov);
        }
        
        if (Input.GetKey(KeyCode.PageDown)) {
            cameraZoomTargetValue -= Time.deltaTime * 30;
            cameraZoomTargetValue = Mathf.Clamp (cameraZoomTargetValue, MinFov, MaxFov);
        }

        if (Input.GetKey(KeyCode.LeftArrow)) {
            nowCamPos.x -= 10.0f * Time.deltaTime;
            flagTouched = true;
        }
        if (Input.GetKey(KeyCode.RightArrow)) {
            nowCamPos.x += 10.0f * Time.deltaTime;
            flagTouched = true;
        }
        
        if (Input.GetKey(KeyCode.UpArrow)) {
            nowCamPos.z += 10.0f * Time.deltaTime;
            flagTouched = true;
            Debug.Log("up");
        }
        
        if (Input.GetKey(KeyCode.DownArrow)) {
            nowCamPos.z -= 10.0f * Time.deltaTime;
            flagTouched = true;
            Debug.Log("down");
        }

        // Starts the pitch animation in Update and flips the direction it turns.
        if (Input.GetKeyDown(KeyCode.Space))
        {
            flagCameraRot = true;
            flagNormalView = !flagNormalView;
        }

        if (Input.GetKey(KeyCode.Home))
        {
            cameraYRot = 10.0f;
        }
        if (Input.GetKey(KeyCode.End))
        {
            cameraYRot = -10.0f;
        }
    }
    /// <summary>
    /// Same toggle as Space, refused while an animation runs; it also ends any drag and inertia.
    /// </summary>
    void CameraRot() {
        if (flagCameraRot)
            return;
        flagCameraRot = true;

        flagNormalView = !flagNormalView;

        flagTouched = false;
        moveSpd = Vector3.zero;
    }
    /// <summary>
    /// Two fingers only zoom. Going from two fingers to one restarts the drag from the remaining
    /// finger. Otherwise first-down, up and move are checked in turn, so a single event can both
    /// start and move a drag.
    /// </summary>
    void OnFingerEvent() {
        // Rapid Defense Guard
        if (GameAttack.gCtl != null && GameAttack.gCtl.FlagRapidSpawn)
            return;
        if (InputManager.FlagTwoTouched)
            OnFingerTwoDown (InputManager.OneNowDownPos, InputManager.TwoNowDownPos, InputManager.OneDeltaPos, InputManager.TwoDeltaPos);
        else if (InputManager.TwoSwiftToOne) {
            OnFingerDown(InputManager.OneNowDownPos);
            InputManager.TouchAndUpedProcessed();
        } else {
            if (InputManager.FlagFirstDown) {
                flagZoomed = false;
                flagTouchAndMoved = false;
                OnFingerDown (InputManager.OneFirstDownPos);
            }
            if (InputManager.FlagTouchAndUped) {
                OnFingerUp(InputManager.OneNowDownPos);
            }
            if (InputManager.FlagTouchAndMoved) {
                OnFingerMove (InputManager.OneNowDownPos);
            }
        }
    }
    /// <summary>
    /// Pans by the ground difference, ignoring height, between the drag start and the finger's
    /// current hit. Steps of 0.01 or less clear inertia instead of moving. Skipped during the pitch
    /// animation or while the defence controller reports FlagMovedFlag.
    /// </summary>
    void OnFingerMove(Vector2 fingerPos) {
        if ( flagCameraRot )
            return;

        if (GameDefence.gCtl != null && GameDefence.gCtl.FlagMovedFlag)
            return;
        if (flagTouched) {
            GetCollidePos(fingerPos, out lastTouchedPos);
            Vector3 tmpTouchedPos = lastTouchedPos - firstTouchedPos;
            tmpTouchedPos.y = 0.0f;
            float touchMagnitudeCheckValue = 0.01f;
            if (tmpTouchedPos.magnitude > touchMagnitudeCheckValue) {
            
                nowCamPos -= tmpTouchedPos;
                
                moveSpd.x = tmpTouchedPos.x;
                moveSpd.y = tmpTouchedPos.z;     
            } else {
                moveSpd = Vector2.zero;
            }

            // Marks the touch as a drag rather than a tap. Attack needs an offset beyond the
            // tolerance and more than 0.2 s held; defence needs 0.3 s held or a scaled step beyond
            // DpiFixValue.
            if (GameManager.GameState == GameStateEnum.GameState_GameAttack)
            {
                if (!GameAttack.gCtl.FlagRapidSpawn)
                {
                    if (InputManagerV2.GetDownOffsetPos(0).magnitude > InputManagerV2.ToleranceValue && InputManagerV2.GetDownTime(0) > 0.2f)
                    {
                        flagTouchAndMoved = true;
                    }
                }
            }
            else if (GameManager.GameState == GameStateEnum.GameState_GameDefence)
            {
                if (InputManager.OneDownPassedTime > 0.3f || tmpTouchedPos.magnitude * 1.6f > InputManager.DpiFixValue)
                {
                    flagTouchAndMoved = true;
                }
            }
            
            lastFingerPosition = fingerPos;
        }
    }
    /// <summary>
    /// Clears inertia even while rotating, then anchors the drag at the ground point under the
    /// finger.
    /// </summary>
    void OnFingerDown(Vector2 fingerPos) {
        moveSpd = Vector2.zero;
        if ( flagCameraRot ) {
            return;
        }
        flagTouched = true;
        GetCollidePos( fingerPos, out firstTouchedPos );
        lastTouchedPos = firstTouchedPos;
        flagTouchAndUped = false;       
    }
    /// <summary>
    /// Ending the drag lets Update start applying moveSpd as inertia; the debug strings only report
    /// state.
    /// </summary>
    void OnFingerUp(Vector2 fingerPos) {
        if ( flagCameraRot ) {
            return;
        }
        InputManager.debug2 = "TouchCount:" + Input.touchCount + " FlagTouched:" + flagTouched;
            if (flagTouched)
            {
                InputManager.debug3 = "Getin fingerUp touchcount:" + Input.touchCount;
                flagTouched = false;
                firstTouchedPos = lastTouchedPos;
            }
    }
    void OnFingerClick(Vector2 fingerPos) {
        flagTouched = false;
        moveSpd = Vector2.zero;
        firstTouchedPos = lastTouchedPos;
    }
        
    /// <summary>
    /// The pinch change is the current finger separation minus the previous one, rebuilt by
    /// subtracting each delta. Spreading lowers the target distance, which zooms in. The gain grows
    /// from 1x at MinFov to 4x at MaxFov: 20 pixels at gain 0.308 and distance 62.5 gives 20 * 0.25
    /// * 0.308 * 2.5 = 3.85 units.
    /// </summary>
    void OnFingerTwoDown(Vector2 onePos, Vector2 twoPos, Vector2 oneDeltaPos, Vector2 twoDeltaPos) {
        flagZoomed = true;
        nowFov = this.selectedCamera.fov;
        Vector2 oneTouchDelta = onePos - twoPos;
        Vector2 oneTouchDelta2 = onePos - oneDeltaPos - (twoPos - twoDeltaPos);
        float calcZoomSpd = oneTouchDelta.magnitude - oneTouchDelta2.magnitude;
        cameraZoomTargetValue -= calcZoomSpd * 0.25f * screenSizeFixValue * (1.0f + 3.0f * (cameraDistance - MinFov) / (MaxFov - MinFov));
        if (cameraZoomTargetValue > MaxFov)
            cameraZoomTargetValue = MaxFov;
        if (cameraZoomTargetValue < MinFov)
            cameraZoomTargetValue = MinFov;
    }

    /// <summary>
    /// Subscription follows the enabled state, so a disabled camera receives no touch events.
    /// </summary>
    void OnEnable() {
        InputManager.OnTouchEvent += OnFingerEvent;
    }
    void OnDisable() {
        InputManager.OnTouchEvent -= OnFingerEvent;
    }

    // Update is called once per frame
    void Update () {
        if( Application.platform == RuntimePlatform.WindowsEditor ) {
            UpdateKeyboard();
        }

        // Each frame turns by twice the remaining gap to XAngle, scaled by deltaTime and
        // DpiFixValue, with at least 1 degree. It stops once cameraNowRot comes within 1 of 90 -
        // XAngle, and the stopping frame does not rotate.
        if(flagCameraRot) {
            float calcControlSpd = (XAngle - cameraNowRot) * 2 * Time.deltaTime * InputManager.DpiFixValue;
            if ( calcControlSpd < 1 ) {
                calcControlSpd = 1;
            }
            cameraNowRot += calcControlSpd;
            if ( (90 - XAngle - cameraNowRot) < 1 ) {
                flagCameraRot = false;
                cameraNowRot = 0;
            } else {
                if(flagNormalView)
                    this.selectedCamera.transform.Rotate(calcControlSpd, 0, 0);
                else
                    this.selectedCamera.transform.Rotate(-calcControlSpd,0, 0);
            }
            cameraDir = this.selectedCamera.transform.forward;
        }
        // Turns around world up at 20 degrees per second scaled by DpiFixValue; the request is
        // then cleared, so yaw lasts only while Home or End is held.
        if (cameraYRot > 0) {
            this.selectedCamera.transform.Rotate(Vector3.up, 20.0f * Time.deltaTime * InputManager.DpiFixValue, Space.World);
            this.cameraDir = this.selectedCamera.transform.forward;
            cameraYRot = 0;
        } else if (cameraYRot < 0) {
            this.selectedCamera.transform.Rotate(Vector3.up, -20.0f * Time.deltaTime * InputManager.DpiFixValue, Space.World);
            this.cameraDir = this.selectedCamera.transform.forward;
            cameraYRot = 0;
        }
        // Inertia after release: moveSpd shrinks by (1 - 10 * deltaTime) each frame, 0.84 at 0.016
        // s, and each axis snaps to zero below 0.001.
        if( !flagTouched )
        {
			if (System.Math.Abs (moveSpd.x) > float.Epsilon || System.Math.Abs (moveSpd.y) > float.Epsilon)
            {
                moveSpd *= 1 - Time.deltaTime * 10;

                nowCamPos.x -= moveSpd.x * InputManager.DpiFixValue;
                nowCamPos.z -= moveSpd.y * InputManager.DpiFixValue;

                if (Mathf.Abs (moveSpd.x) < 0.001f)
                    moveSpd.x = 0;
                if (Mathf.Abs (moveSpd.y) < 0.001f)
                    moveSpd.y = 0;
            }
        }
        // Moves the focus 10% of the horizontal gap per frame toward the object. A target at
        // exactly the origin is not followed, and traceObject stays set after arrival, so the
        // camera keeps following while the object moves.
        if (traceObject != null)
        {
            tracePos = traceObject.position;
            if (tracePos != Vector3.zero)
            {
                Vector3 tmpCalcTrace = (tracePos - nowCamPos) * 0.1f;
                tmpCalcTrace.y = 0.0f;
                if (tmpCalcTrace.magnitude > 0.01f)
                {
                    nowCamPos += tmpCalcTrace;
                }
                else
                    tracePos = Vector3.zero;
            }
        }
        // Hard limits run first so the flash-back box is built from this frame's limits.
        FitLimitBox();
        FitFlashBox();
			// Zoom closes 90% of the gap per frame, so 64 toward 54 goes 55, 54.1, 54.01 and then
			// snaps. Once settled with no pinch, a distance outside the soft bounds moves 30% back
			// per frame, e.g. 25 toward 30 becomes 26.5, and the target follows so easing does not
			// undo it.
			if( System.Math.Abs(cameraDistance - cameraZoomTargetValue) > float.Epsilon )
        {
            cameraDistance -= (cameraDistance - cameraZoomTargetValue) * 0.9f;
            if( Mathf.Abs(cameraDistance - cameraZoomTargetValue) < 0.01f )
            {
                cameraDistance = cameraZoomTargetValue;
            }
        }
        else if( !InputManager.FlagTwoTouched )
        {
            if( cameraDistance > cameraMaxZoomFlashBack ) {
                cameraDistance -= (cameraDistance - cameraMaxZoomFlashBack) * 0.3f;
                cameraZoomTargetValue = cameraDistance;
            }
            if( cameraDistance < cameraMinZoomFlashBack ) {
                cameraDistance -= (cameraDistance - cameraMinZoomFlashBack) * 0.3f;
                cameraZoomTargetValue = cameraDistance;
            }
        }
        UpdateShake();  
        if(flagMoveToZero)
            MoveToZero();
        // While shaking, the sampled offset is added to the normal placement with y negated, along
        // the camera's up and right when flagLocalFix is set and in world space otherwise;
        // canNotMove does not block this branch.
        if(timeShake.x < timeShake.y)
        {
            shakeFix.y = -shakeFix.y;
            Vector3 tmpCalcPos = nowCamPos - cameraDir * cameraDistance;
            if(flagLocalFix)
            {
                tmpCalcPos += this.selectedCamera.transform.up * shakeFix.y;
                tmpCalcPos += this.selectedCamera.transform.right * shakeFix.x;
            } else
            {
                tmpCalcPos += shakeFix;
            }
            this.selectedCamera.transform.position = tmpCalcPos;
        }
        else
        {
            // canNotMove freezes only the transform; nowCamPos and zoom keep updating, so the
            // camera jumps when the flag clears.
            if (canNotMove)
                return;
            this.selectedCamera.transform.position = nowCamPos - cameraDir * cameraDistance;
        }
    }
}

/// <summary>
/// Plain value record of an action code, a start delay, an action duration and three float
/// parameters; the constructor copies each argument into its field.
/// </summary>
public struct CameraAniDesc {
    public CameraActCode actCode;
    public float delay;
    public float actionTime;
    public float para1;
    public float para2;
    public float para3;
    public CameraAniDesc(CameraActCode c, float dt, float at, float p1, float p2, float p3) {
        actCode = c;
        delay = dt;
        actionTime = at;
        para1 = p1;
        para2 = p2;
        para3 = p3;
    }
}
