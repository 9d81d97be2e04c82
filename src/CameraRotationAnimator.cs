/*
 * Animates the camera's X and Y Euler angles by writing each Vector2Tweener sample to RotEuler,
 * and Update reports whether the tween is still active.
 */
using UnityEngine;

public class CameraRotationAnimator :
 CameraAnimator
{
    private Vector2Tweener mTweener;

    public CameraRotationAnimator(HomelandCamera cam, Vector2 from, Vector2 to, float time,
        InterpolationMethod method)
        : base(cam)
    {
        mTweener = new Vector2Tweener(from, to, time, method);
    }

    public override bool
        Update()
    {
        mCamera.RotEuler = mTweener.Sample();
        return mTweener.IsActive;
    }
}
