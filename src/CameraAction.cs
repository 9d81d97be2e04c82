using UnityEngine;

/// <summary>
/// Base class for camera animations that HomelandCamera steps once per frame and drops once Update
/// returns false.
/// </summary>
public abstract class
    CameraAnimator {

    protected HomelandCamera mCamera;
    public CameraAnimator(HomelandCamera cam)
    {
        mCamera = cam;
    }

    /// <summary>
    /// Apply an increamental animation to the camera.
    /// </summary>
    /// <returns>Whether the animation is still active.</returns>
    public virtual bool
        Update()
    {
        // do nothing, need to be overridden
        return false;
    }

 }
