/*
 * Orbits the camera around a look-at point, defined by X and Y Euler angles and a distance. Each
 * Update runs the queued CameraAnimator instances and removes finished ones. It then applies
 * decaying rotation inertia after a drag and rebuilds the transform only when something marked it
 * dirty. Finger drags rotate the camera while operation is enabled and no animation runs, and
 * releasing the finger starts the inertia. Start restores the configured original pose and queues
 * a distance animation toward 80.
 */
using UnityEngine;
using System.Collections.Generic;

public class HomelandCamera : MonoBehaviour
{
    /// <summary>
    /// This list contains all of the camera animations that are going on.
    /// </summary>
    private List<CameraAnimator> mAnimatorList;
    /// <summary>
    /// This list contains all of the animators that finished, when we update the animator list,
    /// indices of these animators will be saved in this list, and then remove all of the elements
    /// according to numbers within this list.
    /// </summary>
    private List<int> mInactiveAnimatorIndices;

    public Vector3 OriginalLookAt;
    public Vector3 OriginalEuler;
    public float OriginalDistance;
    public Vector2 EulerRangeX;
    /// <summary>
    /// Seconds over which post-drag inertia decays to zero; Update divides frame time by it.
    /// </summary>
    public float RotDampDuration;	//旋转惯性衰减时间

    private Vector3 mLookAt;
    private float mRotX;
    private float mRotY;
    private float mDist;
    private bool mIneriaMode;	//是否处于惯性模式
    private float mTimer;		//惯性用时间戳
    private Vector2 mRotIneria; //旋转惯性
    /// <summary>
    /// Set by the property setters and ApplyRotDelta; Update rebuilds the transform only while it
    /// is set, then clears it.
    /// </summary>
    private bool mDirty;
    private bool mOperationEnabled;
    /// <summary>
    /// Cleared on finger down and set once a drag step exceeds InputManager.DpiFixValue; IsMoved
    /// exposes it.
    /// </summary>
    private bool mMovedFlag;

    private Transform mCachedTrans;

    public Vector3 LookAtPosition
    {
        get { return mLookAt; }
        set { mLookAt = value; mDirty = true; }
    }

    public float Distance
    {
        get { return mDist; }
        set { mDist = value; mDirty = true; }
    }

    public Vector2 RotEuler
    {
        set
        {
            mRotX = value.x;
            mRotY = value.y;
            mDirty = true;
        }
    }


    public bool OperationEnabled
    {
        get { return mOperationEnabled; }
        set { mOperationEnabled = value; }
    }

    public bool IsMoved
    {
        get { return mMovedFlag; }
    }


	// Use this for initialization
    private void Start()
    {
        mAnimatorList = new List<CameraAnimator>();
        mInactiveAnimatorIndices = new List<int>();

		mCachedTrans = this.transform;
		
        mLookAt = OriginalLookAt;
        mRotX = OriginalEuler.x;
        mRotY = OriginalEuler.y;
        mDist = OriginalDistance;
        mDirty = true;

        // The pose is recorded first, so the animation runs from OriginalDistance toward 80 over
        // 0.3 seconds.
        DistanceAni(80, 0.3f, true);
	}
	
	// Update is called once per frame
	private void Update ()
    {
        //处理动画
        int i = 0;
        // Animators run in list order; the indices of those returning false are collected and
        // removed after the loop, because removing inside the foreach would break the enumerator.
        foreach (CameraAnimator animator in mAnimatorList)
        {
            if (animator.Update() == false)
            {
                mInactiveAnimatorIndices.Add(i);
            }
            i++;
        }
        i = mInactiveAnimatorIndices.Count - 1;
        // Removes from the highest collected index down so earlier removals do not shift indices
        // still pending; finished animators at 0 and 2 are removed as 2, then 0.
        for (; i >= 0; --i )
        {
            mAnimatorList.RemoveAt(mInactiveAnimatorIndices[i]);
        }
        mInactiveAnimatorIndices.Clear();

        //处理旋转惯性
        if (mIneriaMode)
        {
            //惯性结束时间为 RotDampDuration
            mTimer += Time.deltaTime / RotDampDuration;
            // mTimer climbs from 0 to 1 over RotDampDuration seconds and is capped at 1, which
            // ends inertia mode.
            if (mTimer > 1)
            {
                mIneriaMode = false;
                mTimer = 1;
            }
            //惯性按正弦曲线衰减
            var lerp = 1 - Mathf.Sin(Mathf.PI * 0.5f * mTimer);
            // The inertia is a per-second velocity, so scaling it by deltaTime gives this frame's
            // delta, converted the same way as a drag.
            ApplyRotDelta((mRotIneria * lerp) * Time.deltaTime);
        }

        if (mDirty)
        {
            mCachedTrans.localEulerAngles = new Vector3(mRotX, mRotY, 0);
            // Angles are set first because the position uses the new forward vector, which places
            // the camera mDist behind mLookAt, facing it.
            mCachedTrans.localPosition = mLookAt - mDist * mCachedTrans.forward;
            mDirty = false;
        }
	}

    /// <summary>
    /// 应用XY轴的旋转
    /// </summary>
    private void ApplyRotDelta(Vector2 posDelta)
    {
        // Converts a screen delta to degrees using InputManagerV2.DotMmSize: vertical motion tilts
        // around X with inverted sign at factor 1.6, and horizontal motion turns around Y at 4.8.
        var deltaX = -1.6f * posDelta.y / InputManagerV2.DotMmSize;
        var deltaY = 4.8f * posDelta.x / InputManagerV2.DotMmSize;
        var rx = mRotX + deltaX;
        var ry = mRotY + deltaY;

        // X is clamped between EulerRangeX.x and EulerRangeX.y; Y is wrapped once into 0..360, so
        // 365 becomes 5 and -10 becomes 350.
        rx = Mathf.Clamp(rx, EulerRangeX.x, EulerRangeX.y);
        if(ry > 360)
            ry -= 360;
        if(ry < 0)
            ry += 360;

        // Marks dirty only when the clamped and wrapped angles differ from the current ones, so a
        // drag pinned at an X limit with no Y change causes no rebuild.
        mDirty = rx != mRotX || ry != mRotY;
        mRotX = rx;
        mRotY = ry;
    }

    public void MoveTo(Vector3 target, float dura, float dummy)
    {
    }

	public void FovAni(float target, float dura, bool dummy)
    {
    }

    public void DistanceAni(float target, float dura, bool dummy)
    {
        // Each call appends a new Hermite animator that starts from the current distance; running
        // animators are not cancelled.
        CameraAnimator animator = new CameraDistanceAnimator(this, mDist, target, dura, InterpolationMethod.Hermite);
        mAnimatorList.Add(animator);
    }

    public void RotateAni(float xTarget, float yTarget, float dura, bool dummy, bool nonsense)
    {
        // Rotation animates linearly from the current angles to the targets; the target Y is not
        // wrapped into 0..360.
        CameraAnimator animator = new CameraRotationAnimator(this, new Vector2(mRotX, mRotY), new Vector2(xTarget, yTarget), dura, InterpolationMethod.Linear);
        mAnimatorList.Add(animator);
    }

	public void ShakeAni(Vector2 degree, float dura)
    {
    }

	private void OnEnable(){
		// Handlers are attached on enable and detached on disable, so a disabled camera receives
		// no finger input.
		InputManager.OnFingerDown += HandleOnFingerDown;
		InputManager.OnFingerMove += HandleOnFingerMove;
		InputManager.OnFingerUp += HandleOnFingerUp;
	}
	private void OnDisable(){
		InputManager.OnFingerDown -= HandleOnFingerDown;
		InputManager.OnFingerMove -= HandleOnFingerMove;
		InputManager.OnFingerUp -= HandleOnFingerUp;
	}
	private void HandleOnFingerDown(int fingerIndex, Vector2 fingerPos)
    {
	    mMovedFlag = false;
		// A new touch stops any running inertia at once.
		mIneriaMode = false;//手指按下的时候强制关闭惯性
	}

    private void HandleOnFingerMove(int fingerIndex, Vector2 fingerPos, Vector2 posDelta)
    {
		// Drags are ignored while operation is disabled or any animator is running, so input does
		// not fight an animation.
		if (!mOperationEnabled || mAnimatorList.Count > 0)
        {
			return;
		}

		//移动超过一定距离后才算是移动
        if(posDelta.magnitude > InputManager.DpiFixValue)
        {		
			mMovedFlag = true;
            ApplyRotDelta (posDelta);
		}
	}

    private void HandleOnFingerUp(int fingerIndex, Vector2 fingerPos)
    {
		if (!mOperationEnabled || mAnimatorList.Count > 0)
        {
			return;
		}

		// Inertia velocity is InputManager.OneDeltaPos divided by this frame's deltaTime; (10, 0)
		// over 0.02 seconds gives (500, 0), which Update then decays.
		mRotIneria = InputManager.OneDeltaPos / Time.deltaTime;		//计算惯性系数
		mTimer = 0;
		mIneriaMode = true;//进入惯性衰减
	}
}
