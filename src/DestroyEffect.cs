/*
 * Plays the scripted destruction of homeland building slots. Every visual step is queued on a
 * PerformHandler with a start time relative to the call and then run by Start, so each method
 * returns at once while the effects unfold over later seconds. BlowUpSlotIndex handles one
 * resource mine or depot slot and sends a resource effect flying to ToiletSweeper.boxObj.
 * StartDestroyRaid darkens the sky and drops a trail and a burst on each other occupied slot. Both
 * methods read the slot list and sky node set in the constructor, so the constructor must run
 * first.
 */
using UnityEngine;
using System;
using System.Collections.Generic;
using Harmonic;

public class DestroyEffect : MonoBehaviour {
	/// <summary>
	/// Slots are indexed directly by BlowUpSlotIndex and walked in order by StartDestroyRaid, where
	/// that order sets each strike's delay.
	/// </summary>
	private List<GameBuildingSlot> slotPt;
	/// <summary>
	/// Sky node whose children CME_Sky_a, CME_SkyGround_a and CME_SkyCloud_a are re-skinned and
	/// tinted by StartDestroyRaid.
	/// </summary>
	private Transform skyObj;

	public DestroyEffect(List<GameBuildingSlot> slots,Transform skyNode){
		slotPt  = slots ;
		skyObj  = skyNode;
	}
	 
	public void BlowUpSlotIndex(int index){
		PerformHandler mPerform;
		float timePeek = 0.0f;
		// Travel time is the distance divided by a random integer speed from 60 to 79; for
		// example, 140 units at speed 70 gives 2 seconds.
		float timeForTravel = (Vector3.Distance(slotPt[index].transform.position,ToiletSweeper.boxObj.transform.position) / UnityEngine.Random.Range(60, 80));
		// Only type-1 mine or depot slots take this branch. The type-2 branch below repeats the
		// same steps with crystal effects, and any other type only logs.
		if (slotPt[index].BuildingPt.BuildingTypeCode == BuildingDetailType_Enum.BuildingDType_MineRes1 || slotPt[index].BuildingPt.BuildingTypeCode == BuildingDetailType_Enum.BuildingDType_DepotRes1) {
			Spawner mSpawnFx = new Spawner("Efx/HomeLand/CollectResource/HomeLand_Rob_Gold_I");
			mPerform =  new PerformHandler(mSpawnFx ,mSpawnFx.GetActualObject());
			mPerform.Show(timePeek,slotPt[index].transform.position,new Vector3(0.0f,2.5f,0.0f));
			// The slot object is hidden at the same moment the first burst appears, and that burst
			// is removed 5 seconds later.
			mPerform.SetEnable(timePeek,slotPt[index].gameObject,false);
			mPerform.Destroy(timePeek+5.0f);
			mPerform.Start();

			mSpawnFx = new Spawner("Efx/HomeLand/CollectResource/HomeLand_Rob_Ruins_A");
			mPerform =  new PerformHandler(mSpawnFx ,mSpawnFx.GetActualObject());
			mPerform.Show(timePeek,slotPt[index].transform.position,Vector3.zero);
			mPerform.Start();
			// Adds a random 0.4 to 0.7 seconds (an integer from 4 to 7, times 0.1) before the
			// flying effect launches.
			timePeek+= UnityEngine.Random.Range(4, 8)*0.1f;

			//Charm!
			mSpawnFx = new Spawner("Efx/HomeLand/CollectResource/HomeLand_Rob_Gold_II");
			mPerform =  new PerformHandler(mSpawnFx ,mSpawnFx.GetActualObject());
			mPerform.Show(timePeek,slotPt[index].transform.position,new Vector3(0.0f,2.5f,0.0f));
			// Follows a Hermite path to the box over timeForTravel, with both tangent strengths
			// scaled by travel time, so a 2-second trip uses 240 and 160.
			mPerform.HermiteChasing(timePeek,timeForTravel,ToiletSweeper.boxObj,Vector3.zero,timeForTravel*120.0f,1.3f,timeForTravel*80.0f,-1.3f);
			// Particles stop on arrival, and the object lives 5 more seconds before it is
			// destroyed.
			mPerform.HaltPs(timePeek+timeForTravel);
			mPerform.Destroy(timePeek+timeForTravel+5.0f);
			mPerform.Start();

			}
		if (slotPt[index].BuildingPt.BuildingTypeCode == BuildingDetailType_Enum.BuildingDType_MineRes2 || slotPt[index].BuildingPt.BuildingTypeCode == BuildingDetailType_Enum.BuildingDType_DepotRes2) {
			Spawner mSpawnFx = new Spawner("Efx/HomeLand/CollectResource/HomeLand_Rob_Crystal_I");
			mPerform =  new PerformHandler(mSpawnFx ,mSpawnFx.GetActualObject());
			mPerform.Show(timePeek,slotPt[index].transform.position,new Vector3(0.0f,2.5f,0.0f));
			mPerform.SetEnable(timePeek,slotPt[index].gameObject,false);
			mPerform.Destroy(timePeek+5.0f);
			mPerform.Start();

			mSpawnFx = new Spawner("Efx/HomeLand/CollectResource/HomeLand_Rob_Ruins_A");
			mPerform =  new PerformHandler(mSpawnFx ,mSpawnFx.GetActualObject());
			mPerform.Show(timePeek,slotPt[index].transform.position,Vector3.zero);
			mPerform.Start();
			timePeek+= UnityEngine.Random.Range(4, 8)*0.1f;

			//Charm!
			mSpawnFx = new Spawner("Efx/HomeLand/CollectResource/HomeLand_Rob_Crystal_II");
			mPerform =  new PerformHandler(mSpawnFx ,mSpawnFx.GetActualObject());
			mPerform.Show(timePeek,slotPt[index].transform.position,new Vector3(0.0f,2.5f,0.0f));
			mPerform.HermiteChasing(timePeek,timeForTravel,ToiletSweeper.boxObj,Vector3.zero,timeForTravel*120.0f,1.3f,timeForTravel*80.0f,-1.3f);
			mPerform.HaltPs(timePeek+timeForTravel);
			mPerform.Destroy(timePeek+timeForTravel+5.0f);
			mPerform.Start();
		}
		Debug.Log("Boom!");
	}

	public void StartDestroyRaid(){
		Debug.Log("Nuclear missle, launched.");
		float timepeek = 0.0f;
		int nuclearCount = 0;
		Spawner mSpawnFx;
		PerformHandler mPerform;

		Material skyMat;
		Material skyMat2;
		MaterialHandler Mat_CTL;


		// The raid materials are loaded and assigned first, and the tints below target the same
		// child names.
		skyMat = (Material)ResourceLoader.getInstance().Load("Efx/Skill/Mat_CME_Sky_a",ResourceLoader.ResType.material);
		skyObj.transform.FindChild("CME_Sky_a").renderer.material =skyMat;
		skyMat2= (Material)ResourceLoader.getInstance().Load("Efx/Skill/Mat_CME_SkyGround_a",ResourceLoader.ResType.material);
		skyObj.transform.FindChild("CME_SkyGround_a").renderer.material =skyMat2;


		Mat_CTL = new MaterialHandler(skyObj.gameObject);
		// Tints are queued at time 0. The sky and ground colour (0.3, 0.3, 0.45, 1) times 1.5
		// becomes (0.45, 0.45, 0.675, 1.5), and the cloud alpha goes to 0.
		Mat_CTL.MaterialParamChange(timepeek,0.0f,"CME_Sky_a","_Color",new Vector4(0.3f,0.3f,0.45f,1.0f)*1.5f);
		Mat_CTL.MaterialParamChange(timepeek,0.0f,"CME_SkyGround_a","_Color",new Vector4(0.3f,0.3f,0.45f,1.0f)*1.5f);
		Mat_CTL.MaterialParamChange(timepeek,0.0f,"CME_SkyCloud_a","_Color",new Vector4(1.0f,1.0f,1.0f,0.0f));
		Mat_CTL.Start();

		//Launch sound
		AudioClip mClip = ResourceLoader.getInstance().Load("Audio/Normal/Audio_CHR_BigFireBall",ResourceLoader.ResType.wavAudio) as AudioClip;
		GameManager._GMgr.PlayUISFX(mClip,0.0f,1.0f);


		GameHomeland.gCtl.CameraShake(0.68f,new Vector2(0.25f,0.25f));
		for (int i = 0; i < slotPt.Count; i++) {
			if (slotPt [i].BuildingPt != null) {
				// Resource mines, depots and the gambling house are skipped, and each other
				// occupied slot gets one strike.
				if (slotPt [i].BuildingPt.BuildingTypeCode != BuildingDetailType_Enum.BuildingDType_DepotRes1 && slotPt [i].BuildingPt.BuildingTypeCode != BuildingDetailType_Enum.BuildingDType_DepotRes2 &&
				    slotPt [i].BuildingPt.BuildingTypeCode != BuildingDetailType_Enum.BuildingDType_MineRes1 && slotPt [i].BuildingPt.BuildingTypeCode != BuildingDetailType_Enum.BuildingDType_MineRes2 &&
				    slotPt [i].BuildingPt.BuildingTypeCode != BuildingDetailType_Enum.BuildingDType_GamblingHouse) {
					nuclearCount++;
					// Strikes are staggered by 0.25 seconds in slot order after a 1.5-second lead,
					// so the first starts at 1.75 and the third at 2.25.
					timepeek = 1.5f + nuclearCount * 0.25f;
					/*attack node*/
					Vector3 startNode = slotPt [i].transform.position + new Vector3 (UnityEngine.Random.Range (-20, -30), UnityEngine.Random.Range (40, 60), UnityEngine.Random.Range (-20, -30));
					// Speed is a random integer from 100 to 119, so a 60-unit path takes about 0.5
					// to 0.6 seconds.
					float timeForTravel = Vector3.Distance (slotPt [i].transform.position, startNode) / UnityEngine.Random.Range (100, 120);
					mSpawnFx = new Spawner ("Efx/HomeLand/CollectResource/HomeLand_Rob_Trail");
					mPerform = new PerformHandler (mSpawnFx, mSpawnFx.GetActualObject ());
					mPerform.Show (timepeek, startNode);
					mPerform.LinearMove (timepeek, timeForTravel, slotPt [i].gameObject, Vector3.zero,true);
					// The emitter stops on impact, and the trail object is destroyed 3 seconds
					// after that.
					mPerform.KillEmitter(timepeek+timeForTravel);
					mPerform.Destroy(timepeek+timeForTravel+3.0f);
					mPerform.Start ();
					// timepeek now marks impact, when the burst shows and the slot is hidden; the
					// ruins follow 0.1 seconds later.
					timepeek += timeForTravel;


					mSpawnFx = new Spawner ("Efx/HomeLand/CollectResource/HomeLand_Rob_Ruins_Burst");
					mPerform = new PerformHandler (mSpawnFx, mSpawnFx.GetActualObject ());
					mPerform.Show (timepeek, slotPt [i].gameObject);
					mPerform.SetEnable (timepeek, slotPt [i].gameObject,false);	
					mPerform.Destroy (timepeek+3.0f);
					mPerform.Start ();
					timepeek+= 0.1f;

					mSpawnFx = new Spawner ("Efx/HomeLand/CollectResource/HomeLand_Rob_Ruins_A");
					mPerform = new PerformHandler (mSpawnFx, mSpawnFx.GetActualObject ());
					mPerform.Show (timepeek, slotPt [i].gameObject);
					mPerform.Start ();


				}
			}
		}
	}
}
