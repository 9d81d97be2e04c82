/*
 * Flips a card between its front and back using two scale tweens, with Is_Front recording which
 * face is showing. Before each flip, ChangeCard tells MessageReceiver which face was showing: 0
 * for the front, 1 for the back. SetRube picks one of three interface sprites by index; any other
 * index leaves the sprite unchanged.
 */
using UnityEngine;
using System;

public class UI_WorldMap_Info_CardSub : MonoBehaviour {
	public GameObject Self = null;
	public GameObject Front = null;
	public UITween_Scale FrontAnime = null;
	public GameObject Back = null;
	public UITween_Scale BackAnime = null;

	public GameObject Lock = null;
	public GameObject Get = null;
	public UISprite Rube = null;
	public UISprite Pic = null;
	public UIButtonMessage_Plus Card_Button = null;
	public UIButtonMessage_Plus Enter_Button = null;

	public UIGrid TpGrid = null;
	public UIGrid RdGrid = null;

	public GameObject MessageReceiver = null;
	public String ChangeCardEventHandler = null;

	public bool Is_Front = true;

	public void ChangeCard() {
		if (null != MessageReceiver) {
			// The face is reported before Is_Front flips, so the handler receives the side being
			// left.
			MessageReceiver.SendMessage(ChangeCardEventHandler, Is_Front ? 0 : 1);
		}

		if(Is_Front == true) {
			// The side being hidden starts at once and the side being shown waits 0.2, so the two
			// scales hand over one after the other.
			FrontAnime.Delay = 0.0f;
			BackAnime.Delay = 0.2f;
			FrontAnime.Play(false);
			BackAnime.Play(true);
			Is_Front = false;
		} else {
			FrontAnime.Delay = 0.2f;
			BackAnime.Delay = 0.0f;
			FrontAnime.Play(true);
			BackAnime.Play(false);
			Is_Front = true;
		}
	}

	public void SetRube(int index) {

		switch(index) {
			case 0:
				Rube.spriteName = UI_Manager.getInstance().Get_SpriteName(UI_Type_UIReader.Interface , 43032);
				break;
			
			case 1:
				Rube.spriteName = UI_Manager.getInstance().Get_SpriteName(UI_Type_UIReader.Interface , 43033);
				break;
				
			case 2:
				Rube.spriteName = UI_Manager.getInstance().Get_SpriteName(UI_Type_UIReader.Interface , 43034);
				break;
		}
	}
}
