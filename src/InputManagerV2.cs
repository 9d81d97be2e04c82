/*
 * Tracks touch input as a static service: InitMe must run first to allocate the per-finger
 * TouchSection array and turn the millimetre tolerance into screen dots, and every accessor
 * indexes that array, so calling any of them earlier dereferences null. UpdateMe is then called
 * once per update; it counts touches from Input.touchCount on iOS and Android, or from held or
 * just-released mouse buttons elsewhere. It sets the two-finger and UI flags from that count and
 * then advances every section in index order. The query methods only read the section state that
 * the last UpdateMe left behind, including the pinch delta between the first two sections.
 */
#region using
using UnityEngine;
#endregion usings

/// <summary>
/// 輸入管理員，管理所有手指點用的入控制
/// </summary>
public static class InputManagerV2
{
    #region 除錯Debug資訊

    /// <summary>
    /// 顯示除錯資訊GUI
    /// </summary>
    public static string ShowDebugGUI()
    {
        Rect debugTextRange = new Rect(5, 5, 600, 20);

        //設定最左側文字
        string debugMessage = string.Empty;
        // Builds a multi-line text report rather than drawing anything; the caller decides where
        // to show the returned string.
        debugMessage += "Now have touched: " + NowHaveTouch.ToString() + " TouchCount: " + NowTouchCount.ToString() + "\r\n";
        // Lists every allocated section, not just the ones currently touched, so idle sections
        // appear with their last stored values.
        for (int i = 0; i < touchSections.Length; i++)
        {
            debugMessage += "    Section " + (i + 1).ToString() + " state\r\n";
            debugMessage += "        SectionState: " + touchSections[i].TouchState.ToString() + "\r\n";
            debugMessage += "        NowTouchPos: " + touchSections[i].NowTouchPos.ToString() + "\r\n";
            debugMessage += "        StartTouchPos: " + touchSections[i].StartDownPos.ToString() + "\r\n";
            debugMessage += "        LastMovedStep: " + touchSections[i].LastMovedStep.ToString() + "\r\n";
            debugMessage += "        OffsetToFirstPos: " + touchSections[i].OffsetPosToStart.ToString() + "\r\n";
            debugMessage += "        DownTime: " + touchSections[i].DownTime.ToString() + "\r\n";
        }
        // The zoom shown is the per-update change in finger distance from GetTwoTouchZoom, not an
        // accumulated total.
        float zoomDis = GetTwoTouchZoom();
        debugMessage += "ZoomValue: " + zoomDis.ToString() + "\r\n";
        debugMessage += "HaveTwoTouched: " + flagHaveTwoTouched.ToString() + "\r\n";
        debugMessage += "Dpi: " + Screen.dpi.ToString() + "" + " dotMmSize: " + dotMmSize.ToString() + "\r\n";
        debugMessage += "TorleranceValue: " + toleranceValue.ToString() + "\r\n";

        // The first two sections' offsets are added only when more than one touch was counted.
        if (NowTouchCount > 1)
        {
            debugMessage += "One:" + touchSections[0].OffsetPosToStart + "\r\n";
            debugMessage += "Two:" + touchSections[1].OffsetPosToStart + "\r\n";
        }

        return debugMessage;
    }
    #endregion 除錯Debug資訊

    #region 控制說明Key


    /// <summary>
    /// 輸入點緩衝區數量
    /// </summary>
    public const int BufferCount = 2;

    #region 基本輸入控制

    /// <summary>
    /// 是否開啟輸入功能
    /// </summary>
    static bool flagAcceptInput = false;

    /// <summary>
    /// 是否開啟輸入功能
    /// </summary>
    public static bool FlagAcceptInput
    {
        get { return flagAcceptInput; }
        set { flagAcceptInput = value; }
    }

    /// <summary>
    /// 一dot的長度(mm)
    /// </summary>
    static float dotMmSize = 0;

    /// <summary>
    /// 一dot的長度(mm)
    /// </summary>
    public static float DotMmSize { get { return dotMmSize; } }

    #endregion 基本輸入控制

    #region 緩衝區輸入控制

    /// <summary>
    /// 是否緩衝區輸入
    /// </summary>
    static bool flagBuffTouchPosition = false;

    /// <summary>
    /// 是否緩衝區輸入
    /// </summary>
    public static bool FlagBuffTouchPosition
    {
        get { return flagBuffTouchPosition; }
        set { flagBuffTouchPosition = value; }
    }



    /// <summary>
    /// 判斷為imput的最小長度，單位(mm)
    /// </summary>
    static float toleranceValue = 0f;

    /// <summary>
    /// 判斷為imput的最小長度，單位(mm)
    /// </summary>
    public static float ToleranceValue
    {
        // The setter stores the value as given, while InitMe multiplies its millimetre argument by
        // dotMmSize, so a value set here is compared in whatever unit the caller passes.
        get { return toleranceValue; }
        set { toleranceValue = value; }
    }

    /// <summary>
    /// 緩衝區第一點指標
    /// </summary>
    static int bufferOnePointer = 0;
    #endregion 緩衝區輸入控制

    #region 各部分控制基本點

    /// <summary>
    /// 最大手指支援，請在Init時更改
    /// </summary>
    static TouchSection[] touchSections;

    /// <summary>
    /// 目前現在位置
    /// </summary>
    public static Vector3 NowSectionPos(int index) { return touchSections[index].NowTouchPos; }

    /// <summary>
    /// 目前狀態
    /// </summary>
    public static TouchStep NowSectionStep(int index) { return touchSections[index].TouchState; }

    /// <summary>
    /// 目前偏移值
    /// </summary>
    public static Vector3 NowSectionDeltaPos(int index) { return touchSections[index].LastMovedStep; }

    /// <summary>
    /// 目前Section 按下時間
    /// </summary>
    public static float NowSectionDownTime(int index) { return touchSections[index].DownTime; }

    #endregion 各部分控制基本點

    #region 判斷快速點擊

    /// <summary>
    /// 快速點擊判斷時間，(預設0.5秒)
    /// </summary>
    static float clickCheckInterval = 0.5f;


    /// <summary>
    /// 快速點擊判斷時間，(預設0.5秒)
    /// </summary>
    public static float ClickCheckInterval
    {
        // Seconds, compared against a section's DownTime in SectionFastClick.
        get { return clickCheckInterval; }
        set { clickCheckInterval = value; }
    }

    /// <summary>
    /// 判斷Section的快速點擊，click時間低於ClickCheckInterval時為快速點擊
    /// </summary>
    public static bool SectionFastClick(int index)
    {
        // A fast click is reported only in the LastUp state, and only if the press lasted no
        // longer than clickCheckInterval. For example, with the default 0.5 a DownTime of 0.3
        // gives true, 0.5 still gives true because the test is a strict greater-than, and 0.6
        // gives false.
        if (touchSections[index].TouchState != TouchStep.LastUp)
        {
            return false;
        }
        else if (touchSections[index].DownTime > clickCheckInterval)
        {
            return false;
        }

        return true;
    }


    /// <summary>
    /// 目前觸控在UI區域
    /// </summary>
    static bool flagTouchedInUI = false;

    /// <summary>
    /// 目前觸控在UI區域
    /// </summary>
    public static bool FlagTouchedInUI
    {
        get { return flagTouchedInUI; }
        set { flagTouchedInUI = value; }
    }


    /// <summary>
    /// 判斷Section的L長按
    /// </summary>
    public static bool SectionLongClick(int index)
    {
        // A long click also needs the LastUp state, but it depends only on the section's FlagStill
        // and not on DownTime, so both this and SectionFastClick can be true for the same release.
        if (touchSections[index].TouchState != TouchStep.LastUp)
        {
            return false;
        }
        else if (!touchSections[index].FlagStill)
        {
            return false;
        }

        return true;
    }




    #endregion 判斷快速點擊

    #region 狀態管理判斷
    /// <summary>
    /// 現在螢幕上有觸控點
    /// </summary>
    static bool flagHaveTouch = false;
    /// <summary>
    /// 目前螢幕上存在截至按壓
    /// </summary>
    public static bool NowHaveTouch { get { return flagHaveTouch; } }

    /// <summary>
    /// 目前觸控狀態是雙指
    /// </summary>
    static bool flagHaveTwoTouched = false;

    /// <summary>
    /// 目前觸控狀態是雙指
    /// </summary>
    public static bool FlagHaveTwoTouched { get { return flagHaveTwoTouched; } }

    /// <summary>
    /// 是第一次兩指觸控(0，1都是FirstDown)，檢查時要配合Down使用，結束要關閉
    /// </summary>
    static bool flagFirstTwoTouched = false;

    /// <summary>
    /// 是否是第一次兩指觸控(0，1都是FirstDown)，檢查時要配合Down使用，結束要關閉
    /// </summary>
    public static bool FlagFirstTwoTouched { get { return flagFirstTwoTouched; } }


    /// <summary>
    /// 上次觸控指數
    /// </summary>
    static int lastTouchCount = 0;
    /// <summary>
    /// 上次觸控指數
    /// </summary>
    public static int LastTouchCount { get { return lastTouchCount; } }

    /// <summary>
    /// 目前觸控指數
    /// </summary>
    static int nowTouchCount = 0;

    /// <summary>
    /// 目前觸控指數
    /// </summary>
    public static int NowTouchCount { get { return nowTouchCount; } }

    /// <summary>
    /// 取部分section狀態
    /// </summary>
    public static TouchStep TouchState(int whichOne) { return touchSections[whichOne].TouchState; }

    /// <summary>
    /// 取部分section開始壓下位置
    /// </summary>
    public static Vector3 GetFirstDownPos(int whichOne) { return touchSections[whichOne].StartDownPos; }


    /// <summary>
    /// 取部分section目前壓下位置
    /// </summary>
    public static Vector3 GetNowDownPos(int whichOne) { return touchSections[whichOne].NowTouchPos; }

    /// <summary>
    /// 取部分section壓下偏移位置
    /// </summary>
    public static Vector3 GetDownOffsetPos(int whichOne) { return touchSections[whichOne].OffsetPosToStart; }

    /// <summary>
    /// 取部分section壓下變化量
    /// </summary>
    public static Vector3 GetDownStep(int whichOne) { return touchSections[whichOne].LastMovedStep; }


    /// <summary>
    /// 取部分section壓下時間
    /// </summary>
    public static float GetDownTime(int whichOne) { return touchSections[whichOne].DownTime; }

    /// <summary>
    /// 取兩指變化變化量
    /// </summary>
    public static float GetTwoTouchZoom()
    {
        // Returns how much the distance between the first two sections changed since their last
        // positions: positive when the fingers spread, negative when they pinch. For example, now
        // (0,0) and (30,40) give 50, last (0,0) and (24,32) give 40, so the result is 10. It
        // returns 0 when fewer than two touches are counted.
        if (nowTouchCount > 1)
        {
            Vector3 tempVector3 = touchSections[0].NowTouchPos - touchSections[1].NowTouchPos;      //取得目前點的差異值 
            float distanceNow = tempVector3.magnitude;                                                                                                                        //計算目前長度

            tempVector3 = touchSections[0].LastTouchPos - touchSections[1].LastTouchPos;         //取得上次點的差異值 
            float distanceLast = tempVector3.magnitude;                                                                                                                      //計算目前長度

            return distanceNow - distanceLast;
        }
        return 0;
    }
    static float zoomValue = 0;
    #endregion 狀態管理判斷
    #endregion 控制說明Key

    #region 功能Function
    //*******************************
    //Initiation
    /// <summary>
    /// 開機初始化
    /// </summary>
    public static void InitMe(int maxTouches, float toleranceMm)
    {
        // Turns input on as part of initialisation, so input is accepted by default after InitMe
        // even though the field starts false.
        flagAcceptInput = true;
        // A zero or negative count is raised to one section so the array is never empty.
        if (maxTouches < 1)
        {
            maxTouches = 1;
        }

        touchSections = new TouchSection[maxTouches];
        for (int i = 0; i < maxTouches; i++)
        {
            touchSections[i] = new TouchSection();
        }

        // Screen.dpi divided by 25.4 gives dots per millimetre, not millimetres per dot. For
        // example, 326 dpi gives about 12.83, and a toleranceMm of 2 then gives a toleranceValue
        // of about 25.7 dots.
        dotMmSize = (Screen.dpi / 25.4f);
        // Unity reports a dpi of 0 when it cannot determine it, so a fixed factor is used instead
        // to keep the tolerance from collapsing to zero.
        if (dotMmSize == 0)
        {
            dotMmSize = 2.8346457f;
        }
        toleranceValue = toleranceMm * dotMmSize;
    }
    /// <summary>
    /// 執行更新
    /// </summary>
    static public void UpdateMe()
    {
        // nowTouchCount still holds the previous update's count here, so the UI flag, once set by
        // an NGUI hit, is cleared only after an update in which no touches were counted.
        if (UICamera.lastHit.collider != null)
        {
            flagTouchedInUI = true;
        }
        else if (nowTouchCount == 0)
        {
            flagTouchedInUI = false;
        }


        //如果開啟輸入功能
        if (flagAcceptInput)
        {
            // Cleared every update and set again below only if some section is in a state other
            // than None after its update.
            flagHaveTouch = false;
            // Touch devices read the real finger count; every other platform builds a count from
            // the three mouse buttons.
            if (Application.platform == RuntimePlatform.IPhonePlayer || Application.platform == RuntimePlatform.Android)
            {
                //如果是使用螢幕觸控或模擬觸控
                lastTouchCount = nowTouchCount;          //取得上次Touch值
                nowTouchCount = Input.touchCount;   //取得Touch值
                // NowSectionStep(1) needs at least two sections. The flag is set here and
                // cleared once no fingers are down.
                if (nowTouchCount > 1 && touchSections.Length > 1 && NowSectionStep(1) == TouchStep.FirstDown)
                {
                    flagFirstTwoTouched = true;
                }
            }
            else
            {
                //不是使用螢幕觸控或模擬觸控
                lastTouchCount = nowTouchCount;
                // Left button counts as one touch, and right and middle each add one more. For
                // example, left plus right held gives 2, which sets flagHaveTwoTouched. The
                // GetMouseButtonUp branches keep the release update counted in the total.
                nowTouchCount = 0;
                if (Input.GetMouseButton(0))
                {
                    nowTouchCount = 1;
                }
                else if (Input.GetMouseButtonUp(0))
                {
                    nowTouchCount = 1;
                }

                if (Input.GetMouseButton(1))
                {
                    nowTouchCount = nowTouchCount + 1;
                }
                else if (Input.GetMouseButtonUp(1))
                {
                    nowTouchCount = nowTouchCount + 1;
                }

                if (Input.GetMouseButton(2))
                {
                    nowTouchCount = nowTouchCount + 1;
                }
                else if (Input.GetMouseButtonUp(2))
                {
                    nowTouchCount = nowTouchCount + 1;
                }
            }

            // flagHaveTwoTouched stays true when the count drops from two to one; only a count of
            // zero clears it, together with flagFirstTwoTouched.
            if (nowTouchCount > 1)
            {
                flagHaveTwoTouched = true;  //有兩點以上觸控
            }
            else if (nowTouchCount < 1)
            {
                flagHaveTwoTouched = false;
                flagFirstTwoTouched = false;
            }

            // Every section is updated with its own index, whether or not a finger is down, so a
            // section can move to its up and None states after release.
            for (int i = 0; i < touchSections.Length; i++)
            {
                touchSections[i].UpdateTouch(ref i);
                if (touchSections[i].TouchState != TouchStep.None)
                {
                    flagHaveTouch = true;
                }
            }
        }
    }
     #endregion Function
}
