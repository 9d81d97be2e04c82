/*
 * Flips a card between front and back with two scale tweens. ChangeCard uses the same delay and
 * toggle sequence as UI_WorldMap_Info_CardSub, but it does not notify a receiver. Is_Front tracks
 * the face that is showing.
 */
using UnityEngine;
using inch.dramevo;

public class UI_WorldMap_Info_CardSubE : MonoBehaviour
{
	public GameObject Self = null;
	public GameObject Front = null;
	public UITween_Scale FrontAnime = null;
	public GameObject Back = null;
	public UITween_Scale BackAnime = null;
	public GameObject Lock = null;
	public GameObject Get = null;
	public UISprite Pic = null;
	public UIButtonMessage_Plus Card_Button = null;
	public UIButtonMessage_Plus Enter_Button = null;
	public UILabel RestTime = null;
	public UISprite[] Button_Icon;
	public UIButtonMessage_Plus[] Item_Button = null;
	public UIGrid TpGrid = null;

	public bool Is_Front = true;
	
	public void ChangeCard()
	{
		if(Is_Front == true)
		{
			// The face being hidden starts at once and the face being shown waits 0.2 before
			// playing.
			FrontAnime.Delay = 0.0f;
			BackAnime.Delay = 0.2f;
			FrontAnime.Play(false);
			BackAnime.Play(true);
			Is_Front = false;
		}else{
			FrontAnime.Delay = 0.2f;
			BackAnime.Delay = 0.0f;
			FrontAnime.Play(true);
			BackAnime.Play(false);
			Is_Front = true;
		}
	}
	
	public void SetItemIcon( int index, RewardContentType Item_type )
	{
	}
}
