/*
 * Turns press and release notifications into scale tweens on one target object. Awake picks the
 * target, which is this object when none is set, and only in Play mode adds a UITween_Scale to it,
 * passes it the group number and registers the target transform. Each OnPress copies either the
 * Press or the Release settings into that tween and starts it. OnDisable stops the tween and
 * restores the target to Release.To.
 */
using UnityEngine;

/// <summary>
/// With this attribute Awake also runs in the editor; the Application.isPlaying check below keeps
/// edit mode from adding tween components.
/// </summary>
[ExecuteInEditMode]
public class UITween_ButtonScale : MonoBehaviour{
    public GameObject TweenObject; 

    //===========================
    // class Struct
    //===========================
    [System.Serializable]
    public class class_Press{
        public bool UseAnimeCurve = false;
        public Method method = Method.Linear;

        /// <summary>
        /// The default curve is a straight ramp from 0 to 1 over time 0 to 1, and it is used only
        /// when UseAnimeCurve is true.
        /// </summary>
        public AnimationCurve AnimeCurve = new AnimationCurve(new Keyframe(0f, 0f, 0f, 1f), new Keyframe(1f, 1f, 1f, 0f));
        public Vector3 From = Vector3.one;
        /// <summary>
        /// With the defaults, a press shrinks x and y from 1 to 0.85 while z stays 1, over 0.08
        /// seconds; Release runs the same values back.
        /// </summary>
        public Vector3 To = new Vector3(0.85f, 0.85f, 1f);
        public float Duration = 0.08f;
    }
    [System.Serializable]
    public class class_Release{
        public bool UseAnimeCurve = false;
        public Method method = Method.Linear;
        
        public AnimationCurve AnimeCurve = new AnimationCurve(new Keyframe(0f, 0f, 0f, 1f), new Keyframe(1f, 1f, 1f, 0f));
        public Vector3 From = new Vector3(0.85f, 0.85f, 1f);
        public Vector3 To = Vector3.one;
        public float Duration = 0.08f;
    }
    public class_Press Press = new class_Press();
    public class_Release Release = new class_Release();

    /// <summary>
    /// Copied to the tween once in Awake; later changes do not reach the existing tween.
    /// </summary>
    public int TweenGroup = 100;

    public enum Method{
        Linear,
        BounceIn,
        BounceOut,
    }
    //===========================
    // private
    //===========================
    private Transform Trans;
    private UITween_Scale TweenScale;

    //===========================
    // MonoBehaviour Function
    //===========================
    void Awake () {
        if(TweenObject == null){
            TweenObject = this.gameObject;
        }//if

        Trans = TweenObject.transform;

        if(Application.isPlaying == true){
            // A tween component is added on each play-mode Awake; in edit mode TweenScale stays
            // null, so PlayStart and OnDisable do nothing.
            TweenScale = TweenObject.AddComponent<UITween_Scale>();
            TweenScale.TweenGroup = this.TweenGroup;
            TweenScale.TweenTransformList.Add(Trans);
        }//if
    }

    //===========================
    // private Functions
    //===========================
    private void OnPress(bool isPressed){
        // isPressed true plays Press and false plays Release; presses are ignored while this
        // component is disabled.
        if(enabled == true){
            PlayStart(isPressed);
        }//if
    }

    private void OnDisable(){
        if(TweenScale != null && Trans != null){
            TweenScale.enabled = false;
            // Puts the target back at the released size (1,1,1 by default), so a button disabled
            // while pressed does not stay shrunk.
            Trans.localScale = Release.To;
        }//if
    }
    
    private void PlayStart(bool isForward){
        if(TweenObject != null && TweenScale != null){
            if(isForward == true){
                if(Press.UseAnimeCurve == true){
                    TweenScale.AnimeCurve = Press.AnimeCurve;
                    TweenScale.UseAnimeCurve = true;
                }//if
                else{
                    // Only the flag is cleared; any curve copied earlier stays on the tween.
                    TweenScale.UseAnimeCurve = false;
                }//else

                TweenScale.From = Press.From;
                TweenScale.To = Press.To;
                TweenScale.Duration = Press.Duration;
                
                // Maps this enum to the tween's enum by name, and any other value becomes Linear.
                switch(Press.method){
                    case Method.Linear:
                        TweenScale.method = UITween_Scale.Method.Linear;
                        break;
                    case Method.BounceIn:
                        TweenScale.method = UITween_Scale.Method.BounceIn;
                        break;
                    case Method.BounceOut:
                        TweenScale.method = UITween_Scale.Method.BounceOut;
                        break;
                    default:
                        TweenScale.method = UITween_Scale.Method.Linear;
                        break;
                }//switch

                // Press and release share this call; the values assigned above are what make one
                // shrink and the other grow.
                TweenScale.Play(true, true);
            }//if
            else{
                if(Release.UseAnimeCurve == true){
                    TweenScale.AnimeCurve = Release.AnimeCurve;
                    TweenScale.UseAnimeCurve = true;
                }//if
                else{
                    TweenScale.UseAnimeCurve = false;
                }//else

                TweenScale.From = Release.From;
                TweenScale.To = Release.To;
                TweenScale.Duration = Release.Duration;
                
                switch(Release.method){
                    case Method.Linear:
                        TweenScale.method = UITween_Scale.Method.Linear;
                        break;
                    case Method.BounceIn:
                        TweenScale.method = UITween_Scale.Method.BounceIn;
                        break;
                    case Method.BounceOut:
                        TweenScale.method = UITween_Scale.Method.BounceOut;
                        break;
                    default:
                        TweenScale.method = UITween_Scale.Method.Linear;
                        break;
                }//switch

                TweenScale.Play(true, true);
            }//else
        }//if
    }

}
