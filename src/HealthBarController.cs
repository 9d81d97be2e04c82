/*
 * Keeps a health bar facing the main camera and drives its look through shader properties. Awake
 * finds the LvNum, LvComp and Health children by name, including inactive ones, records LvNum's
 * base position and hides the level parts. SetNum writes a level clamped to 0..99 into the "_Num"
 * property of one or two digit materials. SetHealthRatio writes a clamped "_Lerp" value, and
 * ExtendHealthBar moves the Health mesh's first four vertices.
 */
using UnityEngine;

public class HealthBarController : MonoBehaviour {
	GameObject LvNum;
	Vector3 LvNumBasePos;
	GameObject LvComp;
	GameObject Health;
	void Awake () {
		
		LvNum = FindObj("LvNum",gameObject);
		if(LvNum != null)
		{
			LvNumBasePos = LvNum.transform.localPosition;
			LvNum.SetActive(false);
		}
		LvComp = FindObj("LvComp",gameObject);
		if(LvComp != null)
		{
			LvComp.SetActive(false);
		}
		Health = FindObj("Health",gameObject);
	}
	
	// Update is called once per frame
	void Update () {
		if(Camera.mainCamera!= null && gameObject != null)
		{
			Quaternion camRot = Camera.main.transform.rotation;
			// Points the bar's forward along the camera's backward direction with the camera's up,
			// so it stays parallel to the view plane instead of aiming at the camera position.
			gameObject.transform.LookAt(transform.position + camRot * Vector3.back,
                               camRot * Vector3.up);
		}
	
	}
	GameObject FindObj(string name,GameObject parent)
	{
      	// Searches the parent and all descendants, active or not, and returns the first exact name
      	// match, or null.
      	Transform[] uitexs = parent.GetComponentsInChildren<Transform>(true);
		foreach (Transform item in uitexs)
		{
			if(item.gameObject.name.Equals(name))
			{
				return item.gameObject;
			}

		}
		return null;
       		
	}
	public void SetNum(ushort num)
	{
		if(LvNum != null)
		{
			GameObject Fst = FindObj("Fst", LvNum);
			GameObject Sed = FindObj("Sed",LvNum);
			// Levels above 99 show as 99. For example, 7 sets Fst's _Num to 7, while 42 activates
			// Sed, moves LvNum 0.11 along its own x axis from its base position, and sets Fst to 4
			// and Sed to 2.
			num = (ushort)Mathf.Clamp(num,0,99);
			if(num/10 == 0)
			{
				Material mat = GetNumMat(Fst);
				if(mat != null)
				{
					mat.SetFloat("_Num",num);
				}
			}
			else if(num/10 > 0)
			{
				LvNum.transform.localScale.Scale(new Vector3(1,1,0));
				Material mat = GetNumMat(Fst);
				Material mat2 = GetNumMat(Sed);
            	Sed.SetActive(true);
				if(mat!=null && mat2!=null)
				{
					// Starting from the base position keeps repeated calls from shifting the
					// digits further each time.
					LvNum.transform.localPosition = LvNumBasePos;
					LvNum.transform.Translate(new Vector3(0.11f,0,0));
					mat.SetFloat("_Num",num/10);
					mat2.SetFloat("_Num",num%10);
				}
			}
			
		}
		
	}
    public void SetLvVisible(bool IsVisible)
	{
		if(LvComp != null)
		{
			LvComp.SetActive(IsVisible);
			// LvNum is toggled only together with LvComp, and only when LvComp was found.
			LvNum.SetActive(IsVisible);
		}
	}
	public void SetHealthRatio(float ratio)
	{
		if(Health != null)
		{
			Material mat = GetHealthMat(Health);
			if(mat != null)
			{
				// The ratio is clamped, so 1.4 is written as 1 and -0.2 as 0.
				var realVal = Mathf.Clamp(ratio, 0f, 1f);
				mat.SetFloat("_Lerp", realVal);
			}
		}
	}
	
	/// <summary>
	/// 根据mesh的顶点来计算血条的拉伸
	/// </summary>
	public void ExtendHealthBar(float val)
    {
		if (Health != null)
        {
			MeshFilter mf = Health.GetComponent<MeshFilter>();
			Mesh healthMesh = mf.mesh;
			if (healthMesh != null){
				Vector3[] verts = healthMesh.vertices;

				// Vertices 0 and 3 move right and 1 and 2 move left by half of val each; val 0.4
				// shifts each by 0.2, and bounds are recomputed afterwards.
				verts[0] += Vector3.right * val * 0.5f;
				verts[1] += Vector3.left  * val * 0.5f;
				verts[2] += Vector3.left  * val * 0.5f;
				verts[3] += Vector3.right * val * 0.5f;

				healthMesh.vertices = verts;
				healthMesh.RecalculateBounds();
			}
		}
	}
	Material GetHealthMat(GameObject obj)
	{
		Material mat = null;
		// Returns the first material on the renderer that has the property, or null when none
		// does; GetNumMat works the same for _Num.
		foreach (var material in obj.renderer.materials ) {
			if(material.HasProperty("_Lerp")) 
            {
				mat = material; 
				break;
			}
		}
		return mat;
	}	
	Material GetNumMat(GameObject obj)
	{
		Material mat = null;
		foreach (var material in obj.renderer.materials ) {
			if(material.HasProperty("_Num")) 
            {
				mat = material; 
				break;
			}
		}
		return mat;
	}	
}
