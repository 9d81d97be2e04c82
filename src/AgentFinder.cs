/*
 * Moves a character with a NavMeshAgent between map locations and plays the arrival effects.
 * TeleportTo places the character and must run first, because it is the only place that sets
 * nowInstanceCtl, and both MoveTo and ActionWhenReachGoal dereference that field. MoveTo enables
 * the agent and raises isSetToMove. Update then drops alternating left and right footprints until
 * isReachGoal holds. ActionWhenReachGoal then freezes movement, snaps the character to the
 * destination, makes the target location current, schedules the unlock effects, sound and material
 * tweens, and notifies GameWorldmap.
 */
using UnityEngine;

public class AgentFinder : MonoBehaviour
{
	
	/// <summary>
	/// Disabled in Awake, enabled only by MoveTo, and disabled again on arrival.
	/// </summary>
	private NavMeshAgent agentEntity = null;
	
	private GameObject targetObject = null;
	private GameObject nowPosObject = null;
	
	private InstanceCtl targetInstanceCtl = null;
	private InstanceCtl nowInstanceCtl = null;
	
	private GameObject lockObject = null;
	private Harmonic.Spawner nextLocker = null;

	/// <summary>
	/// Set to true on arrival and cleared only in OnEnable, not by MoveTo. While it is true, Update
	/// does nothing.
	/// </summary>
	private bool isFreeze = false;
	private bool isSetToMove = false;
	
	/// <summary>
	/// Starts at 0.16, which is above the 0.15 threshold, so the first moving frame drops a
	/// footprint at once.
	/// </summary>
	private float mPassedTime = 0.16f;
	private bool isLeft = true;

	void Awake(){
		agentEntity = GetComponent<NavMeshAgent> ();
		agentEntity.enabled = false;
		nowPosObject = null;
		targetObject = null;
		lockObject = null;
	}
	
	void OnEnable(){
		isFreeze = false;
	}
	
	void Update ()
	{
		if (isFreeze == true) {
			return;
		}
		
		if (isSetToMove == false) {
			return;
		}
		
		if (isReachGoal ()) {
			ActionWhenReachGoal();
			return;
		}

		// At 60 fps, deltaTime is about 0.0167, so the timer passes 0.15 after 10 frames, which
		// gives about six footprints per second. The reset to zero is followed by this frame's
		// deltaTime being added.
		if (mPassedTime > 0.15f) {
			if(this.isLeft){
				this.LeftFootPrint();
			}else{
				this.RightFootPrint();
			}
			this.isLeft = !this.isLeft;
			mPassedTime = 0f;
		}
		mPassedTime += Time.deltaTime;
	}
	
	bool isReachGoal(){
		// Arrival means the distance left minus stoppingDistance is under 0.2. For example, with a
		// stoppingDistance of 1 and a distance of 1.1, the result is 0.1, which counts as reached.
		float distToTarget = Vector3.Distance (transform.position, agentEntity.destination);
		if (distToTarget - agentEntity.stoppingDistance < 0.2f) {
			return true;
		}
		
		return false;
	}

	public bool GetIsSetToMove(){
		return isSetToMove;
	}
	
	/// <summary>
	/// The order matters here. The old location's highlight is switched off before nowInstanceCtl
	/// is replaced, and targetInstanceCtl from MoveTo must be non-null because it is dereferenced
	/// next.
	/// </summary>
	void ActionWhenReachGoal(){
		isFreeze = true;
		isSetToMove = false;
		gameObject.animation.CrossFade ("Ani_Crusader_Idle_Loop");		
		gameObject.transform.position = agentEntity.destination;		
		agentEntity.enabled = false;
		nowPosObject = targetObject;
		
		nowInstanceCtl.ShowHiLight (false);
		nowInstanceCtl = targetInstanceCtl;
		
		// All the effects depend on the new location having a child whose name contains "Loc".
		// Without one, only the GameWorldmap notification runs.
		Transform tEffLocater = GetLocHandler(nowInstanceCtl.gameObject);
		if(tEffLocater != null){
			Vector3 unlockPos = tEffLocater.position; // 绿色箭头位置

			// The time arguments are laid out as follows: the locker is disabled at 0.2, the arrow
			// and burst are shown at 0.2, the burst is destroyed at 2.7 and the arrow at 5.2, and
			// the sound plays at 1.0. endTime then becomes 1.5 for the material steps at 1.5, 1.7
			// and 1.9, and for enabling LatestInstance at 1.65.
			float endTime = 0.2f;
			Harmonic.Spawner _mSpawner;
			Harmonic.PerformHandler _mPerformHandler;
			
			_mSpawner = new Harmonic.Spawner(nowInstanceCtl.GetLocker());
			_mPerformHandler = new Harmonic.PerformHandler(_mSpawner, _mSpawner.GetActualObject());
			_mPerformHandler.SetEnable(endTime, _mSpawner.GetActualObject(), false);
			_mPerformHandler.Start();
			
			nextLocker = new Harmonic.Spawner(GetUnlockObjPath(nowInstanceCtl));
			_mPerformHandler = new Harmonic.PerformHandler(nextLocker, nextLocker.GetActualObject());			
			_mPerformHandler.Show(endTime, unlockPos, Vector3.zero);
			_mPerformHandler.AttachToAxis(endTime, tEffLocater.gameObject, 0f, new Harmonic.CloneAxis[3]{Harmonic.CloneAxis.X, Harmonic.CloneAxis.Y, Harmonic.CloneAxis.Z} ); // 绿色箭头旋转,附着体位置
		    _mPerformHandler.Destroy(endTime + 5.0f, false); // 绿色箭头从某一点开始消失
			_mPerformHandler.Start();
			
			//特效
			Vector3 toCam = Camera.main.transform.position - unlockPos;
			toCam.Normalize();
			// This is the unit direction from the unlock point toward the main camera, scaled to a
			// length of 10 and passed to Show for the burst effect.
			Vector3 moveOffset = toCam * 10f;

			_mSpawner = new Harmonic.Spawner("Efx/InstanceSelect/Unlock/UnLock_Efx");
			_mPerformHandler = new Harmonic.PerformHandler(_mSpawner, _mSpawner.GetActualObject());
			_mPerformHandler.Show(endTime, unlockPos, moveOffset);
			_mPerformHandler.Destroy(endTime + 2.5f, false);
			_mPerformHandler.Start();
			
			AudioClip tmpSFX = ResourceLoader.getInstance().Load ("Audio/Normal/Audio_Basic_Unlock", ResourceLoader.ResType.wavAudio) as AudioClip;
			GameManager._GMgr.PlayUISFX (tmpSFX, endTime + 0.8f, 1f);
			
			// 接下来是特效 ...
			endTime += 1.3f;
			Harmonic.MaterialHandler _mMtrlHandler;
			// 原色
			_mMtrlHandler = new Harmonic.MaterialHandler(nowInstanceCtl.hiLight);
			// 金光
			_mMtrlHandler.MaterialParamChange(endTime + 0.0f, 0.1f, "Bottom", "_TintColor", new Vector4(226.0f / 255.0f, 220.0f / 255.0f, 168.0f / 255.0f, 0));
			_mMtrlHandler.MaterialParamChange(endTime + 0.0f, 0.1f, "Pillar_Fuck", "_Color", new Vector4(178.0f / 255.0f, 171.0f / 255.0f, 105.0f / 255.0f, 0));
			_mMtrlHandler.MaterialParamChange(endTime + 0.0f, 0.1f, "Planar", "_TintColor", new Vector4(155.0f / 255.0f, 80.0f / 255.0f, 31.0f / 255.0f, 0));
			// 超亮
			_mMtrlHandler.MaterialParamChange(endTime + 0.2f, 0.2f, "Bottom", "_TintColor", new Vector4(226.0f / 255.0f, 220.0f / 255.0f, 168.0f / 255.0f, 255.0f / 255.0f) * 1.4f);
			_mMtrlHandler.MaterialParamChange(endTime + 0.2f, 0.2f, "Pillar_Fuck", "_Color", new Vector4(178.0f / 255.0f, 171.0f / 255.0f, 105.0f / 255.0f, 96.0f / 255.0f) * 1.4f);
			_mMtrlHandler.MaterialParamChange(endTime + 0.2f, 0.2f, "Planar", "_TintColor", new Vector4(155.0f / 255.0f, 80.0f / 255.0f, 31.0f / 255.0f, 64.0f / 255.0f) * 1.4f);
			// 原始
			_mMtrlHandler.MaterialParamChange(endTime + 0.4f, 0.6f, "Bottom", "_TintColor", new Vector4(226.0f / 255.0f, 220.0f / 255.0f, 168.0f / 255.0f, 255.0f / 255.0f));
			_mMtrlHandler.MaterialParamChange(endTime + 0.4f, 0.6f, "Pillar_Fuck", "_Color", new Vector4(178.0f / 255.0f, 171.0f / 255.0f, 105.0f / 255.0f, 96.0f / 255.0f));
			_mMtrlHandler.MaterialParamChange(endTime + 0.4f, 0.6f, "Planar", "_TintColor", new Vector4(155.0f / 255.0f, 80.0f / 255.0f, 31.0f / 255.0f, 64.0f / 255.0f));
			// 开始
			_mMtrlHandler.Start();
			
			_mSpawner = new Harmonic.Spawner(nowInstanceCtl.gameObject);
			_mPerformHandler = new Harmonic.PerformHandler(_mSpawner, _mSpawner.GetActualObject());
			_mPerformHandler.SetEnable(endTime + 0.15f, GameHelper.FindGameObjectRecursive(nowInstanceCtl.hiLight, "LatestInstance"), true);
			_mPerformHandler.Start();
		}
		
		GameWorldmap gmWM = GameWorldmap.gCtl;
		if(gmWM != null){
			gmWM.RoyReachPosition();
		}
	}
	
	public void MoveTo(Vector3 newPos, GameObject tarObj, InstanceCtl tarInstCtl){
		agentEntity.enabled = true;
		isSetToMove = true;
		agentEntity.SetDestination (newPos);
		// The 1.7 run speed is set only when the target is farther than stoppingDistance.
		// Otherwise the clip keeps whatever speed it had before.
		if(Vector3.Distance(this.gameObject.transform.position, newPos) > agentEntity.stoppingDistance){
			this.gameObject.animation["Ani_Crusader_Run_Loop"].speed = 1.7f;
		}
		gameObject.animation.CrossFade ("Ani_Crusader_Run_Loop");
		
		// This throws if TeleportTo has never run, because nowInstanceCtl is still null after
		// Awake.
		nowInstanceCtl.ShowHiLight (false);
		
		targetObject = tarObj;
		targetInstanceCtl = tarInstCtl;
	}
	
	private string GetUnlockObjPath(InstanceCtl ctrl){
		byte instID = ctrl.GetID ();
		// IDs ending in 0 pick UnLock_B and all others pick UnLock_A. For example, 20 gives B and
		// 23 gives A.
		string ending = instID % 10 != 0 ? "UnLock_A" : "UnLock_B";
		string unlockObjPath = "Efx/InstanceSelect/Unlock/" + ending;
		
		return unlockObjPath;
	}
	
	private void LeftFootPrint(){
		Harmonic.Spawner _mSpawner;
		Harmonic.PerformHandler _mPerformHandler;
		
		_mSpawner = new Harmonic.Spawner("Efx/InstanceSelect/FootPrint/FootPrint");
		_mPerformHandler = new Harmonic.PerformHandler(_mSpawner, _mSpawner.GetActualObject());
		// The left and right prints differ only in the sign of the 1.2 x offset.
		_mPerformHandler.Show(0.0f, this.gameObject, new Vector3(-1.2f, 0f, 0.0f));
		_mPerformHandler.PointAt(0.0f, this.gameObject, new Vector3(0.0f, 0.0f, 100.0f), 0.0f, 0.0f);
		_mPerformHandler.Start();
	}

	private void RightFootPrint(){
		Harmonic.Spawner _mSpawner;
		Harmonic.PerformHandler _mPerformHandler;
		
		_mSpawner = new Harmonic.Spawner("Efx/InstanceSelect/FootPrint/FootPrint");
		_mPerformHandler = new Harmonic.PerformHandler(_mSpawner, _mSpawner.GetActualObject());
		_mPerformHandler.Show(0.0f, this.gameObject, new Vector3(1.2f, 0f, 0.0f));
		_mPerformHandler.PointAt(0.0f, this.gameObject, new Vector3(0.0f, 0.0f, 100.0f), 0.0f, 0.0f);
		_mPerformHandler.Start();
	}
	
	public void TeleportTo(Vector3 newpos, GameObject nowObject, InstanceCtl nowInstCtl){
		gameObject.transform.position = newpos;
		// The destination is updated only while the agent is enabled.
		if (agentEntity.enabled == true) {
			agentEntity.destination = newpos;
		}
		
		gameObject.animation.Play ("Ani_Crusader_Idle_Loop");
		Harmonic.Spawner _mSpawner;
		Harmonic.PerformHandler _mPerformHandler;
		
		_mSpawner = new Harmonic.Spawner(this.gameObject);
		_mPerformHandler = new Harmonic.PerformHandler(_mSpawner, _mSpawner.GetActualObject());
		_mPerformHandler.PointAt(0f, this.gameObject.transform.position, new Vector3(2, 0.0f, -1), 0, 0);
		_mPerformHandler.Start();
		
		nowPosObject = nowObject;
		nowInstanceCtl = nowInstCtl;
		// This is the only place nowInstanceCtl is assigned before any move.
		nowInstanceCtl.ShowHiLight (true);
	}
	
	/// <summary>
	/// GetComponentsInChildren includes the object itself and any inactive children. The first
	/// transform whose name contains "Loc" (a case-sensitive match) is returned, and null is
	/// returned when there is no match or the input is null.
	/// </summary>
	private Transform GetLocHandler(GameObject LocDaddy){
		Transform tLocHandler = null;
		if (LocDaddy == null) {
			return tLocHandler;
		}
		
		Transform[] p = LocDaddy.GetComponentsInChildren<Transform>(true);
		foreach(Transform p1 in p){
			if(p1.name.Contains("Loc") == true){
				tLocHandler = p1;
				break;
			}
		}
		return tLocHandler;
	}
}
