/*
 * ValueTweener advances a progress value from 0 to 1 by deltaTime / time on each Update call,
 * clamps it at 1, clears IsActive, and eases it linearly or with Hermite smoothing. FloatTweener
 * and Vector2Tweener call Update once per Sample and blend from → to by the eased value, so each
 * Sample call advances time.
 */
using UnityEngine;

public class ValueTweener
{
    InterpolationMethod mMethod;
    float mValue;
    float mSpeed;
    bool mActive;

    public ValueTweener(InterpolationMethod m, float time) {
        mActive = true;
        mMethod = m;
        mValue = 0;
        // For example, a time of 2 seconds gives a speed of 0.5, so progress reaches 1 after two
        // seconds of Sample calls.
        mSpeed = 1.0f / time;
    }

    public float Value
    {
        get { return mValue; }
    }

    public bool IsActive
    {
        get { return mActive; }
    }

    /// <returns>0~1</returns>
    protected float Update() {
        float tmpV = mValue + Time.deltaTime * mSpeed;
        if (tmpV > 1)
        {
            mValue = 1;
            mActive = false;
        }
        else
        {
            mValue = tmpV;
        }

        // Any method other than Linear or Hermite leaves the value at 0, so Sample keeps returning
        // the from value.
        float interV = 0;
        if (mMethod == InterpolationMethod.Linear)
        {
            interV = mValue;
        }
        else if (mMethod == InterpolationMethod.Hermite)
        {
            // Smoothstep 3v² − 2v³. For example, v = 0.25 gives 0.15625, and v = 0.5 gives 0.5.
            interV = mValue * mValue * (3.0f - 2.0f * mValue);
        }

        return interV;
    }
}

public class FloatTweener : ValueTweener
{
    float mValue1;
    float mValue2;

    public FloatTweener(float from, float to, float time, InterpolationMethod method) : base (method, time)
    {
        mValue1 = from;
        mValue2 = to;
    }

    public float Sample()
    {
        float mid = Update();
        // For example, from 10 to 20 with an eased value of 0.25 gives 12.5.
        float result = (1.0f - mid) * mValue1 + mid * mValue2;
        return result;
    }
}

public class Vector2Tweener : ValueTweener
{
    Vector2 mValue1;
    Vector2 mValue2;

    public Vector2Tweener(Vector2 from, Vector2 to, float time, InterpolationMethod method) : base(method, time)
    {
        mValue1 = from;
        mValue2 = to;
    }

    public Vector2 Sample()
    {
        float mid = Update();
        Vector2 result = (1.0f - mid) * mValue1 + mid * mValue2;
        return result;
    }
}
