/*
 * Draws a two-point line between given positions. Init always creates a new child object under p.
 * Start attaches or reuses a LineRenderer and gives it width 0.05, two vertices and an
 * alpha-blended particle material. Until Start has run, the SetDrawPos and color methods do
 * nothing, because mLine is still null.
 */
using UnityEngine;

public class drawlineTest : MonoBehaviour
{
    private LineRenderer mLine;
    // 让我们定义一条line需要一种mate,pos
    public Material aMaterial;
	
    public static drawlineTest Init(Transform p){
    	GameObject obj = new GameObject();
		obj.name = "drawlineTest";
	   	obj.transform.parent = p;
	   	drawlineTest _mDrawLineTest = obj.AddComponent<drawlineTest>();
	   return _mDrawLineTest;
    }
    
    public void SetDrawLineColor(Color c) {
        if (mLine) {
            mLine.SetColors(c, c);
        }
    }
    
    public void SetDrawPos(Vector3 p1, Vector3 p2, Color c) {
        if (mLine) {
            SetDrawLineColor (c);
            SetDrawPos(p1, p2);
        }
    }
    public void SetDrawPos(Vector3 p1, Vector3 p2) {
        if (mLine) {
            mLine.SetPosition (0, p1);
            mLine.SetPosition (1, p2);
        }
    }
    public void DisableMLine() {
        // Putting both ends at the origin gives a zero-length line. This hides the line while the
        // renderer stays enabled, and it runs without a null check.
        mLine.SetPosition(0, new Vector3(0f, 0f, 0f));
        mLine.SetPosition(1, new Vector3(0f, 0f, 0f));
    }
	// Use this for initialization
	void Start(){
        mLine = (LineRenderer)gameObject.GetComponent(typeof(LineRenderer));
        if (mLine == null) {
            mLine = (LineRenderer)gameObject.AddComponent(typeof(LineRenderer));
        }
        if (mLine != null) {
            mLine.SetWidth (0.05f, 0.05f);
            mLine.SetVertexCount(2);
            mLine.material = new Material(NGUITools.findShader("Particles/Alpha Blended"));
            DisableMLine();
            mLine.renderer.enabled = true;
        }
	}
	// Update is called once per frame
    void Update(){}
}
