/*
 * Moves the localPosition of every transform in TweenTransformList from From to To, or back, over
 * Duration seconds after an optional Delay, with Linear or bounce easing and an optional
 * AnimationCurve on top. The Play overloads store settings, then Reset the start points or
 * continue from the last position through InitContinueData, before PlayStart runs one Update right
 * away. Update advances the clock and calls PlayAnime, which turns elapsed time into 0-to-1
 * progress, eases it and writes the position to all targets through SetAnime. At the end it loops
 * or disables itself, can deactivate the targets, and sends the finish messages.
 */
using UnityEngine;
using System.Collections.Generic;

public class UITween_Position : MonoBehaviour{
    //===========================
    // public variables
    //===========================
    public enum Method{
        Linear,
        BounceIn,
        BounceOut,
    }

    public bool UseAnimeCurve = false;
    /// <summary>
    /// The default curve is a straight ramp, so Evaluate returns its input between 0 and 1, for
    /// example 0.25 for 0.25.
    /// </summary>
    public AnimationCurve AnimeCurve = new AnimationCurve(new Keyframe(0f, 0f, 0f, 1f), new Keyframe(1f, 1f, 1f, 0f));
    public Vector3 From = Vector3.zero;
    public Vector3 To = Vector3.zero;

    public float Duration;
    public float Delay;
    public int TweenGroup;
    public bool Loop;
    public bool ResetWhenFinsh;
    /// <summary>
    /// Private and set only by the two Play overloads that take it; it stays in force for later
    /// plays until another such call changes it.
    /// </summary>
    private bool DisableWhenFinsh;
    public Method method;

    /// <summary>
    /// Every listed transform gets the same localPosition; the count is cached and refreshed by
    /// Awake, OnEnable and PlayStart, so entries added mid-move are not moved until the next
    /// refresh.
    /// </summary>
    public List<Transform> TweenTransformList = new List<Transform>();
    public bool IgnoreTimeScale = true;

    public GameObject eventReceiver;
    public string callWhenFinished;
    [HideInInspector] public System.Object parameter;

    //===========================
    // event list
    //===========================
    private List<UI_Struct_ButtonMessage> MessageList = new List<UI_Struct_ButtonMessage>();
    /// <summary>
    /// The setter swaps in another list; MessageListCount updates on the next GetMessageListCount
    /// call.
    /// </summary>
    public List<UI_Struct_ButtonMessage> eventReceiverList{
        get{return MessageList;}
        set{MessageList = value;}
    }  
    
    //===========================
    // coumn
    //===========================
    private Transform Trans;
    private int TweenTransformListCount;
    private int MessageListCount;
    private float delay_now;
    private float time_now;
    private float time_delta = 0.016667f;
    private bool Forward = true;
    private float realtime;
    /// <summary>
    /// animetime holds 1 / Duration, so animetime * time_now gives the same progress as time_now /
    /// Duration.
    /// </summary>
    private float animetime;
    
    private UI_Struct_ButtonMessage Msg = new UI_Struct_ButtonMessage();
    
    /// <summary>
    /// Vct is the last position written; Vct_Forward and Vct_Reverse are the start points of
    /// forward and reverse moves, and the direction being played copies Vct into the other one each
    /// step.
    /// </summary>
    private Vector3 Vct = Vector3.zero;
    private Vector3 Vct_Forward = Vector3.zero;
    private Vector3 Vct_Reverse = Vector3.zero;
    
    //===========================
    // MonoBehaviour
    //===========================
    void Awake(){
        if(Delay < 0){
            Delay = 0;
        }//if

        if(Duration < 0){
            Duration = 0;
        }//if
        
        GetMessageListCount();
        GetTweenListCount();

        // Treats the targets as standing at From until the first move writes a position.
        Vct = From;
        Reset();
    }

    void OnEnable(){
        // With nothing to move the component switches off; Unity's overloaded == makes this equal
        // null once the component is destroyed, which the guard checks before touching enabled.
        if(GetTweenListCount() <= 0 && this != null){
            enabled = false;
        }
    }
    
    //===========================
    // Function
    //===========================
    private int GetTweenListCount(){
        TweenTransformListCount = TweenTransformList.Count;
        return TweenTransformListCount;
    }

    private int GetMessageListCount(){
        MessageListCount = MessageList.Count;
        return MessageListCount;
    }   

    //===========================
    // Event ReceiverList
    //===========================
    public void AddEventReceiverList(GameObject fun_target, string fun_name, object fun_par){
        UI_Struct_ButtonMessage Msg = new UI_Struct_ButtonMessage();
        Msg.m_eventReceiver = fun_target;
        Msg.m_callWhenFinished = fun_name;
        Msg.m_par = fun_par;
        MessageList.Add(Msg);
    }    

    public void RemoveEventReceiverList(GameObject fun_target, string fun_name){
        int fun_MessageListCount = GetMessageListCount();

        if(fun_MessageListCount > 0){
            // Walks from the end so removing an entry does not shift the ones still to be checked.
            for(int temp_Index = fun_MessageListCount - 1; temp_Index >= 0; temp_Index--){
                if(MessageList[temp_Index].m_eventReceiver == fun_target){
                    if(MessageList[temp_Index].m_callWhenFinished == fun_name){
                        MessageList.Remove(MessageList[temp_Index]);
                    }//if
                }//if
            }//for
        }//if
    }

    public void ClearEventReceiverList(){
        MessageList.Clear();
    }

    //===========================
    // Play Function
    //===========================
    public void Play(bool isForward, bool resetOnPlay, float _duration, float _delay, GameObject _eventReceiver, string _callWhenFinished, object _parameter){
        Duration = _duration;
        Delay = _delay;
        eventReceiver = _eventReceiver;
        callWhenFinished = _callWhenFinished;
        parameter = _parameter;

        if(resetOnPlay == true){
            Reset();
        }//if
        else{
            InitContinueData();
        }//else

        PlayStart(isForward);
    }

    public void Play(bool isForward, bool resetOnPlay, float _duration, float _delay, GameObject _eventReceiver, string _callWhenFinished){
        Duration = _duration;
        Delay = _delay;
        eventReceiver = _eventReceiver;
        callWhenFinished = _callWhenFinished;

        if(resetOnPlay == true){
            Reset();
        }//if
        else{
            InitContinueData();
        }//else

        PlayStart(isForward);
    }

    public void Play(bool isForward, bool resetOnPlay, bool _DisableWhenFinsh, float _duration, float _delay){
        DisableWhenFinsh = _DisableWhenFinsh;
        Duration = _duration;
        Delay = _delay;

        if(resetOnPlay == true){
            Reset();
        }//if
        else{
            InitContinueData();
        }//else

        PlayStart(isForward);
    }

    public void Play(bool isForward, bool resetOnPlay, float _duration, float _delay){
        Duration = _duration;
        Delay = _delay;

        if(resetOnPlay == true){
            Reset();
        }//if
        else{
            InitContinueData();
        }//else

        PlayStart(isForward);
    }

    public void Play(bool isForward, bool resetOnPlay, GameObject _eventReceiver, string _callWhenFinished, object _parameter){
        eventReceiver = _eventReceiver;
        callWhenFinished = _callWhenFinished;
        parameter = _parameter;

        if(resetOnPlay == true){
            Reset();
        }//if
        else{
            InitContinueData();
        }//else

        PlayStart(isForward);
    }

    public void Play(bool isForward, bool resetOnPlay, GameObject _eventReceiver, string _callWhenFinished){
        eventReceiver = _eventReceiver;
        callWhenFinished = _callWhenFinished;

        if(resetOnPlay == true){
            Reset();
        }//if
        else{
            InitContinueData();
        }//else

        PlayStart(isForward);
    }

    public void Play(bool isForward, bool resetOnPlay, bool _DisableWhenFinsh){
        DisableWhenFinsh = _DisableWhenFinsh;

        if(resetOnPlay == true){
            Reset();
        }//if
        else{
            InitContinueData();
        }//else

        PlayStart(isForward);
    }

    public void Play(bool isForward, bool resetOnPlay){
        if(resetOnPlay == true){
            Reset();
        }//if
        else{
            InitContinueData();
        }//else

        PlayStart(isForward);
    }

    public void Play(bool isForward){
        InitContinueData();
        PlayStart(isForward);
    }
    
    public void PlayForward(){
        InitContinueData();
        PlayStart(true);
    }

    public void PlayReverse(){
        InitContinueData();
        PlayStart(false);
    }
    
    //===========================
    // Reset Function
    //===========================
    public void Reset(){
        // Float division, so Duration 0 gives infinity instead of an exception; PlayAnime uses
        // progress 1 rather than animetime whenever Duration is at or below zero.
        animetime = 1f / Duration;

        delay_now = 0f;
        time_now = 0f;

        Vct_Forward = From;
        Vct_Reverse = To;
    }

    private void InitContinueData(){
        // Both start points take the last position this tween wrote, so a continued or
        // turned-around move starts there; moves made by other code are not seen.
        Vct_Forward = Vct;
        Vct_Reverse = Vct;
    }

    //===========================
    // Play Start
    //===========================
    private void PlayStart(bool _Forward){
        Forward = _Forward;
        delay_now = 0f;
        time_now = 0f;
        // Recomputed because a Play overload may have changed Duration after Reset ran.
        animetime = 1f / Duration;

        if(GetTweenListCount() > 0){
            if(Duration <= 0){
                // Without a delay, disabled before the single Update so the finish events fire only
                // once for a zero-length move; with a delay, Update keeps running until it ends.
                if(this != null){enabled = Delay > 0;}
                Duration = 0f;
                Update();
            }//if
            else{
                if(this != null){enabled = true;}
                // Running Update now writes the starting position (progress 0) in the same frame
                // as the Play call.
                Update();
            }//else
        }//if
        else{
            // With no targets the finish is reported at once, the list first and then the single
            // receiver.
            if(this != null){enabled = false;}
            
            if(DisableWhenFinsh == true){
                SetDisable();
            }//if

            SendMessageList();
            SendMessageEvent();
        }//else
    }

    //===========================
    // Update
    //===========================
    void Update () {
        if(IgnoreTimeScale == true){
            time_delta = RealTime.deltaTime;
        }//if
        else{
            time_delta = Time.deltaTime;
        }//else

        if(delay_now >= Delay){
            // time_now is advanced after drawing, so in-progress frames draw progress below 1; the
            // frame that finds time_now at or past Duration clamps it and draws the end.
            if(time_now < Duration){
                PlayAnime();
                time_now += time_delta;
            }//if
            else{
                time_now = Duration;
                PlayAnime();

                // Looping rewinds to From and To and keeps the component enabled; the finish
                // messages below still fire every cycle.
                if(Loop == true){
                    Reset();
                }//if
                else{
                    if(this != null){enabled = false;}
                    // Deactivates the target GameObjects; a ResetWhenFinsh position below is still
                    // written to them while inactive.
                    if(DisableWhenFinsh == true){
                        SetDisable();
                    }//if
                }//else

                // Snaps the targets and Vct back to the start of the direction just played;
                // without it they stay at the end position PlayAnime wrote.
                if(ResetWhenFinsh == true){
                    if(Forward == true){
                        Vct = From;
                        SetAnime(From);
                    }//if
                    else{
                        Vct = To;
                        SetAnime(To);
                    }//else
                }//if

                SendMessageEvent();
                SendMessageList();
            }//else
        }//if
        else{
            delay_now += time_delta;
        }//esle
	}

    //===========================
    // Anime Function
    //===========================
    private void PlayAnime(){
        if(Forward == true){

            // Easing is applied to progress first and the curve is then evaluated at the eased
            // value, so the two stack.
            if(UseAnimeCurve == true){
                if(Duration <= 0){
                    realtime = 1f;
                }//if
                else{
                    realtime = animetime * time_now;
                }//else
                // BounceIn passes progress straight through BounceLogic; BounceOut mirrors it as 1
                // − BounceLogic(1 − t). Both map 0 to 0 and 1 to 1.
                if(method != Method.Linear){
                    if(method == Method.BounceIn){
                        realtime = BounceLogic(realtime);
                    }//if
                    else if(method == Method.BounceOut){
                        realtime = 1f - BounceLogic(1f - realtime);
                    }//else if
                }//if
                // Example: start (0,0,0), To (100,0,0) and an eased value of 0.25 on the default
                // curve give (25,0,0).
                Vct = Vct_Forward + (To - Vct_Forward) * AnimeCurve.Evaluate(realtime);
            }//if
            else{
                if(Duration <= 0){
                    realtime = 1f;
                }//if
                else{
                    realtime = time_now / Duration;
                }//else

                if(method != Method.Linear){
                    if(method == Method.BounceIn){
                        realtime = BounceLogic(realtime);
                    }//if
                    else if(method == Method.BounceOut){
                        realtime = 1f - BounceLogic(1f - realtime);
                    }//else if
                }//if
                Vct = Vct_Forward + (To - Vct_Forward) * realtime;
            }//else

            // Keeps the reverse start equal to the current position.
            Vct_Reverse = Vct;
            SetAnime(Vct);
        }//if
        else{
            if(UseAnimeCurve == true){
                if(Duration <= 0){
                    realtime = 1f;
                }//if
                else{
                    realtime = animetime * time_now;
                }//if
                if(method != Method.Linear){
                    if(method == Method.BounceIn){
                        realtime = BounceLogic(realtime);
                    }//if
                    else if(method == Method.BounceOut){
                        realtime = 1f - BounceLogic(1f - realtime);
                    }//else if
                }//if
                // Moves from Vct_Reverse toward From: start (100,0,0), From (0,0,0) and a curve
                // value of 0.5 give (50,0,0).
                Vct = Vct_Reverse - (Vct_Reverse - From) * AnimeCurve.Evaluate(realtime);
            }//if
            else{
                if(Duration <= 0){
                    realtime = 1f;
                }//if
                else{
                    realtime = time_now / Duration;
                }//else

                if(method != Method.Linear){
                    if(method == Method.BounceIn){
                        realtime = BounceLogic(realtime);
                    }//if
                    else if(method == Method.BounceOut){
                        realtime = 1f - BounceLogic(1f - realtime);
                    }//else if
                }//if
                Vct = Vct_Reverse - ((Vct_Reverse - From) * realtime);
            }//else

            Vct_Forward = Vct;
            SetAnime(Vct);
        }//else
    }

    /// <summary>
    /// Four parabolic pieces over progress. At the ends, 0 gives 0, and 1 falls in the last piece:
    /// 1 − 0.9545454 ≈ 0.04545, squared times 7.5625 ≈ 0.015625, plus 0.984375 gives 1. In each
    /// later piece the value dips to its added constant at the piece's centre and rises on both
    /// sides.
    /// </summary>
    private float BounceLogic(float val){
        if(val < 0.363636f){
            val = 7.5685f * val * val;
        }//if
        else if(val < 0.727272f){
            float _n;
            float _d;
            _n = 7.5625f;
            _d = val - 0.545454f;
            // val is replaced by the offset, so the next line computes 7.5625 times the offset
            // squared plus 0.75.
            val = _d;
            val = _n * _d * val + 0.75f;
        }//else if
        else if(val < 0.90909f){
            float _n;
            float _d;
            _n = 7.5625f;
            _d = val - 0.818181f;
            val = _d;
            val = _n * _d * val + 0.9375f;
        }//else
        else{
            float _n;
            float _d;
            _n = 7.5625f;
            _d = val - 0.9545454f;
            val = _d;
            val = _n * _d * val + 0.984375f;
        }//else

        return val;
    }

    private void SetAnime(Vector3 v){
        // Uses the count cached at the last refresh, not the live list size.
        if(TweenTransformListCount > 0){
            for(int temp_Index = 0; temp_Index < TweenTransformListCount; temp_Index++){
                Trans = TweenTransformList[temp_Index];
                if(Trans != null){
                    Trans.localPosition = v;
                }//if
            }//for
        }//if
    }

    private void SetDisable(){
        if(TweenTransformListCount > 0){
            for(int temp_Index = 0; temp_Index < TweenTransformListCount; temp_Index++){
                Trans = TweenTransformList[temp_Index];
                if(Trans != null){
                    Trans.gameObject.SetActive(false);
                }//if
            }//for
        }//if
    }
    
    /*****************************************************
     * function
     *****************************************************/
    private void SendMessageEvent(){
        // A receiver and a method name are both required; DontRequireReceiver means a receiver
        // without that method raises no error.
        if(eventReceiver != null && callWhenFinished != null){
            if(parameter == null){
                // With no parameter, the receiver gets this GameObject as its argument.
                eventReceiver.SendMessage(callWhenFinished, this.gameObject, SendMessageOptions.DontRequireReceiver);
            }//if
            else{
                eventReceiver.SendMessage(callWhenFinished, parameter, SendMessageOptions.DontRequireReceiver);
            }//else
        }//if
    }
    
    private void SendMessageList(){
        if(GetMessageListCount() > 0){
            // Bounded by the count taken at the start and by the live count, so entries added
            // during the calls are not called this pass and removals cannot push the index past
            // the end.
            for(int temp_Index = 0; temp_Index < MessageListCount && temp_Index < MessageList.Count; temp_Index++){
                Msg = MessageList[temp_Index];
                if(Msg.m_eventReceiver != null && Msg.m_callWhenFinished != null){
                    Msg.m_eventReceiver.SendMessage(Msg.m_callWhenFinished, Msg.m_par, SendMessageOptions.DontRequireReceiver);
                }//if
            }//for
        }//if
    }
}
