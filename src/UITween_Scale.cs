using UnityEngine;
using System.Collections.Generic;

/// <summary>
/// Scales every Transform in TweenTransformList between From and To as localScale. The timing,
/// looping and messages are the same as in UITween_Rotate.
/// </summary>
public class UITween_Scale : MonoBehaviour
{

/// <summary>
/// Ease mode applied to the normalised time before interpolating.
/// </summary>
public enum Method
{
	Linear,
	BounceIn,
	BounceOut
};

public bool UseAnimeCurve = false;
public AnimationCurve AnimeCurve = new AnimationCurve(new Keyframe(0, 0, 0, 1), new Keyframe(1, 1, 1, 0));
public float Duration = 0;
public float Delay = 0;
public int TweenGroup = 0;
public bool Loop = false;
public bool ResetWhenFinsh = false;
bool DisableWhenFinsh = false;
public Method method = Method.Linear;
public Vector3 From = Vector3.zero;
public Vector3 To = Vector3.zero;
public bool IgnoreTimeScale = true;

public List<Transform> TweenTransformList = new List<Transform>();

public GameObject eventReceiver;
public string callWhenFinished;

[HideInInspector]
public object parameter;

Transform Trans;
int TweenTransformListCount = 0;

List<UI_Struct_ButtonMessage> MessageList = new List<UI_Struct_ButtonMessage>();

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
float time_now = 0f;
float realtime = 0f;
float animetime = 0;
float time_delta = 1f / 60f;
bool Forward = true;

Vector3 Vct = Vector3.zero;
Vector3 Vct_Forward = Vector3.zero;
Vector3 Vct_Reverse = Vector3.zero;



//=================================================================================

void Awake()
{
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

// The starting scale is From, so a Play without reset on a fresh component begins at From rather
// than at the transform's current scale.
Vct = From;

Reset();
}

void OnEnable()
{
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
Duration = _duration;
Delay = _delay;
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
public void Play(bool isForward, bool resetOnPlay, float _duration, float _delay = 0f)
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
public void Play(bool isForward = true)
{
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
// Duration 0 gives infinity here. That value is harmless, because PlayAnime uses realtime = 1
// whenever Duration <= 0.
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
// Continuing from the last applied scale avoids a visible pop when a tween is reversed mid-way.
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

delay_now = 0;
time_now = 0;
animetime = 1f / Duration;

if (GetTweenListCount() > 0)
{
if (Duration <= 0)
{
if (this != null)
{
this.enabled = Delay > 0;
}

// Negative durations passed to Play become 0 here. The manual Update call then applies the final
// scale only if Delay is 0; otherwise Update applies it once Delay has passed.
Duration = 0;
Update();
}
else
{
if (this != null)
{
this.enabled = true;
}

Update();
}
}
else
{
if (this != null)
{
this.enabled = false;
}

if (DisableWhenFinsh)
{
SetDisable();
}

// The order is the list messages first, then the single event. Update sends them the other way
// round.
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

if (delay_now >= Delay)
{
// Until Duration has elapsed, each tick draws the frame and then adds the elapsed time.
if (time_now < Duration)
{
PlayAnime();

time_now += time_delta;
}
else
{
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
// When looping, the scale restarts from From with delay_now reset, so the Delay is waited again on
// every pass.
Reset();
}

// This runs after the final frame, so the snapped value overwrites the endpoint that was just
// drawn.
if (ResetWhenFinsh)
{
if (Forward)
{
Vct = From;
SetAnime(Vct);
}
else
{
Vct = To;
SetAnime(Vct);
}
}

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
// BounceOut is defined as 1 minus bounce(1 - t). Example: t 0.8 gives 1 - bounce(0.2), which is 1
// - 0.3025 = 0.6975.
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

// Linear interpolation: realtime 0.5 from (1,1,1) to (2,2,2) gives (1.5,1.5,1.5).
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

// Reverse interpolation toward From. Bounce modes can push realtime slightly outside 0 to 1 near
// the segment joins.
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
if (val < 0.363636f)
{
val = 7.5625f * val * val;
}
else if (val < 0.727272f)
{
float factor = 7.5625f;
float shift = val - 0.545454f;
// shift is squared through val. Example: val 0.6 gives 7.5625*(0.054546)^2 + 0.75, about 0.7725.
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
/// 실제 크기 설정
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
// Every target is set to the same absolute scale, which replaces each target's own original scale.
Trans.localScale = v;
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
if (eventReceiver != null)
{
if (callWhenFinished != null)
{
if (parameter == null) 
{
// When no parameter is set, the receiving method gets this tween's GameObject as its argument.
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
if (GetMessageListCount() > 0)
{
for (int i = 0; i < MessageListCount && i < MessageList.Count; i++)
{
Msg = MessageList[i];

if (Msg.m_eventReceiver != null)
{
if (Msg.m_callWhenFinished != null)
{
// Each entry sends its own m_par, which may be null. DontRequireReceiver means no error when the
// method is missing.
Msg.m_eventReceiver.SendMessage(Msg.m_callWhenFinished, Msg.m_par, SendMessageOptions.DontRequireReceiver);
}
}
}
}
}
//-----------------------------------------------------------------

}
