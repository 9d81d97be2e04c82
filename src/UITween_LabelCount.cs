/*
 * Counts a number shown in a UILabel from From to To, or back, over Duration seconds after an
 * optional Delay, then reports the finish through SendMessage. The Play overloads store timing and
 * receiver settings, then either Reset the start points or continue from the current count, and
 * hand off to PlayStart, which runs Update once at once and leaves the component enabled for later
 * frames as needed. Update advances the clock, redraws through PlayAnime every UpdateFrame frames,
 * and on reaching Duration writes the final value, loops or disables itself, and notifies the
 * single receiver and the receiver list.
 */
using UnityEngine;
using System.Collections.Generic;

public class UITween_LabelCount : MonoBehaviour{
    public UILabel Label; 

    public string TextBegin;
    public string TextEnd;

    public int From;
    public int To;
    public float Duration;
    public float Delay;
    public int TweenGroup;
    public bool Loop;
    public bool ResetWhenFinsh;
    public bool UsingAmountFormat;
    
    /// <summary>
    /// Redraw interval in frames: 3 redraws on every third Update, while 0 or 1 redraws every
    /// frame.
    /// </summary>
    public int UpdateFrame = 3;
    public bool IgnoreTimeScale = true;

    public GameObject eventReceiver;
    public string callWhenFinished;
    /// <summary>
    /// Sent instead of this GameObject when not null; overloads without a parameter argument leave
    /// the previous value in place.
    /// </summary>
    [HideInInspector] public System.Object parameter;

    private List<UI_Struct_ButtonMessage> MessageList = new List<UI_Struct_ButtonMessage>();
    /// <summary>
    /// The setter swaps in another list; the cached MessageListCount catches up the next time
    /// GetMessageListCount runs.
    /// </summary>
    public List<UI_Struct_ButtonMessage> eventReceiverList
    {
        get{return MessageList;}
        set{MessageList = value;}
    }

    private int MessageListCount;
    private float delay_now;
    private float time_now;
    private int frame_now;
    
    private UI_Struct_ButtonMessage Msg = new UI_Struct_ButtonMessage();
    private float time_delta = 0.016667f;
    private bool Forward = true;

    private float realtime;
    /// <summary>
    /// text_count is the value last shown; text_count_Forward is the start of a forward count and
    /// text_count_Reverse of a reverse one, and the direction being played keeps the other one
    /// equal to the current count.
    /// </summary>
    private int text_count;
    private int text_count_Forward;
    private int text_count_Reverse;
    
    /*****************************************************
     * MonoBehaviour function
     *****************************************************/
	// Use this for initialization
	void Awake () {
        if(Label == null){
            Label = this.gameObject.GetComponent<UILabel>();
        }//if

        // Negative values are clamped here only; a Duration passed to Play at or below zero is
        // instead turned into 0 by PlayStart.
        if(Delay < 0){
            Delay = 0;
        }//if

        if(Duration < 0){
            Duration = 0;
        }//if

        if(UpdateFrame < 0){
            UpdateFrame = 0;
        }//if

        GetMessageListCount();

        // The shown count starts at From, while Reset sets the forward start to From and the
        // reverse start to To.
        text_count = From;
        Reset();
	}

    private void OnEnable(){
        if(Label == null){
            // Without a label there is nothing to count into, so the component turns itself off.
            enabled = false;
        }
    }

    /*****************************************************
     * Function
     *****************************************************/
    private int GetMessageListCount(){
        MessageListCount = MessageList.Count;
        return MessageListCount;
    }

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
            // Walks from the last entry down so removing an entry does not shift the ones still to
            // be checked.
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
            // Without a reset, both start points take the current count, so counting continues
            // from the number on screen.
            text_count_Forward = text_count;
            text_count_Reverse = text_count;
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
            text_count_Forward = text_count;
            text_count_Reverse = text_count;
        }//else

        PlayStart(isForward);
    }

    public void Play(bool isForward, bool resetOnPlay, float _duration, float _delay = 0f){
        Duration = _duration;
        Delay = _delay;

        if(resetOnPlay == true){
            Reset();
        }//if
        else{
            text_count_Forward = text_count;
            text_count_Reverse = text_count;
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
            text_count_Forward = text_count;
            text_count_Reverse = text_count;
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
            text_count_Forward = text_count;
            text_count_Reverse = text_count;
        }//else

        PlayStart(isForward);
    }

    public void Play(bool isForward, bool resetOnPlay){
        if(resetOnPlay == true){
            Reset();
        }//if
        else{
            text_count_Forward = text_count;
            text_count_Reverse = text_count;
        }//else

        PlayStart(isForward);
    }

    public void Play(bool isForward){
        // These shortcuts never reset; they always continue from the current count.
        text_count_Forward = text_count;
        text_count_Reverse = text_count;

        PlayStart(isForward);
    }

    public void PlayForward(){
        text_count_Forward = text_count;
        text_count_Reverse = text_count;

        PlayStart(true);
    }

    public void PlayReverse(){
        text_count_Forward = text_count;
        text_count_Reverse = text_count;

        PlayStart(false);
    }

    /// <summary>
    /// Rewinds the clocks and start points without touching text_count or the label; the label
    /// changes on the next PlayAnime.
    /// </summary>
    public void Reset(){
        delay_now = 0f;
        time_now = 0f;

        text_count_Forward = From;
        text_count_Reverse = To;
    }

    /// <summary>
    /// With zero Duration and no Delay, Update runs once right away, lands on the end value and fires
    /// the finish events in the same call.
    /// </summary>
    private void PlayStart(bool _Forward){
        Forward = _Forward;
        delay_now = 0f;
        time_now = 0f;

        if(Label != null){
            if(Duration <= 0){
                // With no Delay, disabling before the single Update keeps Unity from calling Update
                // again next frame and firing the events twice.
                if(this != null){enabled = Delay > 0;}
                Duration = 0f;
                Update();
            }//if
            else{
                // The first Update runs now, so when the frame counter is due the start value
                // (progress 0) appears in the same frame as the Play call.
                if(this != null){enabled = true;}
                Update();
            }//else
        }//if
        else{
            // With no label nothing is counted: the receivers are told at once, the list before
            // the single receiver, the reverse of the order used in Update.
            if(this != null){enabled = false;}
            SendMessageList();
            SendMessageEvent();
        }//else

    }

    /*****************************************************
     * Update
     *****************************************************/
	// Update is called once per frame
	void Update () {
        if(IgnoreTimeScale == true){
            // IgnoreTimeScale picks RealTime.deltaTime; otherwise Unity's Time.deltaTime, which
            // follows Time.timeScale.
            time_delta = RealTime.deltaTime;
        }//if
        else{
            time_delta = Time.deltaTime;
        }//else

        // Delay is counted first; time_now only starts advancing once delay_now reaches Delay.
        if(delay_now >= Delay){
            if(time_now < Duration){
                // With UpdateFrame 3, a redraw sets frame_now to 3 and the decrement leaves 2, the
                // next two frames bring it to 1 and 0, and the fourth frame redraws. The clock
                // still advances every frame.
                if(frame_now <= 0){
                    PlayAnime();
                    frame_now = UpdateFrame;
                }//if

                frame_now--;
                time_now += time_delta;
            }//if
            else{
                // Clamping to Duration makes PlayAnime use progress 1, so the last step lands
                // exactly on the end value even when the final frame overshot.
                time_now = Duration;
                PlayAnime();

                if(Loop == true){
                    // Looping rewinds to From and To rather than the current count, the component
                    // stays enabled, and the finish messages below fire on every cycle.
                    Reset();
                }//if
                else{
                    if(this != null){enabled = false;}
                }//else

                // ResetWhenFinsh puts the label and text_count back at the start of the direction
                // just played; otherwise the label shows the end value, To forward or From
                // reverse.
                if(ResetWhenFinsh == true){
                    if(Forward == true){
                        text_count = From;
                        SetAnime(From);
                    }//if
                    else{
                        text_count = To;
                        SetAnime(To);
                    }//else
                }//if
                else{
                    if(Forward == true){
                        SetAnime(To);
                    }//if
                    else{
                        SetAnime(From);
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

    /*****************************************************
     * Play Anime
     *****************************************************/
    private void PlayAnime(){
        if(Forward == true){
            if(Duration <= 0){
                realtime = 1;
            }//if
            else{
                realtime = time_now / Duration;
            }//else

            // Example: start 0, To 10, progress 0.34 gives 3.4 + 0.5 = 3.9, which the int cast
            // turns into 3.
            text_count = text_count_Forward + (int)(((To - text_count_Forward) * realtime) + 0.5f);
            text_count_Reverse = text_count;

            SetAnime(text_count);
        }//if
        else{
            if(Duration <= 0){
                realtime = 1;
            }//if
            else{
                realtime = time_now / Duration;
            }//else

            // Counts down from text_count_Reverse toward From: start 10, From 0, progress 0.5
            // gives 10 − (int)5.5 = 5.
            text_count = text_count_Reverse - (int)(((text_count_Reverse - From) * realtime) + 0.5f);
            text_count_Forward = text_count;

            SetAnime(text_count);
        }//else
    }

    private void SetAnime(int count){
        if(Label != null){
            if(UsingAmountFormat == true){
                // SetAmountFormat supplies the number text when UsingAmountFormat is set;
                // TextBegin and TextEnd wrap it either way.
                Label.text = TextBegin + UI_Manager.SetAmountFormat(count) + TextEnd;
            }//if
            else{
                Label.text = TextBegin + count.ToString() + TextEnd;
            }//else
        }//if
    }
    
    /*****************************************************
     * function
     *****************************************************/
    private void SendMessageEvent(){
        // A receiver and a method name are both needed; DontRequireReceiver means a receiver
        // lacking that method raises no error.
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
            // during the calls wait for the next pass and removals cannot push the index past the
            // end.
            for(int temp_Index = 0; temp_Index < MessageListCount && temp_Index < MessageList.Count; temp_Index++){
                // Msg is a reused field; AddEventReceiverList declares its own local of the same
                // name.
                Msg = MessageList[temp_Index];
                if(Msg.m_eventReceiver != null && Msg.m_callWhenFinished != null){
                    Msg.m_eventReceiver.SendMessage(Msg.m_callWhenFinished, Msg.m_par, SendMessageOptions.DontRequireReceiver);
                }//if
            }//for
        }//if
    }
}
