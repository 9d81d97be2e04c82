/*
 * Rotates the Transforms in TweenTransformList by writing localEulerAngles between From and To
 * over Duration after Delay, then notifies listeners through SendMessage. The Play methods store
 * their settings, call Reset (start from the From/To endpoints) or InitContinueData (start from
 * the current angle Vct), then call PlayStart. Update counts the delay, advances time_now and
 * calls PlayAnime, which eases progress and writes angles through SetAnime. Vct, Vct_Forward and
 * Vct_Reverse are shared between these steps so a continued play resumes from the angle last
 * written. On finish it stops or loops, can hide targets, and sends messages.
 */
using UnityEngine;
using System.Collections.Generic;

public class UITween_Rotate : MonoBehaviour
{

    /// <summary>
    /// Easing applied to linear progress. BounceOut mirrors BounceLogic as 1 - BounceLogic(1 - t),
    /// so both modes map 0 to 0 and 1 to about 1.
    /// </summary>
    public enum Method
    {
        Linear,
        BounceIn,
        BounceOut
    };

    public bool UseAnimeCurve = false;
    /// <summary>
    /// Keys at (0,0) and (1,1) with slope 1 between them, so the default curve maps progress onto
    /// itself; bounce easing is applied before the curve is evaluated.
    /// </summary>
    public AnimationCurve AnimeCurve = new AnimationCurve(new Keyframe(0, 0, 0, 1), new Keyframe(1, 1, 1, 0));
    /// <summary>
    /// Awake clamps negatives to 0, and PlayStart turns any value at or below 0 into 0, which makes
    /// a run jump straight to its end angle.
    /// </summary>
    public float Duration = 0;
    /// <summary>
    /// Counted again after every Loop restart, because Reset clears delay_now.
    /// </summary>
    public float Delay = 0;
    public int TweenGroup = 0;
    /// <summary>
    /// When true, finishing calls Reset instead of disabling, so the run repeats from the fixed
    /// endpoints with the delay; messages are sent on every pass.
    /// </summary>
    public bool Loop = false;
    /// <summary>
    /// On finish, snaps back to the start of the direction just played: From after a forward run,
    /// To after a reverse one.
    /// </summary>
    public bool ResetWhenFinsh = false;
    /// <summary>
    /// Set only by the Play overloads that take it and kept for later plays that omit it.
    /// </summary>
    bool DisableWhenFinsh = false;
    public Method method = Method.Linear;
    public Vector3 From = Vector3.zero;
    public Vector3 To = Vector3.zero;
    /// <summary>
    /// Time.deltaTime is scaled by Time.timeScale; when this is true Update reads
    /// RealTime.deltaTime instead.
    /// </summary>
    public bool IgnoreTimeScale = true;

    /// <summary>
    /// Null entries are skipped when writing; an empty list makes OnEnable disable the component
    /// and PlayStart finish at once.
    /// </summary>
    public List<Transform> TweenTransformList = new List<Transform>();

    public GameObject eventReceiver;
    public string callWhenFinished;

    /// <summary>
    /// Argument for callWhenFinished; when null, SendMessageEvent sends this component's GameObject
    /// instead.
    /// </summary>
    [HideInInspector]
    public object parameter;
    
    Transform Trans;
    /// <summary>
    /// SetAnime and SetDisable loop to this cached value, which is refreshed only in Awake,
    /// OnEnable and PlayStart; the list must not shrink between refreshes, or indexing runs past
    /// its end.
    /// </summary>
    int TweenTransformListCount = 0;

    List<UI_Struct_ButtonMessage> MessageList = new List<UI_Struct_ButtonMessage>();

    /// <summary>
    /// Exposes the list itself; after the setter replaces it, the new count is read the next time
    /// GetMessageListCount runs.
    /// </summary>
    public List<UI_Struct_ButtonMessage> eventReceiverList
    {
        get
        {
            return MessageList;
        }

        set
        {
            MessageList = value;
        }
    }

    int MessageListCount = 0;
    UI_Struct_ButtonMessage Msg = new UI_Struct_ButtonMessage();
    float delay_now = 0f;
    /// <summary>
    /// Seconds played; divided by Duration to give progress from 0 to 1.
    /// </summary>
    float time_now = 0f;
    float realtime = 0f;
    /// <summary>
    /// Caches 1 / Duration for the curve path. With Duration 0 the float division gives infinity,
    /// but PlayAnime uses progress 1 whenever Duration &lt;= 0 and does not read it.
    /// </summary>
    float animetime = 0;
    float time_delta = 1f / 60f;
    bool Forward = true;

    /// <summary>
    /// Vct is the angle last written; Vct_Forward and Vct_Reverse are the start points of a forward
    /// and a reverse run.
    /// </summary>
    Vector3 Vct = Vector3.zero;
    Vector3 Vct_Forward = Vector3.zero;
    Vector3 Vct_Reverse = Vector3.zero;



    //=================================================================================

    void Awake()
    {
        // Only Awake clamps these. Later Play values are not clamped, but a negative Delay is
        // already passed by delay_now 0.
        if (Delay < 0)
        {
            Delay = 0;
        }

        if (Duration < 0)
        {
            Duration = 0;
        }

        GetMessageListCount();
        GetTweenListCount();

        // Seeds the current angle so a continue-style play before any run starts from From.
        Vct = From;

        Reset();
    }

    void OnEnable()
    {
        // With no targets the component turns itself off whenever it is enabled, so Update never
        // runs on an empty list.
        if (GetTweenListCount() <= 0)
        {
            if (this != null)
            {
                this.enabled = false;
            }
        }
    }

    // ◇ Tween 리스트 카운트 ========================================
    int GetTweenListCount()
    {
        TweenTransformListCount = TweenTransformList.Count;

        return TweenTransformListCount;
    }
    //=================================================================


    // ◇ 메세지 리스트 카운트 ========================================
    int GetMessageListCount()
    {
        MessageListCount = MessageList.Count;

        return MessageListCount;
    }
    //=================================================================



    //=================================================================
    /// <summary>
    /// 완료 되면 전송할 이벤트
    /// 파라미터가 다른 이벤트 등록
    /// Forward END / Play Reverse START :: Forward는 호출 되지 않음.
    /// ParameterChange를 사용하는 경우 중간에 이벤트가 호출되는 경우 의도한 Parameter가 아닐 수 있음.
    /// </summary>
    public void AddEventReceiverList(GameObject fun_target, string fun_name, object fun_par)
    {
        // No duplicate check: the same receiver and method added twice is sent twice.
        UI_Struct_ButtonMessage AddMsg = new UI_Struct_ButtonMessage();

        AddMsg.m_eventReceiver = fun_target;
        AddMsg.m_callWhenFinished = fun_name;
        AddMsg.m_par = fun_par;

        MessageList.Add(AddMsg);
    }
    //=================================================================



    //=================================================================
    /// <summary>
    /// 완료 되면 전송할 이벤트 삭제
    /// </summary>
    public void RemoveEventReceiverList(UnityEngine.GameObject fun_target, string fun_name)
    {
        int Count = GetMessageListCount();

        if (Count > 0)
        {
            // Walks backward so removals do not shift the indexes still to be visited; an entry
            // goes only when both receiver and method name match.
            for (int i = Count - 1; i >= 0; i--)
            {
                if (MessageList[i].m_eventReceiver == fun_target)
                {
                    if (MessageList[i].m_callWhenFinished == fun_name)
                    {
                        MessageList.Remove(MessageList[i]);
                    }
                }
            }
        }
    }
    //=================================================================



    //=================================================================
    /// <summary>
    /// 완료 되면 전송할 이벤트 리스트를 모두 삭제
    /// </summary>
    public void ClearEventReceiverList()
    {
        MessageList.Clear();
    }
    //=================================================================


    //=================================================================
    /// <summary>
    /// 애니메이션 재생
    /// </summary>
    /// <param name="isForward">순 / 역방향</param>
    /// <param name="resetOnPlay">시작 시 리셋</param>
    /// <param name="_duration">재생 시간</param>
    /// <param name="_delay">대기 시간</param>
    /// <param name="_eventReceiver">완료 되면 전송할 메시지를 수신 할 객체</param>
    /// <param name="_callWhenFinished">완료 되면 전송할 메시지메소드 명</param>
    /// <param name="_parameter">메소드에 함께 보낼 파라미터 설정, 파라 미터가 없이 보낼 시 null 기입. null시 파라미터 생략</param>
    public void Play(bool isForward, bool resetOnPlay, float _duration, float _delay, GameObject _eventReceiver, string _callWhenFinished, object _parameter)
    {
        // Values given here overwrite the stored fields, so later plays that omit them reuse
        // these.
        Duration = _duration;
        Delay = _delay;
        eventReceiver = _eventReceiver;
        callWhenFinished = _callWhenFinished;
        parameter = _parameter;

        // True restarts from the From/To endpoints; false starts from the current angle Vct.
        if (resetOnPlay)
        {
            Reset();
        }
        else
        {
            InitContinueData();
        }

        PlayStart(isForward);
    }
    //=================================================================
    /// <summary>
    /// 애니메이션 재생
    /// </summary>
    /// <param name="isForward">순 / 역방향</param>
    /// <param name="resetOnPlay">시작 시 리셋</param>
    /// <param name="_duration">재생 시간</param>
    /// <param name="_delay">대기 시간</param>
    /// <param name="_eventReceiver">완료 되면 전송할 메시지를 수신 할 객체</param>
    /// <param name="_callWhenFinished">완료 되면 전송할 메시지메소드 명</param>
    public void Play(bool isForward, bool resetOnPlay, float _duration, float _delay, GameObject _eventReceiver, string _callWhenFinished)
    {
        Duration = _duration;
        Delay = _delay;
        eventReceiver = _eventReceiver;
        callWhenFinished = _callWhenFinished;
        
        if (resetOnPlay)
        {
            Reset();
        }
        else
        {
            InitContinueData();
        }
        
        PlayStart(isForward);
    }
    //=================================================================
    /// <summary>
    /// DisableWhenFinsh를 기입한 실행
    /// </summary>
    public void Play(bool isForward, bool resetOnPlay, bool _DisableWhenFinsh, float _duration, float _delay)
    {
        DisableWhenFinsh = _DisableWhenFinsh;
        Duration = _duration;
        Delay = _delay;

        if (resetOnPlay)
        {
            Reset();
        }
        else
        {
            InitContinueData();
        }

        PlayStart(isForward);
    }

    //=================================================================
    /// <summary>
    /// 재생 시간 / 대기 시간을 기입한 실행
    /// </summary>
    public void Play(bool isForward, bool resetOnPlay, float _duration, float _delay)
    {
        Duration = _duration;
        Delay = _delay;

        if (resetOnPlay)
        {
            Reset();
        }
        else
        {
            InitContinueData();
        }

        PlayStart(isForward);
    }
    //=================================================================
    /// <summary>
    /// 완료 후 이벤트 전송을 설정 한 실행
    /// </summary>
    /// <param name="isForward">순 / 역방향</param>
    /// <param name="resetOnPlay">시작 시 리셋</param>
    public void Play(bool isForward, bool resetOnPlay, GameObject _eventReceiver, string _callWhenFinished, object _parameter)
    {
        // Overloads without a parameter argument keep whatever parameter was stored last.
        eventReceiver = _eventReceiver;
        callWhenFinished = _callWhenFinished;
        parameter = _parameter;

        if (resetOnPlay)
        {
            Reset();
        }
        else
        {
            InitContinueData();
        }

        PlayStart(isForward);
    }
    //=================================================================
    /// <summary>
    /// 완료 후 이벤트 전송을 설정 한 실행
    /// </summary>
    /// <param name="isForward">순 / 역방향</param>
    /// <param name="resetOnPlay">시작 시 리셋</param>
    public void Play(bool isForward, bool resetOnPlay, GameObject _eventReceiver, string _callWhenFinished)
    {
        eventReceiver = _eventReceiver;
        callWhenFinished = _callWhenFinished;
        
        if (resetOnPlay)
        {
            Reset();
        }
        else
        {
            InitContinueData();
        }
        
        PlayStart(isForward);
    }
    //=================================================================
    /// <summary>
    /// DisableWhenFinsh를 기입한 실행
    /// </summary>
    public void Play(bool isForward, bool resetOnPlay, bool _DisableWhenFinsh)
    {
        DisableWhenFinsh = _DisableWhenFinsh;

        if (resetOnPlay)
        {
            Reset();
        }
        else
        {
            InitContinueData();
        }

        PlayStart(isForward);
    }
    //=================================================================
    /// <summary>
    /// 순 / 역방향
    /// </summary>
    /// <param name="isForward">순 / 역방향</param>
    /// <param name="resetOnPlay">시작 시 리셋</param>
    public void Play(bool isForward, bool resetOnPlay)
    {
        if (resetOnPlay)
        {
            Reset();
        }
        else
        {
            InitContinueData();
        }

        PlayStart(isForward);
    }
    //=================================================================
    /// <summary>
    /// 순 / 역방향
    /// </summary>
    /// <param name="isForward">순 / 역방향</param>
    public void Play(bool isForward)
    {
        // Always continues from the current angle and keeps Duration, Delay and receivers from
        // earlier calls.
        InitContinueData();
        PlayStart(isForward);
    }
    //=================================================================


    //=================================================================
    /// <summary>
    /// Forward
    /// </summary>
    public void PlayForward()
    {
        InitContinueData();
        PlayStart(true);
    }
    //=================================================================


    //=================================================================
    /// <summary>
    /// Reverse
    /// </summary>
    public void PlayReverse()
    {
        // A reverse run from the current angle back to From.
        InitContinueData();
        PlayStart(false);
    }
    //=================================================================


    //=================================================================
    /// <summary>
    /// 리셋
    /// </summary>
    public void Reset()
    {
        // Does not write any angle itself; the targets keep their pose until the next PlayAnime.
        animetime = 1f / Duration;
        delay_now = 0f;
        time_now = 0;
        Vct_Forward = From;
        Vct_Reverse = To;
    }
    //=================================================================



    //=================================================================
    /// <summary>
    /// 연속 실행 시 데이터 초기화
    /// </summary>
    //=================================================================
    void InitContinueData()
    {
        // The next run starts from where the targets are now: forward toward To, reverse toward
        // From.
        Vct_Forward = Vct;
        Vct_Reverse = Vct;
    }
    //-----------------------------------------------------------------


    //=================================================================
    /// <summary>
    /// 실행
    /// </summary>
    /// <param name="_Forward">순 / 역방향</param>
    //=================================================================
    void PlayStart(bool _Forward)
    {
        Forward = _Forward;

        // Timers restart on every play, even when continuing; only the start points differ.
        delay_now = 0;
        time_now = 0;
        // Recomputed because a Play overload may have changed Duration since the last Reset.
        animetime = 1f / Duration;

        if (GetTweenListCount() > 0)
        {
            // With zero duration Update is called once by hand. With a positive Delay the
            // component stays enabled so later frames count the delay and then finish.
            if (Duration <= 0)
            {
                if (this != null)
                {
                    this.enabled = Delay > 0;
                }

                Duration = 0;
                Update();
            }
            else
            {
                if (this != null)
                {
                    this.enabled = true;
                }

                // This Update counts as the first frame: with Delay 0 it writes the start angle
                // right away, otherwise it adds one frame delta to delay_now.
                Update();
            }
        }
        else
        {
            // With no targets the run completes at once, sending the list messages before the
            // single receiver, the reverse of the order used in Update.
            if (this != null)
            {
                this.enabled = false;
            }

            if (DisableWhenFinsh)
            {
                SetDisable();
            }

            SendMessageList();
            SendMessageEvent();
        }
    }
    //-----------------------------------------------------------------


    //=================================================================
    void Update()
    {
        if (IgnoreTimeScale)
        {
            time_delta = RealTime.deltaTime;
        }
        else
        {
            time_delta = Time.deltaTime;
        }

        // On the frame delay_now reaches Delay nothing animates; the next frame does. Example:
        // Delay 0.1 with steady delta 0.05 adds on two frames, and the third writes progress 0.
        if (delay_now >= Delay)
        {
            // The angle is written before time advances, so the first animated frame shows
            // progress 0. Example: Duration 0.5 with steady delta 0.2 writes progress 0, 0.4 and
            // 0.8, then time_now 0.6 sends the next frame to the finishing branch.
            if (time_now < Duration)
            {
                PlayAnime();

                time_now += time_delta;
            }
            else
            {
                // Clamping gives progress exactly 1, so the last write lands on To (forward) or
                // From (reverse) even after an overshooting frame; BounceLogic(1) is 0.015625 +
                // 0.984375.
                time_now = Duration;
                PlayAnime();

                if (!Loop)
                {
                    if (this != null)
                    {
                        this.enabled = false;
                    }

                    if (DisableWhenFinsh) 
                    {
                        SetDisable();
                    }
                }
                else
                {
                    Reset();
                }

                // Vct is updated too, so a following continue-style play starts from the snapped
                // angle.
                if (ResetWhenFinsh)
                {
                    if (Forward)
                    {
                        Vct = From;
                        SetAnime(From);
                    }
                    else
                    {
                        Vct = To;
                        SetAnime(To);
                    }
                }

                // Sent on every finish, including each Loop pass.
                SendMessageEvent();
                SendMessageList();
            }
        }
        else
        {
            delay_now += time_delta;
        }
    }
    //=================================================================


    //=================================================================
    /// <summary>
    /// 실제 실행
    /// </summary>
    //=================================================================
    void PlayAnime()
    {
        //==========================
        // 순방향
        //==========================
        if (Forward)
        {
            // Forward runs from Vct_Forward to To. Example: Vct_Forward (0,0,0), To (0,0,90),
            // Linear and progress 0.25 give (0,0,22.5).
            if (UseAnimeCurve)
            {
                if (Duration <= 0f)
                {
                    realtime = 1f;
                }
                else
                {
                    realtime = animetime * time_now;
                }

                switch (method)
                {
                    case Method.BounceIn:
                        realtime = BounceLogic(realtime);
                        break;
                    case Method.BounceOut:
                        // Example: progress 0.5 gives 1 - BounceLogic(0.5) = 1 - 0.765625 =
                        // 0.234375.
                        realtime = (1f - BounceLogic(1f - realtime));
                        break;
                    default:
                        break;
                }

                Vct = Vct_Forward + ((To - Vct_Forward) * AnimeCurve.Evaluate(realtime));
            }
            else
            {
                if (Duration <= 0f)
                {
                    realtime = 1f;
                }
                else
                {
                    realtime = time_now / Duration;
                }

                switch (method)
                {
                    case Method.BounceIn:
                        realtime = BounceLogic(realtime);
                        break;
                    case Method.BounceOut:
                        realtime = (1f - BounceLogic(1f - realtime));
                        break;
                    default:
                        break;
                }

                Vct = Vct_Forward + ((To - Vct_Forward) * realtime);
            }

            Vct_Reverse = Vct;
            SetAnime(Vct);
        }
        //==========================
        // 역방향
        //==========================
        else
        {
            // Reverse runs from Vct_Reverse back to From. Example: Vct_Reverse (0,0,90), From
            // (0,0,0), Linear and progress 0.25 give 90 - 90 * 0.25 = 67.5 on z.
            if (UseAnimeCurve)
            {
                if (Duration <= 0f)
                {
                    realtime = 1f;
                }
                else
                {
                    realtime = animetime * time_now;
                }

                switch (method)
                {
                    case Method.BounceIn:
                        realtime = BounceLogic(realtime);
                        break;
                    case Method.BounceOut:
                        realtime = (1f - BounceLogic(1f - realtime));
                        break;
                    default:
                        break;
                }

                Vct = Vct_Reverse - ((Vct_Reverse - From) * AnimeCurve.Evaluate(realtime));
            }
            else
            {
                if (Duration <= 0f)
                {
                    realtime = 1f;
                }
                else
                {
                    realtime = time_now / Duration;
                }

                switch (method)
                {
                    case Method.BounceIn:
                        realtime = BounceLogic(realtime);
                        break;
                    case Method.BounceOut:
                        realtime = (1f - BounceLogic(1f - realtime));
                        break;
                    default:
                        break;
                }

                Vct = Vct_Reverse - ((Vct_Reverse - From) * realtime);
            }

            Vct_Forward = Vct;
            SetAnime(Vct);
        }
    }
    //=================================================================




    //=================================================================
    /// <summary>
    /// Bounce
    /// </summary>
    //=================================================================
    float BounceLogic(float val)
    {
        // Four parabolic arcs with coefficient 7.5625. The first rises from 0 to 1 at 0.363636;
        // each later arc starts and ends at 1 and dips to 0.75, 0.9375 and 0.984375 at 0.545454,
        // 0.818181 and 0.9545454. Example: 0.5 gives 7.5625 * 0.045454² + 0.75 = 0.765625.
        if (val < 0.363636f)
        {
            val = 7.5625f * val * val;
        }
        else if (val < 0.727272f)
        {
            float factor = 7.5625f;
            float shift = val - 0.545454f;
            val = shift;
            val = (factor * shift * val) + 0.75f;
        }
        else if (val < 0.90909f)
        {
            float factor = 7.5625f;
            float shift = val - 0.818181f;
            val = shift;
            val = (factor * shift * val) + 0.9375f;
        }
        else
        {
            float factor = 7.5625f;
            float shift = val - 0.9545454f;
            val = shift;
            val = (factor * shift * val) + 0.984375f;
        }

        return val;
    }
    //-----------------------------------------------------------------


    //=================================================================
    /// <summary>
    /// 실제 회전 설정
    /// </summary>
    /// <param name="v">Vector3</param>
    //=================================================================
    void SetAnime(Vector3 v)
    {
        if (TweenTransformListCount > 0)
        {
            for (int i = 0; i < TweenTransformListCount; i++)
            {
                Trans = TweenTransformList[i];

                if (Trans != null)
                {
                    // All three axes are replaced at once, with From and To read as degrees.
                    Trans.localEulerAngles = v;
                }
            }
        }
    }
    //-----------------------------------------------------------------


    //=================================================================
    /// <summary>
    /// 객체 비활성화
    /// </summary>
    //=================================================================
    void SetDisable()
    {
        // If this component sits on one of these GameObjects, it is deactivated along with them.
        if (TweenTransformListCount > 0)
        {
            for (int i = 0; i < TweenTransformListCount; i++)
            {
                Trans = TweenTransformList[i];

                if (Trans != null)
                {
                    Trans.gameObject.SetActive(false);
                }
            }
        }
    }
    //-----------------------------------------------------------------



    //=================================================================
    /// <summary>
    /// 최종 메시지 호출
    /// </summary>
    void SendMessageEvent()
    {
        // DontRequireReceiver means a missing method raises no error; the message goes only when
        // both receiver and method name are non-null.
        if (eventReceiver != null)
        {
            if (callWhenFinished != null)
            {
                if (parameter == null) 
                {
                    eventReceiver.SendMessage(callWhenFinished, this.gameObject, SendMessageOptions.DontRequireReceiver);
                }
                else
                {
                    eventReceiver.SendMessage(callWhenFinished, parameter, SendMessageOptions.DontRequireReceiver);
                }
            }
        }
    }
    //-----------------------------------------------------------------


    //=================================================================
    /// <summary>
    /// 메시지 리스트 호출 - 기본 메세지 시스템이 호출이 완료되면 활성화
    /// </summary>
    //=================================================================
    void SendMessageList()
    {
        // Loops to the smaller of the cached and live counts, so a handler that removes entries
        // cannot push the index past the end; entries added during dispatch wait for the next
        // finish.
        if (GetMessageListCount() > 0)
        {
            for (int i = 0; i < MessageListCount && i < MessageList.Count; i++)
            {
                Msg = MessageList[i];

                if (Msg.m_eventReceiver != null)
                {
                    if (Msg.m_callWhenFinished != null)
                    {
                        // Each entry's own argument is passed as stored, even when null.
                        Msg.m_eventReceiver.SendMessage(Msg.m_callWhenFinished, Msg.m_par, SendMessageOptions.DontRequireReceiver);
                    }
                }
            }
        }
    }
    //-----------------------------------------------------------------

}
