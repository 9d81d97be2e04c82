using UnityEngine;
using System.Collections;

/// <summary>
/// Creates on-screen effects under TipTransform: single-spot effects, effects flying from one point
/// to another with an optional label or item card, and a timed click blocker.
/// </summary>
public class UI_Efx_Update : MonoBehaviour {
	public Transform TipTransform;
	public Camera SelfCamera;
	public GameObject EfxObj;			//創造動畫物件1
	public GameObject EfxObj2;			//創造動畫物件2
	public GameObject EfxObj3;			//創造動畫物件3
	public GameObject Exf_Label;		//創造文字物件
	public GameObject Efx_Item;			//創造道具物件
	public GameObject Block;			//動畫阻隔物件
	
	/// <summary>
	/// 新增單點特效
	/// </summary>
	/// <param name="Efx">Efx.</param>
	/// <param name="EndTime">End time.</param>
	/// <param name="Pos">Position.</param>
	public void AddEfxandPlay(UI_Type_Efx Efx,float EndTime,Vector3 Pos){
		
		// Pos is read as screen pixels, but its z is kept and passed to ScreenToWorldPoint as
		// depth, so a caller giving z = 0 gets a point at SelfCamera's own depth.
		Vector3 EndPos = SelfCamera.ScreenToWorldPoint(Pos);
		AddEfx(Efx,EndTime,EndPos,null);
		
	}	
	/// <summary>
	/// 新增移動特效
	/// </summary>
	/// <param name="Efx">Efx.</param>
	/// <param name="MovSpd">Mov spd.</param>
	/// <param name="Delay">Delay.</param>
	/// <param name="EndTime">End time.</param>
	/// <param name="BeginTarget">Begin target.</param>
	/// <param name="EndTarget">End target.</param>
	public void AddMoveEfxandPlay(UI_Type_Efx Efx,float MovSpd,float Delay,float EndTime,Camera  BeginTargetCam,GameObject BeginTarget,Camera  EndTargetCam,GameObject EndTarget){
	
		Vector3 BeginPos = Get_CameraPosition(BeginTargetCam,BeginTarget);
		Vector3 EndPos = Get_CameraPosition(EndTargetCam,EndTarget);
		AddMoveEfx(Efx,MovSpd, Delay, EndTime,BeginPos,EndPos,null);
	}	
	/// <summary>
	/// 新增特效文字
	/// </summary>
	/// <param name="Efx">Efx.</param>
	/// <param name="MovSpd">Mov spd.</param>
	/// <param name="Delay">Delay.</param>
	/// <param name="EndTime">End time.</param>
	/// <param name="BeginTarget">Begin target.</param>
	/// <param name="EndTarget">End target.</param>
	/// <param name="ShowStr">Show string.</param>
	public void AddMoveEfxandPlay(UI_Type_Efx Efx,float MovSpd,float Delay,float EndTime,Camera  BeginTargetCam,GameObject BeginTarget,Camera  EndTargetCam,GameObject EndTarget,string ShowStr){
		
		Vector3 BeginPos = Get_CameraPosition(BeginTargetCam,BeginTarget);
		Vector3 EndPos = Get_CameraPosition(EndTargetCam,EndTarget);
		
		// The label is created under TipTransform and then reparented to the moving effect in
		// AddMoveEfx, so it travels with it.
		GameObject Label = UI_Manager.CreateObject(Exf_Label,"Label",TipTransform);
		Label.GetComponent<UILabel>().text = ShowStr;
		AddMoveEfx(Efx,MovSpd,Delay,EndTime,BeginPos,EndPos,Label);
	}
	
	/// <summary>
	/// 新增特效道具
	/// </summary>
	/// <param name="Efx">Efx.</param>
	/// <param name="MovSpd">Mov spd.</param>
	/// <param name="Delay">Delay.</param>
	/// <param name="EndTime">End time.</param>
	/// <param name="BeginTarget">Begin target.</param>
	/// <param name="EndTarget">End target.</param>
	/// <param name="Item">Item.</param>
	public void AddMoveEfxandPlay(UI_Type_Efx Efx,float MovSpd,float Delay,float EndTime,Camera  BeginTargetCam,GameObject BeginTarget,Camera  EndTargetCam,GameObject EndTarget,UI_Struct_ComplexItem Item){
		
		Vector3 BeginPos = Get_CameraPosition(BeginTargetCam,BeginTarget);
		Vector3 EndPos = Get_CameraPosition(EndTargetCam,EndTarget);
		
		GameObject Card = UI_Manager.CreateObject(Efx_Item,"Item",TipTransform);
		Card.GetComponent<UI_ItemList_sub>().SetListItem(Item);
		// Only this overload zeroes z on the begin point before placing the card; the
		// Vector3-target overload keeps the near-plane depth.
		BeginPos.z = 0f;
		Card.transform.position = BeginPos;
		AddMoveEfx(Efx,MovSpd,Delay,EndTime,BeginPos,EndPos,Card);
	}
	/// <summary>
	/// 新增特效道具
	/// </summary>
	/// <param name="Efx">Efx.</param>
	/// <param name="MovSpd">Mov spd.</param>
	/// <param name="Delay">Delay.</param>
	/// <param name="EndTime">End time.</param>
	/// <param name="BeginPos">Begin position.</param>
	/// <param name="EndPos">End position.</param>
	/// <param name="Item">Item.</param>
	public void AddMoveEfxandPlay(UI_Type_Efx Efx,float MovSpd,float Delay,float EndTime,Camera  BeginTargetCam,Vector3 BeginPos,Camera  EndTargetCam,Vector3 EndPos,UI_Struct_ComplexItem Item){
		
		Vector3 Begin = Get_CameraPosition(BeginTargetCam,BeginPos);
		Vector3 End = Get_CameraPosition(EndTargetCam,EndPos);
		
		GameObject Card = UI_Manager.CreateObject(Efx_Item,"Item",TipTransform);
		Card.GetComponent<UI_ItemList_sub>().SetListItem(Item);
		Card.transform.position = Begin;
		AddMoveEfx(Efx,MovSpd,Delay,EndTime,Begin,End,Card);
	}
	/// <summary>
	/// 新增特效移動UI
	/// </summary>
	/// <param name="Efx">Efx.</param>
	/// <param name="MovSpd">Mov spd.</param>
	/// <param name="Delay">Delay.</param>
	/// <param name="EndTime">End time.</param>
	/// <param name="BeginPos">Begin position.</param>
	/// <param name="EndPos">End position.</param>
	/// <param name="Item">Item.</param>
	public void AddMoveEfxandPlay(UI_Type_Efx Efx,float MovSpd,float Delay,float EndTime,Vector3 BeginPos,Vector3 EndPos,UI_Struct_ComplexItem Item){
			
		Vector3 Begin = SelfCamera.ScreenToWorldPoint(BeginPos);
		Vector3 End = SelfCamera.ScreenToWorldPoint(EndPos);
		
		GameObject Card = UI_Manager.CreateObject(Efx_Item,"Item",TipTransform);
		Card.GetComponent<UI_ItemList_sub>().SetListItem(Item);
		Card.transform.position = Begin;
		AddMoveEfx(Efx,MovSpd,Delay,EndTime,Begin,End,Card);
	}	
	
	/// <summary>
	/// 新增移動特效
	/// </summary>
	/// <param name="Efx">Efx.</param>
	/// <param name="MovSpd">Mov spd.</param>
	/// <param name="Delay">Delay.</param>
	/// <param name="EndTime">End time.</param>
	/// <param name="BeginPos">Begin position.</param>
	/// <param name="EndPos">End position.</param>
	public void AddMoveEfxandPlay(UI_Type_Efx Efx,float MovSpd,float Delay,float EndTime,Vector3 BeginPos,Vector3 EndPos){
		
		Vector3 Begin = SelfCamera.ScreenToWorldPoint(BeginPos);
		Vector3 End = SelfCamera.ScreenToWorldPoint(EndPos);
		
		AddMoveEfx(Efx,MovSpd,Delay,EndTime,Begin,End,null);
	}
	
	/// <summary>
	/// 新增阻隔
	/// </summary>
	/// <param name="time">Time.</param>
	public void BlockClick(float time){
		
		// Each call starts its own timer, so with overlapping calls the first to expire hides the
		// blocker while later ones still run.
		Block.SetActive(true);
		StartCoroutine(UnBlockClick(time));
	}
	/// <summary>
	/// 註銷阻隔
	/// </summary>
	/// <returns>The block click.</returns>
	/// <param name="time">Time.</param>
	public IEnumerator UnBlockClick(float time){
		// WaitForSeconds uses scaled time, so with timeScale 0 the blocker stays up.
		yield return new WaitForSeconds(time);
		Block.SetActive(false);
	}
		
	
	/// <summary>
	/// 取得座標
	/// </summary>
	/// <returns>The camera position.</returns>
	/// <param name="Cam">Cam.</param>
	/// <param name="Pos">Position.</param>
	Vector3 Get_CameraPosition(Camera Cam,Vector3 Pos){

		Vector3 EndPos = Vector3.zero;
		EndPos = Cam.WorldToScreenPoint(Pos);
		// Screen point is pushed one unit past SelfCamera's near clip plane so the world point
		// lands just in front of that camera; a z of 0 would map every point onto the camera
		// itself.
		EndPos.z = (SelfCamera.nearClipPlane + 1);	
		EndPos = SelfCamera.ScreenToWorldPoint(EndPos);		
		return EndPos;
	}
	/// <summary>
	/// Same conversion as the Vector3 overload, taking the object's world position as the point
	/// seen through Cam.
	/// </summary>
	Vector3 Get_CameraPosition(Camera Cam ,GameObject Obj){
		
		Vector3 EndPos = Vector3.zero;
		EndPos = Cam.WorldToScreenPoint(Obj.transform.position);
		EndPos.z = (SelfCamera.nearClipPlane + 1);	
		EndPos = SelfCamera.ScreenToWorldPoint(EndPos);		
		return EndPos;
	}
	
	
	
	/// <summary>
	/// Sub, when given, is attached to the effect and shown; it may be null.
	/// </summary>
	void AddEfx(UI_Type_Efx Efx,float EndTime,Vector3 Pos,GameObject Sub){
		
		GameObject ee = UI_Manager.CreateObject(EfxObj3,"Eex",TipTransform);
		GameObject ME = UIEfxManager.getInstance().UI_AddMian_Efx(Efx,ee.transform);
		UI_Efx_Sub2 ES = ee.GetComponent<UI_Efx_Sub2>();
		ee.transform.position = Pos;
		
		if(ME != null){
			// The main effect goes under ES.Self rather than the root so it moves with the
			// sub-object; its local position and scale are reset to sit at the root's origin at
			// unit size.
			ME.transform.parent = ES.Self.transform;
			ME.transform.localPosition = Vector3.zero;
			ME.transform.localScale = new Vector3(1,1,1);
		}	
		
		if(Sub != null){
			Sub.transform.parent = ES.Self.transform;
			Sub.transform.localPosition = Vector3.zero;
			Sub.SetActive(true);
		}
		
		ee.SetActive(true);
		// EndEfxTime must be set before PlayEnd, which starts the timed end of this single-spot
		// effect.
		ES.EndEfxTime = EndTime;
		ES.PlayEnd();
		
	}
	void AddMoveEfx(UI_Type_Efx Efx,float MovSpd,float Delay,float EndTime,Vector3 Begin,Vector3 End,GameObject Sub){
					

		GameObject ee = UI_Manager.CreateObject(EfxObj,"Eex",TipTransform);
		GameObject ME = UIEfxManager.getInstance().UI_AddMian_Efx(Efx,ee.transform);
		GameObject EE = UI_Manager.CreateObject(EfxObj2,"EdEex",TipTransform);
		GameObject EdEX = UIEfxManager.getInstance().UI_AddEnd_Efx(Efx,EE.transform);
		UI_Efx_Sub ES = ee.GetComponent<UI_Efx_Sub>();
		
		if(ME != null){
			ME.transform.parent = ES.MoveEfx.transform;
			ME.transform.localPosition = Vector3.zero;
			ME.transform.localScale = new Vector3(1,1,1);
		}
		
		if(EdEX != null){
			EdEX.transform.parent = EE.transform;
			EdEX.transform.localPosition = Vector3.zero;
			EdEX.transform.localScale = new Vector3(1,1,1);
		}
			

		ee.transform.position = Begin;
		EE.transform.position = End;
		// The end effect is built and placed at End at once; ES holds it with EndEfxTime for
		// whatever it does when the move finishes.
		ES.EndEfx = EE;
		ES.EndEfxTime = EndTime;
		UITween_Position MPT = ES.PT;
		// From and To are taken from localPosition after the world positions are set, so the tween
		// runs in TipTransform's local space; z is zeroed so the flight stays on the UI plane.
		MPT.From = ee.transform.localPosition;
		MPT.From.z = 0;      
		MPT.To = EE.transform.localPosition;
		MPT.To.z=0;
		// MovSpd is used as the tween duration in seconds, so a larger value makes a slower
		// flight.
		MPT.Duration = MovSpd;
		MPT.Delay = Delay;
		

		if(Sub != null){
			Sub.transform.parent = ES.MoveEfx.transform;
			Sub.transform.localPosition = Vector3.zero;
			Sub.SetActive(true);
		}
		
		ee.SetActive(true);
		// Play starts only after ee is active, since a coroutine or tween on an inactive object
		// would not run.
		ES.PT.Play(true);
	}
}
