/*
 * Animates the camera's Distance by writing each sample from a FloatTweener to it, and Update
 * reports whether the tween is still active.
 */
using UnityEngine;

public class CameraDistanceAnimator :
 CameraAnimator
{
    private FloatTweener mTweener;

    public CameraDistanceAnimator(HomelandCamera cam, float from, float to, float time, InterpolationMethod method)
        : base(cam)
    {
        mTweener = new FloatTweener(from, to, time, method);
    }

    public override bool
        Update()
    {
        mCamera.Distance = mTweener.Sample();
        return mTweener.IsActive;
    }
}
