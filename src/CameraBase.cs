/*
 * Drives a Unity camera each frame from touch input and from scripted lists of CameraAction steps.
 * UpdateMe first handles input through UpdateOperate. BaseUpdate then runs the action script,
 * clamps the target position, and eases position, FOV, rotation, shake and distance. Last, it
 * places the transform at the pivot minus the distance along the view direction, plus shake.
 * Position, rotation and distance each keep a start/target pair: input or actions write it, and
 * the per-frame updaters consume it. NowOperate anchors those pairs when a drag begins, so each
 * drag offset applies relative to that anchor.
 */
using UnityEngine;
using System.Collections.Generic;

/// <summary>
/// DoAction handles each code when it appears in a script. For the Set...InterMethod codes, the
/// method comes from intPara cast to InterpolationMethod and its parameter from para[0]. The
/// NowOperate setter reacts only to None, the two Move codes, Rotate, AniChangeFov and
/// AniChangeDistance.
/// </summary>
public enum CameraActCode
{
    None = 0,                            // 啥事都不做

    AniMoveTo,                     // 飛行至某位置
    AniChangeFov,                  // 以動畫變換fov值
    AniChangeDistance,         // 以動畫形式調整距離
    AniSetLookDir,               // 以動畫形式設置鏡頭方向
    ClearAllDistanceLimit,    // 清除距離上下限制

    MoveAlignGroundPlane,    // 根據相機面向的地面方向來移動
    MoveAlignViewPlane,         // 根據相機面向來移動
    Rotate,                                  // 旋轉

    Goto,                  // Action流程控制, intPara > ActIndex 為目標值
    SetMoveInterMethod,    // 設定移動內插法
    SetDistanceInterMethod, // 設定距離內插法
    SetFovInterMethod,     // 設定Fov值內插法
    SetRotateInterMethod, // 設定旋轉內插法
}



public class CameraBase {

    // 3D相機移動
    Vector3 areaMin = Vector3.zero;
    /// <summary>
    /// World-axis box that UpdateFixLimit uses while flagLimitMove is set; SetMoveLimitArea fills
    /// areaMin and areaMax from camera-relative offsets.
    /// </summary>
    Vector3 areaMax = Vector3.zero;
    /// <summary>
    /// Pitch clamping is on from the start, with rotLimitX read as (upper, lower) bounds, here 90
    /// and -90.
    /// </summary>
    bool flagLimitX = true;

    // 旋轉
    Vector2 rotLimitX = new Vector2(90, -90);
    /// <summary>
    /// rotLimitY holds the wrapped yaw bounds (low, high) computed by SetRotYLimit, which replaces
    /// these values before flagLimitY can be set.
    /// </summary>
    Vector2 rotLimitY = new Vector2(30, 30);

    /// <summary>
    /// InitCameraMove and DistInit run first, so the move and distance interpolation defaults exist
    /// before the mode-specific setup. The FOV animator is limited to 1..175. LookAt pins the
    /// distance to 0 with no flashback range. Orbit starts 10 units (ClickThreshold) back from a
    /// pivot at the origin, allows 5..30 with the same flashback range, looks along +Z and uses 50
    /// for FOV.
    /// </summary>
    public CameraBase(Camera CameraObj, CameraType camType)
    {
        cameraObj = CameraObj;
        cameraTm = cameraObj.gameObject.transform;
        typeCode = camType;
        // 距離動畫上下限
        InitCameraMove();
        DistInit();

        rotInterMethod = InterpolationMethod.Rate;
        timeFovAni.InterMethod = InterpolationMethod.Rate;
        timeFovAni.interPara = 0.1F;
        timeFovAni.SetValueArea(1F, 175F);

        rotInterPara = 0.05F;
        moveSpdRate = 1F;
        zoomSpdRate = 1F;

        flagInterruptByUserOperate = true;



        if (typeCode == CameraType.LookAt)
        {
            FlagDistLimitArea = false;
            timeDistanceAni.Value = 0F;

            timeDistanceAni.SetValueArea(0F, 0F);
            flashBackArea = Vector2.zero;
        }
        else if (typeCode == CameraType.Orbit)
        {
            timeDistanceAni.interPara = 0.1F;
            timeDistanceAni.Value = ClickThreshold;

            timeDistanceAni.SetValueArea(5F, 30F);
            flashBackArea = new Vector2(5F, 30F);


            camDir = Vector3.forward;
            timeFovAni.Value = 50F;
            NowPos = new Vector3(0F, 0F, 0F);
            cameraTm.rotation = Quaternion.LookRotation(camDir);
        }
    }

    string debugMsg = "TestPosition";
    public string DebugMsg
    {
        get { return debugMsg; }
    }

    // 相機屬性
    Transform cameraTm; // 本尊
    Camera cameraObj;
    CameraType typeCode; // 相機工作模式
    public CameraType CameraWorkType
    {
        get { return typeCode; }
        // Setting the same mode does nothing. Leaving LookAt moves the pivot by the current
        // distance along camDir and zeroes the distance and its range. Leaving Orbit changes only
        // the mode.
        set
        {
            if (typeCode == value)
                return;
            if (typeCode == CameraType.Orbit)
            {

            }
            else if (typeCode == CameraType.LookAt)
            {
                nowCamPos += camDir * timeDistanceAni.Value;
                timeDistanceAni.Value = 0F;
                timeDistanceAni.SetValueArea(0F, 0F);
            }
            typeCode = value;
        }
    }

    bool flagLockOperate = false;
    public bool FlagLockOperate
    {
        get { return flagLockOperate; }
        // Writes nowOperate directly rather than through NowOperate, so flagActed keeps its value.
        set
        {
            flagLockOperate = value;
            nowOperate = CameraActCode.None;
        }
    }

    // 相機距離
    const float ClickThreshold = 10; // 容忍按壓誤差
    /// <summary>
    /// UpdateDist pulls the distance target back inside this (lower, upper) range once input stops.
    /// </summary>
    Vector2 flashBackArea; // 指定 y==>x 距離上限==>下限範圍是要閃回彈回去的範圍
    /// <summary>
    /// The getter reads the inset back as flashBackArea.x minus the allowed minimum. The setter
    /// rebuilds the range, inset by value from both ends of the allowed range. If the two insets
    /// would meet or cross, both bounds collapse to the midpoint. Example with range 5..30: value 3
    /// gives 8..27, and value 15 gives 17.5..17.5.
    /// </summary>
    public float FlashBackDist
    {
        get { return flashBackArea.x - timeDistanceAni.ValueArea.x; }
        set
        {
            flashBackArea = timeDistanceAni.ValueArea;
            float lenLimit = flashBackArea.y - flashBackArea.x;
            // y == 大 ==> x == 小(小才是大絕對值)
            if (value * 2F >= lenLimit) //如果Rate*2大於該限制 則Value設為主體數值的一半
            {
                flashBackArea.x += lenLimit * 0.5F;
                flashBackArea.y = flashBackArea.x;
            }
            else
            {
                flashBackArea.x = timeDistanceAni.ValueArea.x + value;
                flashBackArea.y = timeDistanceAni.ValueArea.y - value;
            }
        }
    }

    float flashBackRate = 0F;
    public float DistFlashBackRate
    {
        get { return flashBackRate; }
        set { flashBackRate = value; }
    }

    protected TimeMachineMk2 timeDistanceAni;
    /// <summary>
    /// Sets Rate interpolation with 0.1 and a zero flashback inset, which copies the distance
    /// animator's current range into flashBackArea.
    /// </summary>
    void DistInit()
    {
        timeDistanceAni.InterMethod = InterpolationMethod.Rate;
        timeDistanceAni.interPara = 0.1F;
        FlashBackDist = 0;

    }
    /// <summary>
    /// Advances the distance animation. Then, only while there is no touch or key and flashBackRate
    /// is positive, it retargets a distance target outside flashBackArea to the nearer bound,
    /// passing flashBackRate to ToValue.
    /// </summary>
    private void UpdateDist()
    {
        timeDistanceAni.UpdateMe();
        // 当没有触控输入的时候且闪回的比例大于0
        if (InputManagerV2.NowHaveTouch == false && !Input.anyKey && flashBackRate > 0)
        {
            if (timeDistanceAni.TargetValue < flashBackArea.x)
                timeDistanceAni.ToValue(this.flashBackArea.x, flashBackRate);
            if (timeDistanceAni.TargetValue > flashBackArea.y)
                timeDistanceAni.ToValue(this.flashBackArea.y, flashBackRate);
        }
    }
    public float NowDistance
    {
        get { return timeDistanceAni.Value; }
        set { timeDistanceAni.Value = value; }
    }
    public bool FlagDistLimitArea
    {
        get { return timeDistanceAni.FlagAreaLimit; }
        set { timeDistanceAni.FlagAreaLimit = value; }
    }
    /// <summary>
    /// Keeps the flashback inset across a range change: the inset is read against the old range,
    /// the range is replaced, and the inset is reapplied. Example: inset 3 with a new range 0..20
    /// gives a flashback range of 3..17.
    /// </summary>
    public void SetCamDistanceLimit(float min, float max)
    {
        float tmpFlashBackDist = FlashBackDist;
        timeDistanceAni.SetValueArea(min, max);
        FlashBackDist = tmpFlashBackDist;
    }
    // 動畫改變距離的內插方式
    public void DistChangeInterpolation(InterpolationMethod method, float para)
    {
        timeDistanceAni.InterMethod = method;
        timeDistanceAni.interPara = para;
    }
    /// <summary>
    /// Switches distance interpolation to Hermite before starting the timed change, overwriting any
    /// method chosen by DistChangeInterpolation.
    /// </summary>
    public void AniDistance(float tarDis, float inTime)
    {
        timeDistanceAni.InterMethod = InterpolationMethod.Hermite;
        timeDistanceAni.SetMe(inTime, tarDis);
    }

    // 震動
    Vector2 shakeDegree = Vector2.zero;
    TimeMachine timeShake;
    TimeMachine timeShakeFrequence;
    Vector3 lastShakeFix;
    Vector3 shakeFix;
    InterpolationMethod shakeInterMethod;
    Vector2 shakeInterPara;
    public void InitShake()
    {
        shakeDegree = Vector2.zero;
        timeShake.ResetTime();
        timeShakeFrequence.ResetTime();
        lastShakeFix = Vector3.zero;
        shakeFix = Vector3.zero;
        shakeInterMethod = InterpolationMethod.Hermite;
        shakeInterPara = Vector2.zero;
    }
    /// <summary>
    /// inTime is the total shake duration and frequence the interval between new random offsets;
    /// both offsets restart at zero.
    /// </summary>
    public void AniShakeMe(Vector2 degree, float inTime, float frequence, Vector2 DecalDegree)
    {
        shakeDegree = degree;
        timeShake.SetTime(inTime);
        timeShakeFrequence.SetTime(frequence);

        shakeFix = Vector3.zero;
        lastShakeFix = Vector3.zero;
    }
    /// <summary>
    /// While the shake timer runs, a new offset is drawn each time the frequency timer expires, and
    /// that timer is rewound. shakeFix then closes half its gap to that offset per frame until
    /// within 0.01. When the shake timer ends, both offsets drop to zero at once.
    /// </summary>
    public void UpdateShake()
    {
        timeShake.UpdateMe();
        if (timeShake.InTime == true)
        {
            timeShakeFrequence.UpdateMe();
            if (timeShakeFrequence.InTime == false)
            {
                // Random.Range with int arguments excludes the maximum, so each value is 0..99.
                // After subtracting 50 it is -50..49, and times 0.02 that gives -1..0.98 of the
                // degree. Example: 75 becomes 25, and with degree.x 0.5 the x offset is 0.25.
                int tmpX = Random.Range(0, 100);
                int tmpY = Random.Range(0, 100);
                tmpX -= (50);
                tmpY -= (50);

                lastShakeFix.x = 0.02f * tmpX * shakeDegree.x;
                lastShakeFix.y = 0.02f * tmpY * shakeDegree.y;

                timeShakeFrequence.RewindTime();
            }
            if ((lastShakeFix - shakeFix).magnitude > 0.01f)
            {
                shakeFix += ((lastShakeFix - shakeFix) * 0.5f);
            }
        }
        else
        {
            lastShakeFix = Vector3.zero;
            shakeFix = Vector3.zero;
        }
    }
    /// <summary>
    /// Resets only the duration timer; UpdateShake clears the offsets once that timer reports it is
    /// not running.
    /// </summary>
    public void StopShake()
    {
        timeShake.ResetTime();
    }

    // 移動
    // 相機方向
    Vector3 camDir;
    public Vector3 CameraDir
    {
        get { return camDir; }
    }

    // 移動觸感讓使用者覺得快或慢
    float moveSpdRate;
    public float MoveSpdRate
    {
        get { return moveSpdRate; }
        set { moveSpdRate = value; }
    }

    // 縮放感讓使用者覺得快或慢
    float zoomSpdRate;
    public float ZoomSpdRate
    {
        get { return zoomSpdRate; }
        // Capped at 2 with no lower bound; UpdateOperate uses it to scale pinch zoom.
        set
        {
            zoomSpdRate = value;
            if (zoomSpdRate > 2F)
                zoomSpdRate = 2F;
        }
    }

    Vector3 nowCamPos;    // 目前相機位置
    Vector3 startCamPos;  // 移動初始位置 
    Vector3 tarCamPos;    // 目標位置
    public Vector3 NowPos
    {
        get { return nowCamPos; }
        // Sets current, start and target together, so no easing toward an old target follows the
        // jump.
        set
        {
            nowCamPos = value;
            tarCamPos = value;
            startCamPos = value;
        }
    }
    private TimeMachine timeMoveAni;

    InterpolationMethod moveInterMethod;  // 移動方式
    float moveInterPara; // 內插參數
    /// <summary>
    /// Defaults to Const easing: each frame the camera covers 5 * deltaTime * 0.95 of the remaining
    /// gap.
    /// </summary>
    void InitCameraMove()
    {
        moveInterMethod = InterpolationMethod.Const;
        moveInterPara = 5F;
    }
    public void SetMoveInterMethod(InterpolationMethod method, float para)
    {
        moveInterMethod = method;
        moveInterPara = para;
    }
    /// <summary>
    /// Does nothing once within 0.01 of the target. While the move timer's rate lies in (0,1],
    /// Hermite and Linear interpolate from startCamPos with the smoothed or plain rate, and Const
    /// and Rate stand still. Outside that window, Const and Rate step a fraction of the remaining
    /// distance each frame, and Hermite and Linear stand still.
    /// </summary>
    void UpdateCameraMove()
    {
        Vector3 tarDir = tarCamPos - nowCamPos;
        float tarDis = tarDir.magnitude;
        if (tarDis > 0.01F)
        {
            tarDir.Normalize();
            timeMoveAni.UpdateMe();
            // 如果在動畫行程内執行動畫
            if (timeMoveAni.Rate > 0 && timeMoveAni.Rate <= 1F)
            {
                // Hermite || Linear
                if (moveInterMethod == InterpolationMethod.Hermite)
                {
                    nowCamPos = startCamPos + (tarCamPos - startCamPos) * timeMoveAni.SmoothRate;
                }
                else if (moveInterMethod == InterpolationMethod.Linear)
                {
                    nowCamPos = startCamPos + (tarCamPos - startCamPos) * timeMoveAni.Rate;
                }
            }
            else
            {
                // Const || Rate
                if (moveInterMethod == InterpolationMethod.Const)
                {
                    // Example: para 5 at deltaTime 0.02 moves 0.095 of the remaining distance this
                    // frame.
                    tarDis *= (moveInterPara * Time.deltaTime * 0.95F);
                    nowCamPos += (tarDir * tarDis);
                }
                else if (moveInterMethod == InterpolationMethod.Rate)
                {
                    // Rate scales by a further 15. With the 0.99 set when a drag starts and
                    // deltaTime 0.016, the step is about 0.226 of the remaining distance.
                    tarDis *= (Time.deltaTime * moveInterPara * 15F * 0.95F);
                    nowCamPos += (tarDir * tarDis);
                }
            }
        }
    }

    bool flagLimitCircle = false;
    public bool FlagLimitCircle
    {
        get { return flagLimitCircle; }
        set { flagLimitCircle = value; }
    }
    Vector3 moveOriginPos;
    float circleRadius;
    float circleMaxRadius;
    bool flagLimitMove = false;
    float posFlashbackLength = 0;

    /// <summary>
    /// Also snaps the target to the origin, so the camera eases there on the following updates. In
    /// UpdateFixLimit, radius is a soft bound pulled back only with no finger down, and maxRadius
    /// is a hard bound.
    /// </summary>
    public void SetMoveLimitCircle(Vector3 origin, float radius, float maxRadius)
    {
        moveOriginPos = origin;
        tarCamPos = origin;
        circleRadius = radius;
        circleMaxRadius = maxRadius;
        flagLimitCircle = true;
    }
    // x Area應為相機Right方向上座標  y Area應為相機up方向上座標
    public void SetMoveLimitArea(Vector2 xPos, Vector2 yPos, Vector2 zPos)
    {
        moveOriginPos = this.nowCamPos;
        float tmpLen, tmpValue;
        tmpLen = (moveOriginPos + cameraTm.right * xPos.x).x;
        tmpValue = (moveOriginPos + cameraTm.right * xPos.y).x;
        if (tmpLen > tmpValue)
        {
            float tmp = tmpLen;
            tmpLen = tmpValue;
            tmpValue = tmp;
        }
        areaMin.x = tmpLen;
        areaMax.x = tmpValue;

        tmpLen = (moveOriginPos + cameraTm.up * yPos.x).y;
        tmpValue = (moveOriginPos + cameraTm.up * yPos.y).y;
        if (tmpLen > tmpValue)
        {
            float tmp = tmpLen;
            tmpLen = tmpValue;
            tmpValue = tmp;
        }
        areaMin.y = tmpLen;
        areaMax.y = tmpValue;

        tmpLen = (moveOriginPos + cameraTm.forward * zPos.x).z;
        tmpValue = (moveOriginPos + cameraTm.forward * zPos.y).z;
        if (tmpLen > tmpValue)
        {
            float tmp = tmpLen;
            tmpLen = tmpValue;
            tmpValue = tmp;
        }
        areaMin.z = tmpLen;
        areaMax.z = tmpValue;

        flagLimitMove = true;
    }
    public void SetMoveUnlimit()
    {
        flagLimitMove = false;
    }
    public float PosFlashbackLength
    {
        get { return posFlashbackLength; }
        set { posFlashbackLength = value; }
    }

    /// <summary>
    /// Clamps tarCamPos, not the current position; UpdateCameraMove then eases toward the clamped
    /// value. Whenever the target is clamped, startCamPos shifts by the same amount. A drag that
    /// builds its target from startCamPos therefore stops accumulating past the edge and moves back
    /// as soon as the finger does.
    /// </summary>
    public void UpdateFixLimit()
    {
        if (flagLimitMove)
        {
            if (tarCamPos.x <= areaMin.x)
            {
                startCamPos.x -= (tarCamPos.x - areaMin.x);
                tarCamPos.x = areaMin.x;
            }
            else if (tarCamPos.x >= areaMax.x)
            {
                startCamPos.x += (areaMax.x - tarCamPos.x);
                tarCamPos.x = areaMax.x;
            }
            // With no touch, x and z (not y) are drawn 90% of the way back to a band
            // posFlashbackLength inside the box each frame. Example: min 0, length 2, target 0
            // moves to 1.8.
            if (InputManagerV2.NowHaveTouch == false)
            {
                if (tarCamPos.x < (areaMin.x + posFlashbackLength))
                {
                    tarCamPos.x += (areaMin.x + posFlashbackLength - tarCamPos.x) * 0.9f;
                }
                else if (tarCamPos.x > (areaMax.x - posFlashbackLength))
                {
                    tarCamPos.x -= (tarCamPos.x - areaMax.x + posFlashbackLength) * 0.9f;
                }
            }

            if (tarCamPos.y <= areaMin.y)
            {
                startCamPos.y += (areaMin.y - tarCamPos.y);
                tarCamPos.y = areaMin.y;
            }
            else if (tarCamPos.y >= areaMax.y)
            {
                startCamPos.y += (areaMax.y - tarCamPos.y);
                tarCamPos.y = areaMax.y;
            }

            if (tarCamPos.z <= areaMin.z)
            {
                startCamPos.z -= (tarCamPos.z - areaMin.z);
                tarCamPos.z = areaMin.z;
            }
            else if (tarCamPos.z >= areaMax.z)
            {
                startCamPos.z += (areaMax.z - tarCamPos.z);
                tarCamPos.z = areaMax.z;
            }
            if (InputManagerV2.NowHaveTouch == false)
            {
                if (tarCamPos.z < (areaMin.z + posFlashbackLength))
                {
                    tarCamPos.z += ((areaMin.z + posFlashbackLength - tarCamPos.z) * 0.9f);
                }
                else if (tarCamPos.z > (areaMax.z - posFlashbackLength))
                {
                    tarCamPos.z -= ((tarCamPos.z - areaMax.z + posFlashbackLength) * 0.9f);
                }
            }


        }
        // difLen is measured once, before the soft pull. Example: radius 10, max 15, target 20
        // away with no touch. The soft pull moves it to 11, then the hard clamp sets it to exactly
        // 15 from the origin and shifts startCamPos back by 5.
        if (flagLimitCircle)
        {
            Vector3 difDir = tarCamPos - moveOriginPos;
            float difLen = difDir.magnitude;
            if ((InputManagerV2.NowTouchCount == 0) && (difLen > circleRadius))
            {
                difDir.Normalize();
                tarCamPos -= (difDir * ((difLen - circleRadius) * 0.9F));
            }
            if (difLen > circleMaxRadius)
            {
                difDir.Normalize();
                startCamPos -= (difDir * (difLen - circleMaxRadius));
                difLen = circleMaxRadius;
                tarCamPos = moveOriginPos + difDir * difLen;
            }

        }
    }

    // 旋轉
    InterpolationMethod rotInterMethod;
    float rotInterPara;

    bool flagLimitY = false;
    float baseRotY = 0;
    bool checkRevertFlag = false;
    Vector2 rotLimitZ;

    public void SetRotXLimit(Vector2 limitValue)
    {
        flagLimitX = true;
        rotLimitX = limitValue;
    }
    public void RotXUnlimit()
    {
        flagLimitX = false;
    }
    /// <summary>
    /// limitValue gives how far yaw may turn each way from the current yaw. Orbit subtracts y for
    /// the low bound and adds x for the high bound; other modes use the opposite signs. Both bounds
    /// wrap into 0..360, and a gap over 180 marks the range as crossing 0. Example: Orbit, yaw 10,
    /// limit (30, 30) gives 340 and 40. checkRevertFlag is then set, and Rotate accepts 340..360
    /// and 0..40.
    /// </summary>
    public void SetRotYLimit(Vector2 limitValue)
    {
        flagLimitY = true;
        baseRotY = cameraTm.rotation.eulerAngles.y;

        if (typeCode == CameraType.Orbit)
        {
            rotLimitY.x = baseRotY - limitValue.y;
            rotLimitY.y = baseRotY + limitValue.x;
        }
        else
        {
            rotLimitY.x = baseRotY + limitValue.y;
            rotLimitY.y = baseRotY - limitValue.x;
        }
        if (rotLimitY.x < 0)
            rotLimitY.x += 360F;
        if (rotLimitY.x >= 360F)
            rotLimitY.x -= 360F;
        if (rotLimitY.y < 0)
            rotLimitY.y += 360F;
        if (rotLimitY.y >= 360F)
            rotLimitY.y -= 360F;
        if (Mathf.Abs(rotLimitY.x - rotLimitY.y) > 180F)
            checkRevertFlag = true;
        else
            checkRevertFlag = false;
    }
    public void RotYUnlimit()
    {
        flagLimitY = false;
    }

    Vector3 fromRotation;
    Vector3 targetRotation;
    Vector3 nowRot;
    TimeMachine timeRotateAni;
    Vector2 lastOneOffsetPos;
    Vector2 lastTwoOffsetPos;
    /// <summary>
    /// addRot is relative to the transform's current Euler angles. With force, SetRot copies the
    /// target into nowRot at once and no timer starts; the transform follows on the next
    /// UpdateAniRotate.
    /// </summary>
    public void AniRotate(Vector3 addRot, float inTime, bool force = false)
    {
        fromRotation = cameraTm.rotation.eulerAngles;
        targetRotation = fromRotation + addRot;

        if (force == false)
            timeRotateAni.SetTime(inTime);
        else
            SetRot();
    }
    /// <summary>
    /// Also overwrites camDir immediately. DeltaAngle makes the turn take the short way: from yaw
    /// 350 toward 10 the delta is 20, so the target is 370.
    /// </summary>
    private void ViewLookTo(Vector3 viewDir, float inTime)
    {
        viewDir.Normalize();
        camDir = viewDir;
        fromRotation = cameraTm.rotation.eulerAngles;
        Quaternion tmpRot = Quaternion.LookRotation(camDir);
        targetRotation = tmpRot.eulerAngles;
        targetRotation.x = fromRotation.x + Mathf.DeltaAngle(fromRotation.x, targetRotation.x);
        targetRotation.y = fromRotation.y + Mathf.DeltaAngle(fromRotation.y, targetRotation.y);
        timeRotateAni.SetTime(inTime);
    }
    private void SetRot()
    {
        nowRot.y = targetRotation.y;
        nowRot.x = targetRotation.x;
    }
    /// <summary>
    /// While the timer runs, pitch and yaw lerp from fromRotation. Afterwards, a remaining gap over
    /// 0.01 closes by 10% per frame. The ±90 shift is applied to both pitch values and cancels, so
    /// pitch moves the same 10% as yaw. The transform is rewritten on every call, and camDir is
    /// refreshed for BaseUpdate's final placement.
    /// </summary>
    private void UpdateAniRotate()
    {
        if (timeRotateAni.UpdateMe() == true)
        {
            // 如果是在動畫階段
            nowRot.y = Mathf.Lerp(fromRotation.y, targetRotation.y, timeRotateAni.Rate);
            nowRot.x = Mathf.Lerp(fromRotation.x, targetRotation.x, timeRotateAni.Rate);
        }
        else if ((targetRotation - nowRot).magnitude > 0.01F)
        {
            // 動畫已測試,無法校正位置階段
            nowRot.x += 90F;
            targetRotation.x += 90F;
            nowRot.x = nowRot.x + (targetRotation.x - nowRot.x) * 0.1F;
            nowRot.x -= 90F;
            targetRotation.x -= 90F;

            nowRot.y = Mathf.Lerp(nowRot.y, targetRotation.y, 0.1F);
        }
        cameraTm.rotation = Quaternion.Euler(nowRot);
        camDir = cameraTm.forward;
    }

    public Vector3 Rotation
    {
        get { return cameraTm.rotation.eulerAngles; }
        set
        {
            // Sets current, start and target together, so no easing follows.
            nowRot = value;
            fromRotation = nowRot;
            targetRotation = nowRot;
            cameraTm.rotation = Quaternion.Euler(nowRot);
        }
    }
    /// <summary>
    /// Builds the target from fromRotation, which NowOperate anchors to nowRot when a Rotate
    /// operation begins, so x and y are offsets from that anchor. Positive y turns yaw negative.
    /// While a script is active (nowActIndex not -1), both are first divided by DotMmSize.
    /// </summary>
    public void Rotate(float x, float y)
    {
        if (nowActIndex != -1)
        {
            x /= InputManagerV2.DotMmSize;
            y /= InputManagerV2.DotMmSize;
        }
        Vector3 tmpTargetRotation = fromRotation + new Vector3(x, -(y), 0);


        // When the target crosses a bound, fromRotation shifts by the excess too. Continuing the
        // same drag then stays at the bound, and reversing moves away at once.
        if (flagLimitX)
        {
            if (tmpTargetRotation.x > rotLimitX.x)
            {
                fromRotation.x += (rotLimitX.x - tmpTargetRotation.x);
                tmpTargetRotation.x = rotLimitX.x;
            }
            if (tmpTargetRotation.x < rotLimitX.y)
            {
                fromRotation.x += (rotLimitX.y - tmpTargetRotation.x);
                tmpTargetRotation.x = rotLimitX.y;
            }
        }
        // The candidate yaw is wrapped into 0..360 before testing. checkFlag is true when yaw is
        // allowed: between the bounds normally, or outside the band between them when the range
        // crosses 0.
        if (flagLimitY)
        {
            if (tmpTargetRotation.y < 0)
                tmpTargetRotation.y += 360F;
            if (tmpTargetRotation.y > 360F)
                tmpTargetRotation.y -= 360F;
            bool checkFlag = false;
            if (checkRevertFlag == false)
                checkFlag = (tmpTargetRotation.y < rotLimitY.y && tmpTargetRotation.y > rotLimitY.x);
            else
                checkFlag = !(tmpTargetRotation.y < rotLimitY.x && tmpTargetRotation.y > rotLimitY.y);

            if (checkFlag == false)
            {
                // The nearer bound is chosen by plain absolute difference, and fromRotation shifts
                // by the same correction as in the pitch clamp.
                if (Mathf.Abs(tmpTargetRotation.y - rotLimitY.x) > Mathf.Abs(tmpTargetRotation.y - rotLimitY.y))
                {
                    fromRotation.y += (rotLimitY.y - tmpTargetRotation.y);
                    tmpTargetRotation.y = rotLimitY.y;
                }
                else
                {
                    fromRotation.y -= (tmpTargetRotation.y - rotLimitY.x);
                    tmpTargetRotation.y = rotLimitY.x;
                }
            }
        }
        tmpTargetRotation.z = 0;
        targetRotation = tmpTargetRotation;
    }

    public void ViewLockAt(Transform targetObj, float lockTime)
    {
        if (typeCode == CameraType.LookAt)
        {
        }
    }


    // Fov動態
    protected TimeMachineMk2 timeFovAni;
    public float NowFov
    {
        get { return timeFovAni.Value; }
        set
        {
            // A zero-time SetMe sets the animator value, and the lens is written directly so the
            // change shows this frame.
            timeFovAni.SetMe(0F, value);
            cameraObj.fieldOfView = value;
        }
    }
    public void SetFovAni(float tarFov, float inTime)
    {
        timeFovAni.InterMethod = InterpolationMethod.Hermite;
        timeFovAni.SetMe(inTime, tarFov);
    }

    public void UpdateFov()
    {
        // The lens is written only when UpdateMe returns true.
        if (timeFovAni.UpdateMe())
            cameraObj.fieldOfView = timeFovAni.Value;
    }


    CameraActCode nowOperate = CameraActCode.None;
    protected bool flagActed = false;
    public bool FlagActed
    {
        get { return flagActed; }
    }
    public CameraActCode NowOperate
    {
        get { return nowOperate; }
        // flagActed is cleared on every write, including a repeat of the current value, which then
        // returns early. Move codes anchor start and target at the current position, and Rotate
        // anchors from and target at nowRot. Later drag offsets are measured from these anchors.
        // Codes without a case leave nowOperate unchanged, and only None sets flagActed.
        set
        {
            flagActed = false;
            // 沒有變更時不要跑以下程序
            if (nowOperate == value)
                return;
            switch (value)
            {
                case CameraActCode.MoveAlignGroundPlane:
                case CameraActCode.MoveAlignViewPlane:
                    startCamPos = nowCamPos;
                    tarCamPos = nowCamPos;
                    nowOperate = value;
                    break;
                case CameraActCode.Rotate:
                    fromRotation = nowRot;
                    targetRotation = nowRot;
                    nowOperate = value;
                    break;
                case CameraActCode.AniChangeFov:
                    timeFovAni.Still();	// 先把lerp values設起來
                    nowOperate = value;
                    break;
                case CameraActCode.AniChangeDistance:
                    timeDistanceAni.Still();
                    nowOperate = value;
                    break;

                // 當操作是空, 後續可以更動flag
                case CameraActCode.None:
                    nowOperate = value;
                    flagActed = true;
                    break;
            }
        }
    }
    bool flagTouchInUI = false;
    public bool FlagTouchInUI
    {
        get { return flagTouchInUI; }
        set { flagTouchInUI = value; }
    }

    float intervalTime = 0f;
    protected bool flagInterruptByUserOperate;
    /// <summary>
    /// Runs only when operation is unlocked, the touch is not flagged as in UI, and user
    /// interruption is allowed. A first finger down starts a ground-plane drag with Rate 0.99, and
    /// zero touches end any operation. A one-finger Moving step turns the offset since first down
    /// into a move scaled by ToleranceValue * 0.15 * moveSpdRate. Two or more fingers offset the
    /// distance target by the pinch zoom.
    /// </summary>
    protected virtual void UpdateOperate()
    {
        if (flagLockOperate == false && flagTouchInUI == false
            && flagInterruptByUserOperate == true)
        {
            if (InputManagerV2.FlagTouchedInUI == false)
            {
                //當有觸控或是有按鍵則開始執行操作
                if (InputManagerV2.NowHaveTouch == true || Input.anyKey == true)
                {
                    // 第一指觸控判斷用作Move切換
                    if ((InputManagerV2.NowHaveTouch == true && InputManagerV2.TouchState(0) == TouchStep.FirstDown) && InputManagerV2.FlagTouchedInUI == false)
                    {
                        ActionBreak();
                        NowOperate = CameraActCode.MoveAlignGroundPlane;
                        SetMoveInterMethod(InterpolationMethod.Rate, 0.99F);
                    }
                    else
                    {	// 當判斷已經放開時  校正狀態
                        if (InputManagerV2.NowHaveTouch == false)
                            NowOperate = CameraActCode.None;
                    }
                }
            }

            //當沒有觸控瞬間取消目前拖曳操作
            if (InputManagerV2.NowTouchCount == 0)
                NowOperate = CameraActCode.None;

            //根據不同的NowOperate來做拉進拉遠左右移、或是旋轉
            switch (nowOperate)
            {
                case CameraActCode.Rotate:
                    // ClickThreshold (10) acts as a dead zone, so a tap does not rotate; the
                    // drag's y drives pitch and its x drives yaw.
                    if (InputManagerV2.GetDownOffsetPos(0).magnitude > ClickThreshold
                        && InputManagerV2.FlagHaveTwoTouched == false)
                    {
                        Vector3 tmpRotSpeed = (Vector3)InputManagerV2.GetDownOffsetPos(0);
                        Rotate(-tmpRotSpeed.y, -tmpRotSpeed.x);
                        flagActed = true;
                    }
                    break;
            }

            if (InputManagerV2.NowSectionStep(0) == TouchStep.Moving
                && InputManagerV2.FlagHaveTwoTouched == false)
            {
                Vector3 offPos = InputManagerV2.GetNowDownPos(0) - InputManagerV2.GetFirstDownPos(0);
                if (offPos != Vector3.zero)
                {
                    float MoveThreshold = (InputManagerV2.ToleranceValue * 0.15F) * moveSpdRate;

                    switch (nowOperate)
                    {
                        case CameraActCode.MoveAlignGroundPlane:
                            // Ground-plane moves use the negated offset; view-plane moves use it
                            // as is.
                            MoveAlignGroundPlane(-(offPos.x) * MoveThreshold, -(offPos.y) * MoveThreshold, 0);
                            flagActed = true;
                            break;
                        case CameraActCode.MoveAlignViewPlane:
                            MoveAlignViewPlane((offPos.x) * MoveThreshold, (offPos.y) * MoveThreshold, 0);
                            flagActed = true;
                            break;
                    }
                    if (flagInterruptByUserOperate == true)
                        ActionBreak();
                }
            }
            if (InputManagerV2.NowTouchCount > 1)
            {
                flagActed = true;
                // Example: zoom 100 with zoomSpdRate 1 and ToleranceValue 1 offsets the distance
                // by 1.
                timeDistanceAni.OffsetValue(
                        InputManagerV2.GetTwoTouchZoom() * 0.01F * zoomSpdRate * InputManagerV2.ToleranceValue,
                        0.95F);
                if (flagInterruptByUserOperate == true)
                    ActionBreak();
            }
        }
    }

    public virtual void UpdateMe()
    {
        UpdateOperate();
        BaseUpdate();
    }

    /// <summary>
    /// Order matters here. Script actions set new targets first, limits clamp those targets before
    /// movement eases toward them, and UpdateAniRotate refreshes camDir before the final placement.
    /// That placement puts the camera distance units behind the pivot along camDir, plus shake:
    /// pivot (0,0,0), camDir (0,0,1) and distance 10 give (0,0,-10).
    /// </summary>
    protected void BaseUpdate()
    {
        UpdateAction();
        UpdateFixLimit();	// 相機基本指令
        UpdateCameraMove();
        UpdateFov();
        UpdateAniRotate();
        UpdateShake();
        UpdateDist();

        // 更新相機位置
        cameraTm.position = nowCamPos - (timeDistanceAni.Value * camDir) + shakeFix;
    }

    void SaveSnapShot()
    {

    }

    /// <summary>
    /// Rate moves nowValue by the fraction para toward toValue. Linear and Hermite take the
    /// fraction time.x / time.y from fromValue, and Hermite reshapes it as 3t² - 2t³, so 0.25
    /// becomes 0.15625. Other methods return 0.
    /// </summary>
    float GetInterValue(float fromValue, float toValue, float nowValue, InterpolationMethod method, float para, Vector2 time)
    {
        // 根據method,來內插 nowValue 至 toValue之間
        float valueFix = 0F;
        if (method == InterpolationMethod.Rate)
            valueFix = nowValue + (toValue - nowValue) * para;
        else if (method == InterpolationMethod.Linear || method == InterpolationMethod.Hermite)
        {// value = fromValue + (toValue - fromValue) * time
            float realTime = time.x / time.y;
            if (method == InterpolationMethod.Hermite)
            {
                realTime = realTime * realTime * (3 - 2 * realTime);
                Debug.Log("In hermite");
            }
            Debug.Log("Rate:" + realTime);
            valueFix = fromValue + (toValue - fromValue) * realTime;
        }

        return valueFix;
    }



    /// <summary>
    /// Targets startCamPos plus x along the camera's right and y along its up, so x and y are
    /// offsets from the drag anchor. While a script is active, both are multiplied by DotMmSize.
    /// </summary>
    public void MoveAlignViewPlane(float x, float y, float inTime)
    {
        if (nowActIndex != -1)
        {
            x *= InputManagerV2.DotMmSize;
            y *= InputManagerV2.DotMmSize;
        }
        Vector3 FixDir = this.cameraTm.right * x;
        Vector3 FixDir2 = this.cameraTm.up * y;
        tarCamPos = this.startCamPos + FixDir + FixDir2;
        timeMoveAni.SetTime(inTime);
    }

    /// <summary>
    /// Right and forward are flattened to the horizontal and renormalized, so moves keep the height
    /// whatever the pitch. Outside a script the offsets are divided by DotMmSize; inside one they
    /// are used as given.
    /// </summary>
    public void MoveAlignGroundPlane(float x, float y, float inTime)
    {
        // 往相機對應的地面方向移動
        Vector3 FixDir = this.cameraTm.right;
        FixDir.y = 0F;
        FixDir.Normalize();

        // 往相機對應的地面方向移動
        Vector3 FixDir2 = this.cameraTm.forward;
        FixDir2.y = 0F;
        FixDir2.Normalize();

        if (nowActIndex == -1)
        {
            tarCamPos = this.startCamPos + FixDir2 * (y / InputManagerV2.DotMmSize) + FixDir * (x / InputManagerV2.DotMmSize);
        }
        else
        {
            tarCamPos = this.startCamPos + FixDir2 * (y) + FixDir * (x);

        }

        timeMoveAni.SetTime(inTime);
    }

    /// <summary>
    /// Anchors the start at the current position, so a timed Hermite or Linear move runs from here
    /// to tarPos.
    /// </summary>
    public void AniMove(Vector3 tarPos, float inTime)
    {
        tarCamPos = tarPos;
        startCamPos = nowCamPos;
        timeMoveAni.SetTime(inTime);
    }

    #region Action
    /// <summary>
    /// -1 means no script is running. Rotate and both Move methods also read it to pick their unit
    /// scaling.
    /// </summary>
    int nowActIndex = -1;
    List<CameraAction> actList = new List<CameraAction>();

    /// <summary>
    /// Keeps the caller's list object itself, which DoAction clears when the script finishes. The
    /// Linear move method set here is replaced by Hermite when the list is not empty.
    /// </summary>
    public void StartAction(List<CameraAction> ac, bool canInterrupt)
    {
        actList = ac;
        moveInterMethod = InterpolationMethod.Linear;
        StartAction(canInterrupt);
    }
    public void AddAction(CameraAction newAction)
    {
        actList.Add(newAction);

    }
    /// <summary>
    /// An empty list starts nothing. Otherwise the first action waits its delay, and all four
    /// interpolation methods reset to Hermite until a Set...InterMethod action changes them.
    /// </summary>
    public void StartAction(bool canInterrupt)
    {
        if (actList.Count > 0)
        {
            nowActIndex = 0;
            intervalTime = actList[0].delay;
            flagInterruptByUserOperate = canInterrupt;

            // Ani value
            moveInterMethod = InterpolationMethod.Hermite;
            rotInterMethod = InterpolationMethod.Hermite;
            timeFovAni.InterMethod = InterpolationMethod.Hermite;
            timeDistanceAni.InterMethod = InterpolationMethod.Hermite;
        }
    }

    /// <summary>
    /// Runs at most one action per frame. The delay counts down first, and the action runs on the
    /// frame after it reaches zero or below. Example: delay 0.05 at deltaTime 0.02 goes 0.03, 0.01,
    /// -0.01, then the action runs. When the index equals the count, the script waits until the
    /// move, rotation and distance timers stop, then calls ActionBreak.
    /// </summary>
    private void UpdateAction()
    {
        // 如果動作指針歸零 則 不執行Action
        if (nowActIndex < 0)
            return;

        if (intervalTime > 0)
            intervalTime -= Time.deltaTime;
        else if (actList.Count > 0)
        {
            if (nowActIndex != actList.Count && nowActIndex > -1)
                DoAction();
            else
            {
                if ((timeMoveAni.InTime || timeRotateAni.InTime || timeDistanceAni.InTime) == false)
                    ActionBreak();
            }
        }
    }

    /// <summary>
    /// Stops the script. With flagInterruptByUserOperate false, UpdateOperate also ignores input
    /// until that flag is set again.
    /// </summary>
    void InterruptAction()
    {
        nowActIndex = -1;
        intervalTime = 0;
        flagInterruptByUserOperate = false;
    }

    private void DoAction()
    {
        CameraAction myAct = actList[nowActIndex];

        switch (myAct.actCode)
        {
            case CameraActCode.AniChangeDistance:
                timeDistanceAni.Still();
                // OffsetValue adds para[0] to the current distance; otherwise para[0] is the
                // absolute target.
                if (myAct.actFlag == CameraActionFlag.OffsetValue)
                {
                    AniDistance(myAct.para[0] + timeDistanceAni.Value, myAct.actTime);
                }
                else
                {
                    AniDistance(myAct.para[0], myAct.actTime);
                }
                break;
            case CameraActCode.Rotate:
                Rotate(myAct.para[0], myAct.para[1]);
                break;
            case CameraActCode.AniMoveTo:
                AniMove(new Vector3(myAct.para[0], myAct.para[1], myAct.para[2]), myAct.actTime);
                break;
            case CameraActCode.AniChangeFov:
                // 任何Ani動作必須要先Still才能改變插值法的方向
                timeFovAni.Still();
                SetFovAni(myAct.para[0], myAct.actTime);
                break;
            case CameraActCode.AniSetLookDir:
                ViewLookTo(new Vector3(myAct.para[0], myAct.para[1], myAct.para[2]), myAct.actTime);
                break;
            case CameraActCode.ClearAllDistanceLimit:
                //聚焦吸附關閉
                FlagDistLimitArea = false;
                flashBackRate = 0f;
                break;
            case CameraActCode.MoveAlignGroundPlane:
                MoveAlignGroundPlane(myAct.para[0], myAct.para[1], myAct.actTime);
                break;
            case CameraActCode.MoveAlignViewPlane:
                MoveAlignViewPlane(myAct.para[0], myAct.para[1], myAct.actTime);
                break;
            // Stores intPara - 1 because the increment below follows, so intPara runs next with
            // its own delay. Example: intPara 0 restarts the script.
            case CameraActCode.Goto:
                nowActIndex = myAct.intPara - 1;
                break;
            case CameraActCode.SetMoveInterMethod:
                moveInterMethod = (InterpolationMethod)myAct.intPara;
                moveInterPara = myAct.para[0];
                break;
            case CameraActCode.SetDistanceInterMethod:
                timeDistanceAni.InterMethod = (InterpolationMethod)myAct.intPara;
                timeDistanceAni.interPara = myAct.para[0];
                break;
            case CameraActCode.SetFovInterMethod:
                timeFovAni.InterMethod = (InterpolationMethod)myAct.intPara;
                timeFovAni.interPara = myAct.para[0];
                break;
            case CameraActCode.SetRotateInterMethod:
                rotInterMethod = (InterpolationMethod)myAct.intPara;
                rotInterPara = myAct.para[0];
                break;
        }

        // After the last action, user interruption is re-enabled and the list emptied; nowActIndex
        // stays at the old count, not -1.
        nowActIndex++;
        if (nowActIndex < actList.Count)
        {
            intervalTime = actList[nowActIndex].delay;
        }
        else
        {
            flagInterruptByUserOperate = true;
            actList.Clear();
        }

    }

    protected void ActionBreak()
    {
    }

    #endregion
}
