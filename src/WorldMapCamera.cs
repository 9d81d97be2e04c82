/*
 * Sets up a CameraBase orbit controller from inspector fields in Start and updates it every frame
 * unless Lock(true) was called. The static nowCamPos and flagFirst carry the camera position
 * across instances, so a new camera resumes where the last one stopped. Only a flagFirst instance
 * starts at StartPosition. MoveTo and SetCamNowPos forward to the controller, so both need Start
 * to have run.
 */
using UnityEngine;

public class WorldMapCamera : MonoBehaviour {
    public float MoveSpdRate = 2;
	public float ZoomSpdRate = 1;
	public float DistFlashBackRate = 0.1f;
	
	public Vector3 StartPosition;
	public float StartDistance;
	public float MinDistance;
	public float MaxDistance;
	
	public float DisFlashbackLength = 5;
    public float LimitFlashbackLength = 15;
    public Rect LimitArea;
    private float limitSpd;
	
	CameraBase parasite;
	
	Camera selectedCamera;
	Transform tm;
	
	Quaternion nowRot;
	Vector3 rightVec;
	Vector3 forwardVec;
	
	/// <summary>
	/// Static and shared by every instance; each unlocked Update writes the controller's current
	/// position here.
	/// </summary>
	static Vector3 nowCamPos;
	Vector3 nowTargetCamPos;
	
	bool mLocked = false;
	
	public void Lock(bool locked){
		mLocked = locked;
	}
	
	public void MoveTo(Vector3 newPos, float t){
		parasite.AniMove(newPos,t);	
	}
	
	public void SetCamNowPos(Vector3 newPos){
		parasite.NowPos = newPos;
		flagFirst = false;
	}
	
	/// <summary>
	/// Only SetCamNowPos sets this to false.
	/// </summary>
	static bool flagFirst = true;
	
	Vector3 lookVec;
	
	Vector3 nowMoveSpd;

    public static bool FlagFirst{
        get{
            return flagFirst;
        }
    }

    private bool flagTouchAndMoved;
    public bool FlagTouchAndMoved{
        get{
            return flagTouchAndMoved;
        }
    }

    private float screenSizeFixValue;
    private float stepSize;
    
	// Use this for initialization
	void Start () {
		selectedCamera = gameObject.camera;
		tm = transform;
		
		nowRot = tm.rotation;
		
		mLocked = false;
		
		nowTargetCamPos = nowCamPos;
		if(flagFirst){
			nowCamPos = StartPosition;
			nowTargetCamPos = nowCamPos;
		}
		
		nowMoveSpd = Vector3.zero;
		
		// The right and forward vectors are flattened onto the ground plane. lookVec keeps the
		// original forward, pitch included, for the initial rotation.
		rightVec = tm.right;
		rightVec.y = 0;
		rightVec.Normalize();
		
		forwardVec = tm.forward;
		lookVec = forwardVec;
		forwardVec.y = 0;
		forwardVec.Normalize();
		
		// For example, a width of 1920 gives (5000 − 1920) × 0.0001 = 0.308. Widths above 5000 use
		// width × 0.0001 instead.
		screenSizeFixValue = (5000 - Screen.width) * 0.0001f;
		if(screenSizeFixValue < 0){
			screenSizeFixValue = Screen.width * 0.0001f;
		}
		
        stepSize = 0.25f;
        parasite = new CameraBase(gameObject.camera, CameraType.Orbit);
        
        // LimitArea's x and width go in as the first pair, y and height as the third, with 0..100
        // in between.
        parasite.SetMoveLimitArea(new Vector2(LimitArea.x, LimitArea.width), new Vector2(0, 100), new Vector2(LimitArea.y, LimitArea.height));
        parasite.PosFlashbackLength = 5;
        
		parasite.MoveSpdRate = MoveSpdRate;
		parasite.ZoomSpdRate = ZoomSpdRate;
		
		parasite.SetCamDistanceLimit(MinDistance, MaxDistance);
		// This assignment replaces the 5 set a few lines earlier.
		parasite.PosFlashbackLength = LimitFlashbackLength;
		
		
		if(flagFirst){
			parasite.NowPos = StartPosition;
		}
		else{
			parasite.NowPos = nowCamPos;
		}
		
		parasite.NowDistance = StartDistance;
		parasite.DistChangeInterpolation(InterpolationMethod.Rate, 0.1f);
		parasite.NowFov = 35;
		
		Quaternion targetRot = Quaternion.LookRotation(lookVec);
		
		parasite.Rotation = targetRot.eulerAngles;
		parasite.SetMoveInterMethod(InterpolationMethod.Rate, 1.0f);
		parasite.FlashBackDist = DisFlashbackLength;
		parasite.DistFlashBackRate = DistFlashBackRate;
		parasite.NowOperate = CameraActCode.MoveAlignGroundPlane;
	}
    
    public Vector3 GetCollidePos(Vector3 screenPos){
        Ray ray = camera.ScreenPointToRay(screenPos);
        // A box 100000 wide and 1 high centred at the origin; the ray hits where it enters the
        // box, and the height is then forced to 0. With no hit the method returns Vector3.zero.
        Bounds simpleGround = new Bounds(Vector3.zero, new Vector3(100000,1,100000));
        float distance = 0;
        Vector3 worldPos = Vector3.zero;
        if(simpleGround.IntersectRay(ray, out distance)){
            worldPos = ray.origin + ray.direction * distance;
            worldPos.y = 0;
        }
        return worldPos;
    }

    void Update () {
		if(mLocked){
			return;
		}

		parasite.UpdateMe();
        // Mirrors the controller's FlagActed each frame and keeps its last value while locked.
        if(parasite.FlagActed){
            flagTouchAndMoved = true;
        }
        else{
            flagTouchAndMoved = false;
        }

		nowCamPos = parasite.NowPos;
	}
}
