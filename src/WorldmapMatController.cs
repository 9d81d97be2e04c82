/*
 * Static helpers for world-map areas. Each sets "_Switch" to 1 on the material of every renderer
 * in the area list, writes its own value to the first material of gRenderer, and logs.
 * Renderer.material and Renderer.materials give per-renderer material instances, so shared
 * materials are left unchanged.
 */
using UnityEngine;
using System.Collections.Generic;

public static class WorldmapMatController {

	public static void Area2Fetch(List<Renderer> area2Renderer, Renderer gRenderer){
		for(int i = 0; i < area2Renderer.Count; i++){
			area2Renderer[i].material.SetFloat("_Switch", 1.0f);
		}
		gRenderer.materials[0].SetFloat("_Switch", -0.54f);
		Debug.Log("Area2 getin");
	}
	
	public static void Area3Fetch(List<Renderer> area3Renderer, Renderer gRenderer){
		for(int i = 0; i < area3Renderer.Count; i++){
			area3Renderer[i].material.SetFloat("_Switch", 1.0f);
		}
		gRenderer.materials[0].SetFloat("_Switch", -0.74f);
		Debug.Log("Area3 getin");
	}
	
	public static void Area4Fetch(List<Renderer> area4Renderer, Renderer gRenderer){
		for(int i = 0; i < area4Renderer.Count; i++){
			area4Renderer[i].material.SetFloat("_Switch", 1.0f);
		}
		gRenderer.materials[0].SetFloat("_Switch", -0.97f);
		Debug.Log("Area4 getin");
	}
}
