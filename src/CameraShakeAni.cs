/*
 * Exposes two inspector curves for camera shake, both flat at zero by default.
 */
using UnityEngine;

//camera震动动画
public class CameraShakeAni : MonoBehaviour {
	public AnimationCurve xAnimCurve = new AnimationCurve(new Keyframe(0, 0), new Keyframe(1, 0));
	public AnimationCurve yAnimCurve = new AnimationCurve(new Keyframe(0, 0), new Keyframe(1, 0));
}
