/*
 * Runs a timed script of effect steps for one spawned object. Each public step call builds a
 * PerformTask subclass, binds it to the shared Spawner or a given object, appends it to pTasks and
 * starts it, so all steps run side by side and each waits only on its own delay. UpdateTask ticks
 * every live step each frame and unlinks those that report pending kill. Once it finds the list
 * empty, JobDone releases the list and flags the handler for removal. A static Pool tracks
 * unfinished handlers so StopAllTasks can reach them all at once.
 */
using UnityEngine;
using System.Collections.Generic;
using System.Linq;			// required for Linq


namespace Harmonic
{
	public class PerformHandler:DelayedTask
	{
		/// <summary>
		/// Shared by every spawner-bound step; DestroySelf hands its object back to the effect pool
		/// through it.
		/// </summary>
		Spawner mSpawner;
		/// <summary>
		/// The unit that created the handler; Show, Follow and PointAt use it as the default anchor
		/// or pass it through to their step.
		/// </summary>
		GameObject mUnit;
		/// <summary>
		/// Live steps in insertion order; JobDone sets it to null, after which adding a step throws
		/// a NullReferenceException.
		/// </summary>
		LinkedList<PerformTask> pTasks;
		/// <summary>
		/// Set only by JobDone; IsPendingKill ORs it with the base class flag.
		/// </summary>
		bool mPendingKill		= false;
		CanPlacedUnit mInvoker	= null;
		
		
		public PerformHandler(Spawner spawner, GameObject TriggerUnit):base(0){
			mSpawner = spawner;
			mUnit	= TriggerUnit;
			pTasks = new LinkedList<PerformTask>();
			mPendingKill	= false;
			mInvoker		= null;
			
			// Every handler joins the static Pool and leaves it in JobDone or StopAllTasks, so
			// StopAllTasks reaches only handlers that have not finished.
			PerformHandler.Pool.Add(this);
		}
		
		static List<PerformHandler> Pool = new List<PerformHandler>();
		
		/// <summary>
		/// Marks every handler in Pool as done through the PerformTask-style SetTaskDone and empties
		/// Pool; it does not return effect objects to the pool, which is what DestroySelf does.
		/// </summary>
		public static void StopAllTasks(){
			if (PerformHandler.Pool.Count > 0)
			{				
				// SetTaskDone is the member each handler inherits from DelayedTask; the handlers'
				// step lists are left as they are.
				for (int i = 0; i < PerformHandler.Pool.Count; i++) {
					PerformHandler.Pool[i].SetTaskDone ();				
				}			
				// Pool is emptied after the loop, so a later JobDone on any of these handlers
				// removes nothing.
				PerformHandler.Pool.Clear();
			}
		}
		
		public void Show(float Delay,Vector3 Padding){
			// Anchors the effect on the trigger unit itself, offset by Padding.
			HShow pt	= new HShow(Delay, mSpawner, mUnit, Padding, mUnit);
			// Every step method follows this pattern: build, append, then Start at once, so the
			// step's delay clock counts from the next UpdateTask.
			pTasks.AddLast(pt);
			pt.Start();
		}
		
		public void Show(float Delay, GameObject Socket, Vector3 Padding = default(Vector3)){
			HShow pt	= new HShow(Delay, mSpawner, Socket, Padding, mUnit);
			pTasks.AddLast(pt);
			pt.Start();
		}
		
		public void Show(float Delay, Vector3 Pos, Vector3 Padding){
			HShow pt	= new HShow(Delay, mSpawner, Pos, Padding, mUnit);
			pTasks.AddLast(pt);
			pt.Start();
		}
		
		public void Rotate(float Delay, RotateAxis Axis, float Speed){
			HRotate pt	= new HRotate(Delay, mSpawner, Axis, Speed);
			pTasks.AddLast(pt);
			pt.Start();
		}
		
		public void Hide(float Delay){
			HHide pt	= new HHide(Delay, mSpawner);
			pTasks.AddLast(pt);
			pt.Start();
		}
		
		public void Follow(float Delay, float Duration){
			HFollow pt	= new HFollow(Delay, Duration, mSpawner, mUnit);
			pTasks.AddLast(pt);
			pt.Start();
		}
		
		
		public void Follow(float Delay, float Duration, GameObject Target){
			HFollow pt	= new HFollow(Delay, Duration, mSpawner, Target);
			pTasks.AddLast(pt);
			pt.Start();
		}
		
		
		
		public void PointAt(float Delay, GameObject Target, Vector3 Padding = default(Vector3), float Cache = 0f, float Duration = 0f){
			HPointAt pt	= new HPointAt(Delay, mSpawner, Target, Padding, Cache, Duration, mUnit);
			pTasks.AddLast(pt);
			pt.Start();
		}
		
		public void PointAt(float Delay, Vector3 TargetPos, Vector3 Padding, float Cache, float Duration = 0f){
			HPointAt pt	= new HPointAt(Delay, mSpawner, TargetPos, Padding, Cache, Duration, mUnit);
			pTasks.AddLast(pt);
			pt.Start();
		}
		
		public void PointAtPlane(float Delay, GameObject Target, Vector3 Padding, 
				float Cache, float Duration, POINT_AT_PLANE plane){
			HPointAtPlane pt	= new HPointAtPlane(Delay, mSpawner, Target, Padding, 
								Cache, Duration, mUnit, plane);
			pTasks.AddLast(pt);
			pt.Start();
		}
		
		public void PointAtPlane(float Delay, Vector3 TargetPos, Vector3 Padding, 
				float Cache, float Duration, POINT_AT_PLANE plane){
			HPointAtPlane pt	= new HPointAtPlane(Delay, mSpawner, TargetPos, Padding, 
								Cache, Duration, mUnit, plane);
			pTasks.AddLast(pt);
			pt.Start();
		}
		
		
		public void LinearMove(float Delay, float Duration, GameObject Target, Vector3 Padding, bool bFollowTan = false, float Accl=0.0f){
			HLinearMove pt	= new HLinearMove(Delay, mSpawner, Duration, Target, Padding, bFollowTan, Accl);
			pTasks.AddLast(pt);
			pt.Start();
		}
		
		public void LinearMove(float Delay, float Duration, Vector3 TargetPos, Vector3 Padding, bool bFollowTan = false, float Accl=0.0f){
			HLinearMove pt	= new HLinearMove(Delay, mSpawner, Duration, TargetPos, Padding, bFollowTan, Accl);
			pTasks.AddLast(pt);
			pt.Start();
		}
		
		public void LinearChasing(float Delay, float Duration, GameObject Target, Vector3 Padding, bool bFollowTan = false){
			HLinearChasing pt	= new HLinearChasing(Delay, mSpawner, Duration, Target, Padding, bFollowTan);
			pTasks.AddLast(pt);
			pt.Start();
		}
		
		#region Hermite Curvy
		
		//follow hermite curve
		public void HermiteCurve(float Delay, float Duration, GameObject Target, Vector3 Padding, float len1, float angle1, float len2, float angle2, bool bHeading = false)
		{
			HHermiteCurve pt	= new HHermiteCurve(Delay, Duration, mSpawner, Target, Padding, len1, angle1, len2, angle2, bHeading);
			pTasks.AddLast(pt);
			pt.Start();
		}
		
		public void HermiteCurve(float Delay, float Duration, Vector3 TargetPos, Vector3 Padding, float len1, float angle1, float len2, float angle2, bool bHeading = false)
		{
			HHermiteCurve pt	= new HHermiteCurve(Delay, Duration, mSpawner, TargetPos, Padding, len1, angle1, len2, angle2, bHeading);
			pTasks.AddLast(pt);
			pt.Start();
		}
		
		//follow hermite curve and updating target pos
		public void HermiteChasing(float Delay, float Duration, GameObject Target, Vector3 Padding, float len1, float angle1, float len2, float angle2, bool bHeading = false)
		{
			HHermiteChasing pt	= new HHermiteChasing(Delay, Duration, mSpawner, Target, Padding, len1, angle1, len2, angle2, bHeading);
			pTasks.AddLast(pt);
			pt.Start();
		}
		
		#endregion
		
		
		
		public void ConstraitForward(float Delay, float Duration, GameObject Target, FAxis Axis = FAxis.Forward){
			HConstraitForward pt	= new HConstraitForward(Delay, Duration, mSpawner, Target, Axis);
			pTasks.AddLast(pt);
			pt.Start();
		}
		
		
		/// <summary>
		/// With params, callers may list any number of CloneAxis values, and listing none passes an
		/// empty array.
		/// </summary>
		public void AttachToAxis(float Delay, GameObject target, float Duration, params CloneAxis[] axises){
			HCloneAxis clone = new HCloneAxis(Delay, mSpawner, target, Duration, axises);
			pTasks.AddLast(clone);
			clone.Start();
		}
		
		#region atk scene only-----------------------------------------------------------
		
		//----------------------laser spawner-----------------------------
		public void GetterBeam(float Delay, float Duration, GameObject Caster, Vector3 cPadding, GameObject Target, Vector3 tPadding)
		{
			HLaser pt = new HLaser(Delay, Duration, Caster, cPadding, Target, tPadding, mSpawner);
			
			pTasks.AddLast(pt);
			pt.Start ();
		}
		#endregion atk scene only---------------------------------------------------------
		
		public void HaltPs(float Delay) {
			HHaltPs pt = new HHaltPs(Delay, mSpawner);
			
			pTasks.AddLast(pt);
			pt.Start ();
		}
		
		
		public void KillEmitter(float Delay) {
			HKillEmitter pt = new HKillEmitter(Delay, mSpawner);
			
			pTasks.AddLast(pt);
			pt.Start ();
		}
		
		
		//**---------------------------component effect----------------------------
		public void SetEnable(float Delay, GameObject Target, bool bEnable){
			HSetEnable pt	= new HSetEnable(Delay, Target, bEnable);
			pTasks.AddLast(pt);
			pt.Start();		
		}
		
		public void Scale(float Delay, float Duration, GameObject obj, ScaleAxis Axis_1, float scale_1, Scale_Op_Type type)
		{
			// A null object queues no step at all, so nothing for it ever appears in pTasks; the
			// other Scale overloads and AxisCtrl guard the same way.
			if (obj == null) {
				return ;
			}
						
			HScale ht = new HScale(Delay, Duration, obj,Axis_1, scale_1, type);
			pTasks.AddLast(ht);
			ht.Start ();
		}
		
		public void Scale(float Delay, float Duration, GameObject obj, ScaleAxis Axis_1, float scale_1, ScaleAxis Axis_2, float scale_2, Scale_Op_Type type)
		{
			if (obj == null) {
				return ;
			}
			
			HScale ht = new HScale(Delay, Duration, obj,Axis_1, scale_1, Axis_2, scale_2, type);
			pTasks.AddLast(ht);
			ht.Start ();
		}
		public void Scale(float Delay, float Duration, GameObject obj, ScaleAxis Axis_1, float scale_1, ScaleAxis Axis_2, float scale_2, ScaleAxis Axis_3, float scale_3, Scale_Op_Type type)
		{
			if (obj == null) {
				return ;
			}
			
			HScale ht = new HScale(Delay, Duration, obj,Axis_1, scale_1, Axis_2, scale_2, Axis_3, scale_3, type);
			pTasks.AddLast(ht);
			ht.Start ();
		}
		
		
		public void AxisCtrl(float Delay, float duration, Transform t, RotateAxis Axis, float Val)
		{
			if (t == null) {
				return ;
			}
						
			HAxisCtrl obj = new HAxisCtrl(Delay, duration, t, Axis, Val);
			pTasks.AddLast(obj);
			
			obj.Start();
		}
		
		//***-------------------Destroy an object
		public void Destroy(float Delay, bool ShouldPoolIt = true)
		{
			// ShouldPoolIt goes only to HDestroy; the handler's other steps keep ticking alongside
			// it.
			HDestroy dest = new HDestroy(Delay, mSpawner, ShouldPoolIt);
			
			pTasks.AddLast(dest);
			dest.Start ();
		}
		

		
		public void Execute(){
			// Starts the handler itself as a DelayedTask; its steps were already started when they
			// were appended.
			Start();
		}
		
		public void DestroySelf()
		{
			// Steps are dropped without SetTaskDone, so the next UpdateTask finds the list empty
			// and calls JobDone.
			pTasks.Clear();		//kill all others
			if (mSpawner != null) {
				mSpawner.Destroy();
			}
		}
		
		
#region delayed task
		LinkedListNode<PerformTask> cursor;
		LinkedListNode<PerformTask> preCursor;
		
		public override void UpdateTask (float DeltaTime)
		{			
			// On an empty list First is null, so after JobDone sets pTasks to null the loop below
			// is skipped.
			cursor	= pTasks.First;
			
			if (pTasks.Count == 0)
			{
				JobDone();
			}
			
			while(cursor != null)
			{
				PerformTask pt	= cursor.Value;
				
				if (!pt.IsPendingKill())		//if a task is done, we erase this task from the list
				{
					if (pt.IsStarted()) {
						pt.Tick(DeltaTime);
						cursor	= cursor.Next;					
					}
				} else {
					// Next is read before Remove because LinkedList detaches the removed node and
					// clears its links.
					preCursor	= cursor.Next;
					pTasks.Remove(cursor);
					cursor		= preCursor;
				}

			}
		}
		
		public override bool IsPendingKill ()
		{
			return mPendingKill || base.IsPendingKill();
		}
		
		public void JobDone()
		{
			// Both clearing and nulling the list mean the handler no longer references any step;
			// from here on IsPendingKill reports true.
			pTasks.Clear ();
			pTasks	= null;
			
			mPendingKill	= true;
			// Removing a handler that StopAllTasks already cleared from Pool does nothing.
			PerformHandler.Pool.Remove(this);
		}
		#endregion delayed task
	}
	
	
	
	//================delayed task class================
	public abstract class PerformTask{
		/// <summary>
		/// Per-frame work of a step, called by Tick only on ticks after the one that ran TaskBegin.
		/// </summary>
		public abstract void UpdateTask(float DeltaTime);
		
		float DelayedTime;
		float TimeSinceStart;
		bool bStarted;
		bool bDone;
		/// <summary>
		/// True until the delay elapses; Start does not reset it, so restarting a running step does
		/// not replay its delay.
		/// </summary>
		bool bOnDelay;
		
	    public PerformTask(float Delay)
		{
			DelayedTime	= Delay;
			TimeSinceStart	= 0.0f;
			bStarted		= false;
			bDone			= false;
			bOnDelay		= true;
		}
		
		public virtual void Start()
		{
			TimeSinceStart	= 0.0f;
			// The handler ticks only started steps, so a step that is never started never counts
			// its delay.
			bStarted		= true;
		}
		
		public void Tick(float DeltaTime)
		{
			if (bOnDelay) {
				TimeSinceStart	+= DeltaTime;
	
				// The comparison is strict. With Delay 0.5 and 0.2-second frames, time reaches 0.6
				// on the third tick, which runs TaskBegin alone, and UpdateTask first runs on the
				// fourth. A Delay of 0 still needs one tick with a positive DeltaTime.
				if (TimeSinceStart > DelayedTime) {
					bOnDelay	= false;
					TaskBegin();
				}
			}
			else {
				UpdateTask(DeltaTime);
			}
			
		}
		
		public virtual bool IsStarted()
		{
			return bStarted;
		}

		protected virtual void TaskBegin()
		{
		}
		
		public virtual void SetTaskDone()
		{
			// Nothing clears this flag again; the owning handler unlinks the step on its next
			// UpdateTask.
			bDone	= true;
		}
		
		
		public virtual bool IsPendingKill()
		{
			return bDone;
		}
	}	
}
