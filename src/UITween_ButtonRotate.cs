/*
 * Turns press and release notifications into rotation tweens on one target object. Awake picks the
 * target, which is this object when none is set, and only in Play mode adds a UITween_Rotate to
 * it, passes it the group number and registers the target transform. Each OnPress copies either
 * the Press or the Release settings into that tween and starts it, so the two sets should describe
 * the pressed and resting angles. OnDisable stops the tween and snaps the target to Release.To.
 */
using UnityEngine;

/// <summary>
/// With this attribute Awake also runs in the editor; the Application.isPlaying check below keeps
/// edit mode from adding tween components to the scene.
/// </summary>
[ExecuteInEditMode]
public class UITween_ButtonRotate : MonoBehaviour{
    public GameObject TweenObject; 

    //===========================
    // class Struct
    //===========================
    [System.Serializable]
    public class class_Press{
        public bool UseAnimeCurve = false;
        public Method method = Method.Linear;

        /// <summary>
        /// The default curve is a straight ramp from value 0 at time 0 to value 1 at time 1, and it
        /// reaches the tween only when UseAnimeCurve is true.
        /// </summary>
        public AnimationCurve AnimeCurve = new AnimationCurve(new Keyframe(0f, 0f, 0f, 1f), new Keyframe(1f, 1f, 1f, 0f));
        /// <summary>
        /// From and To both default to zero, so a fresh component rotates nothing until they are
        /// set.
        /// </summary>
        public Vector3 From = Vector3.zero;
        public Vector3 To = Vector3.zero;
        public float Duration = 0.08f;
    }
    [System.Serializable]
    public class class_Release{
        public bool UseAnimeCurve = false;
        public Method method = Method.Linear;

        public AnimationCurve AnimeCurve = new AnimationCurve(new Keyframe(0f, 0f, 0f, 1f), new Keyframe(1f, 1f, 1f, 0f));
        public Vector3 From = Vector3.zero;
        public Vector3 To = Vector3.zero;
        public float Duration = 0.08f;
    }
    public class_Press Press = new class_Press();
    public class_Release Release = new class_Release();

    /// <summary>
    /// Copied to the tween once in Awake; a later change does not reach the tween that was already
    /// created.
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
    private UITween_Rotate TweenRotate;

    //===========================
    // MonoBehaviour Function
    //===========================
    void Awake () {
        if(TweenObject == null){
            TweenObject = this.gameObject;
        }//if

        Trans = TweenObject.transform;

        if(Application.isPlaying == true){
            // A new tween component is added on every play-mode Awake; in edit mode TweenRotate
            // stays null, so PlayStart and OnDisable do nothing there.
            TweenRotate = TweenObject.AddComponent<UITween_Rotate>();
            TweenRotate.TweenGroup = this.TweenGroup;
            TweenRotate.TweenTransformList.Add(Trans);
        }//if
	}

    //===========================
    // private Functions
    //===========================
    private void OnPress(bool isPressed){
        // isPressed true plays the Press settings and false plays the Release settings; a disabled
        // component ignores presses.
        if(enabled == true){
            PlayStart(isPressed);
        }//if
    }

    private void OnDisable(){
        if(TweenRotate != null && Trans != null){
            TweenRotate.enabled = false;
            // Leaves the target at the resting angle, so a button disabled mid-press or
            // mid-release does not stay turned.
            Trans.localEulerAngles = Release.To;
        }//if
    }

    private void PlayStart(bool isForward){
        if(TweenObject != null && TweenRotate != null){
            if(isForward == true){
                if(Press.UseAnimeCurve == true){
                    TweenRotate.AnimeCurve = Press.AnimeCurve;
                    TweenRotate.UseAnimeCurve = true;
                }//if
                else{
                    // Only the flag is cleared; a curve copied by an earlier call stays assigned
                    // on the tween.
                    TweenRotate.UseAnimeCurve = false;
                }//else

                TweenRotate.From = Press.From;
                TweenRotate.To = Press.To;
                TweenRotate.Duration = Press.Duration;

                // Maps this class's Method to the tween's enum by name; any value outside the
                // three names falls back to Linear.
                switch(Press.method){
                    case Method.Linear:
                        TweenRotate.method = UITween_Rotate.Method.Linear;
                        break;
                    case Method.BounceIn:
                        TweenRotate.method = UITween_Rotate.Method.BounceIn;
                        break;
                    case Method.BounceOut:
                        TweenRotate.method = UITween_Rotate.Method.BounceOut;
                        break;
                    default:
                        TweenRotate.method = UITween_Rotate.Method.Linear;
                        break;
                }//switch

                // Press and release use the same Play call; what sets them apart is the From, To,
                // Duration, curve and method assigned just above.
                TweenRotate.Play(true, true);
            }//if
            else{
                if(Release.UseAnimeCurve == true){
                    TweenRotate.AnimeCurve = Release.AnimeCurve;
                    TweenRotate.UseAnimeCurve = true;
                }//if
                else{
                    TweenRotate.UseAnimeCurve = false;
                }//else

                TweenRotate.From = Release.From;
                TweenRotate.To = Release.To;
                TweenRotate.Duration = Release.Duration;

                switch(Release.method){
                    case Method.Linear:
                        TweenRotate.method = UITween_Rotate.Method.Linear;
                        break;
                    case Method.BounceIn:
                        TweenRotate.method = UITween_Rotate.Method.BounceIn;
                        break;
                    case Method.BounceOut:
                        TweenRotate.method = UITween_Rotate.Method.BounceOut;
                        break;
                    default:
                        TweenRotate.method = UITween_Rotate.Method.Linear;
                        break;
                }//switch

                TweenRotate.Play(true, true);
            }//else
        }//if
    }
}
