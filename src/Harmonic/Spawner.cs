/*
 * Wraps one effect GameObject. Built from a path, it takes an object from EfxResPool, hides it and
 * tags it; built from an existing object, it uses that object unchanged. Destroy hides the object,
 * stops and empties any particle system on it, and returns it to EfxResPool.
 */
using UnityEngine;


namespace Harmonic
{
	public class Spawner {
		GameObject ActualObj;
		string	 name;
		
		public Spawner(string path){
			name		= path;
			ActualObj	= EfxResPool.getInstance().GetAObject(path);			
			ActualObj.SetActive(false);
			ActualObj.tag				= "EfxObject";
		}
		
		/// <summary>
		///  spawn the passed gameobject directly, it must be active.
		/// </summary>
		/// <param name='gobj'>
		/// Gobj.
		/// </param>
		public Spawner(GameObject gobj) {
			name		= gobj.name;
			ActualObj	= gobj;
		}
		
		public GameObject GetActualObject(){
			return ActualObj;
		}
		
		public void Destroy()
		{
			if (ActualObj != null) {
				ActualObj.SetActive(false);			
			
				ParticleSystem ps	= ActualObj.particleSystem;
				if (ps != null) {
					ps.Stop ();
					ps.Clear ();				
				}
							
				EfxResPool.getInstance().DestroyAObject(ActualObj);
			}
			
		}
	}
}
