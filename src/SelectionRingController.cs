/*
 * Drives a selection-ring effect. It feeds the radius and cut-line size to the material of the
 * first particle system under this object, and pulses four child transforms along their local
 * -right axis every frame. Start must run before the properties are set, because the setters write
 * to psMat.
 */
using UnityEngine;

public class SelectionRingController : MonoBehaviour {

	float effectRadius; // 可操作区域的影响范围半径
	float baseOffset; // 特效图的箭头的基础偏移距离

	ParticleSystem ps;
	Material psMat;

	Transform[] arrowList;

	float aniRate;
	int flagBack;
	
	public float EffectRadius{
		get{return effectRadius;}
		set {
			// A setter writes the material only when the value changes. Since the fields start at
			// 0, Start's assignments of 1 and 5 always reach the material.
			if(effectRadius != value){
				effectRadius = value;
				// For example, a radius of 5 gives a base arrow offset of 5 × 0.5 − 1.5 = 1.0.
				baseOffset = effectRadius * 0.5f - 1.5f;
				psMat.SetFloat("_MoveAreaSize", effectRadius);
			}
		}
	}

	float cutLineSize;
	public float CutLineSize{
		get{return cutLineSize;}
		set {
			if(cutLineSize != value){
				cutLineSize = value;
				psMat.SetFloat("_CutLineSize", cutLineSize);
			}
		}
	}


	// Use this for initialization
	void Start () {
		ParticleSystem[] pss = gameObject.GetComponentsInChildren<ParticleSystem>(true);
		ps = pss[0];
		psMat = ps.renderer.material;


		EffectRadius = 1;
		CutLineSize = 5.0f;

		ps.startSize = 1.0f;

		ps.Stop();
		ps.Play();

		transform.localScale = new Vector3(1.0f,1.0f,1.0f);

		// Index 0 is this object's own transform, so the arrows are the next four transforms in
		// hierarchy order, and at least four descendants are needed.
		Transform[] t_array = gameObject.GetComponentsInChildren<Transform>(true);
		arrowList = new Transform[4];
		arrowList[0] = t_array[1];
		arrowList[1] = t_array[2];
		arrowList[2] = t_array[3];
		arrowList[3] = t_array[4];
	}

	public void RestMe(){
		ps.Clear();
		ps.Stop();
	}

	public void SetupMe(float moveRadius, float viewRadius){
		if(!ps.isPlaying){
			ps.Play();
		}
		EffectRadius = moveRadius;
		CutLineSize = viewRadius;
	}
	
	// Update is called once per frame
	void Update () {
		if(Input.GetKeyDown(KeyCode.P)){
			EffectRadius += 1;
			CutLineSize += 1;
		}
		if(Input.GetKeyDown(KeyCode.O)){
			EffectRadius -= 1;
			CutLineSize -= 1;
		}

		// aniRate runs from 0 to 1 and back to 0, so the offset moves from baseOffset down to
		// baseOffset − 0.2 at 0.5 and back up, roughly once per second.
		float t_offset = baseOffset - 0.2f + Mathf.Abs((aniRate - 0.5f)/0.5f) * 0.2f;

		arrowList[0].localPosition = -arrowList[0].right * t_offset + new Vector3(0,0.5f,0);
		arrowList[1].localPosition = -arrowList[1].right * t_offset + new Vector3(0,0.5f,0);
		arrowList[2].localPosition = -arrowList[2].right * t_offset + new Vector3(0,0.5f,0);
		arrowList[3].localPosition = -arrowList[3].right * t_offset + new Vector3(0,0.5f,0);

		aniRate += Time.deltaTime;
		if(aniRate > 1.0f){
			aniRate = 0.0f;
		}

	}
}
