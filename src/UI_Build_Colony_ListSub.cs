/*
 * One row of the colony list: widget references set in the inspector, a stage display built from
 * step objects, and a position tween that slides the row up.
 */
using UnityEngine;

public class UI_Build_Colony_ListSub : MonoBehaviour
{
    public GameObject     Self;
    public UISprite       Hero_icon;
    public UILabel        PLayer_Name;
    public UILabel        Time_Count;
    public UI_ItemListN_sub Sub;
    public UILabel        Reward_Count;
    public UILabel        Reward_Label;
    public UILabel        Time_Label;
    public UIButtonMessage_Plus ReCall;
    public GameObject     Flag;
    public GameObject[]   Step_Count;

    public TweenPosition MoveUp;

	public void Set_Progress_count(int progress_count)
	{
		// Turns every step off, then turns the first progress_count on, e.g. 3 lights steps 0 to
		// 2; a count above Step_Count.Length leaves the steps as they were.
		if(progress_count <= Step_Count.Length)
		{
			for(int i = 0 ; i < Step_Count.Length ; i++)
			{
				Step_Count[i].SetActive(false);
			}
			
			for(int i = 0 ; i < progress_count ; i++)
			{
				Step_Count[i].SetActive(true);
			}
		}
	}

    public void moveup(float move)
    {
        // The tween runs from the current local position to the same point raised by move on y.
        MoveUp.from = Self.transform.localPosition;
        MoveUp.to = new Vector3(Self.transform.localPosition.x, Self.transform.localPosition.y + move, Self.transform.localPosition.z);
        UI_Manager.PlayTween(MoveUp, true, true);
    }
}
