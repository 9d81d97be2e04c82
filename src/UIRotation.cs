using UnityEngine;

[ExecuteInEditMode]
[AddComponentMenu("NGUI/Tween/UIRotation")]
public class UIRotation : MonoBehaviour
{
    public int Group;

    /// <summary>
    /// Frames skipped between steps; 2 means one step every third Update.
    /// </summary>
    public int DeltaFrame = 0;

    public float RotateTime = 1.0f;

    public bool Loop = false;

    public Vector3 Speed;

    private bool isPlay = true;

    private Vector3 default_Vector3;

    private float presentTime;

    private int presentFrame = 0;

    void Awake()
    {
        default_Vector3.x = gameObject.transform.localRotation.x;
        default_Vector3.y = gameObject.transform.localRotation.y;
        default_Vector3.z = gameObject.transform.localRotation.z;
    }

    void Reset()
    {
        // Restores the rotation captured in Awake and restarts both counters.
        gameObject.transform.localRotation = new Quaternion(default_Vector3.x, default_Vector3.y, default_Vector3.z, 0.0f);
        presentTime = 0.0f;
        presentFrame = 0;
    }

    // Update is called once per frame
    void Update()
    {
        if (isPlay)
        {
            if (presentTime <= RotateTime)
            {
                if (presentFrame >= DeltaFrame)
                {
                    float fDeltaTime = Time.deltaTime;

                    // A fixed step per rotating frame, not scaled by deltaTime; Speed 60 on y
                    // turns 1 degree per step.
                    gameObject.transform.Rotate(Speed.x / 60.0f, Speed.y / 60.0f, Speed.z / 60.0f);
                    // Time only accumulates on frames that rotate, so skipped frames don't count
                    // toward RotateTime.
                    presentTime = presentTime + fDeltaTime;

                    if (presentTime >= RotateTime)
                    {
                        if (Loop)
                        {
                            presentTime = 0.0f;
                        }
                        else
                        {
                            // Once stopped, Update does nothing further; only Reset clears the
                            // counters.
                            isPlay = false;
                        }
                    }

                    presentFrame = 0;
                }
                else
                {
                    presentFrame++;
                }
            }
        }
    }
}
