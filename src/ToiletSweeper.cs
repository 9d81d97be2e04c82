/*
 * Creates the Box_01 prefab through ResourceLoader as a child of the given camera at a fixed local
 * pose. Later it plays that prefab's animation and the particle systems and animations on the
 * first two children of "Collector". Poo must run before FlushIt, which uses the stored boxObj.
 */
using UnityEngine;

public class ToiletSweeper{
	
	static public GameObject boxObj;

	static public void Poo(Transform cameraObj){
		Debug.Log("So big.");

		boxObj = (GameObject)MonoBehaviour.Instantiate((GameObject)ResourceLoader.getInstance().Load("Unit/SimpleUnit/Box_01", ResourceLoader.ResType.prefab));
		boxObj.transform.parent = cameraObj;
		boxObj.transform.localPosition = new Vector3(0.5f, -12, 40);
		boxObj.transform.localRotation = Quaternion.Euler(0, 210, 0);
	}

	static public void FlushIt(Transform cameraObj){
		boxObj.animation.Play();
		Transform t_trans = boxObj.transform.FindChild("Collector");
		// The "Collector" child must exist and have at least two children; each child's effects
		// play only if it has the component.
		if(t_trans.GetChild(0).particleSystem != null){
			t_trans.GetChild(0).particleSystem.Play();
		}
		if(t_trans.GetChild(0).animation != null){
			t_trans.GetChild(0).animation.Play();
		}
		if(t_trans.GetChild(1).particleSystem != null){
			t_trans.GetChild(1).particleSystem.Play();
		}
		if(t_trans.GetChild(1).animation != null){
			t_trans.GetChild(1).animation.Play();
		}
	}
}
