/*
 * Passes quest, achievement and colonization-end notices to a separate Update component, and
 * shows, hides or destroys the panel and sets its camera's draw order.
 */
using UnityEngine;

public class UI_Quest_Complete_Data : UI_Base_Data
{
	public UI_Quest_Complete_Update Update;
	public Camera Cam ;
	
	public  void SetCameraDepth(int Depth)
	{
		// A camera with higher depth renders later, so it draws over cameras with lower depth.
		Cam.depth = Depth;
	}
	
	public  void Addinfo_QuestComplete(int quset_nameID)
	{
		Update.Addinfo_QuestComplete(quset_nameID);
	}
	
	public  void Addinfo_AchieveComplete(int Achieve_nameID, int Star)
	{
		Update.Addinfo_AchieveComplete(Achieve_nameID, Star);
	}
	
	
	
	public  void Addinfo_ColonizationEnd( int heroType, bool beTerminated, bool hasReward)
	{
		Update.Addinfo_ColonizationEnd(heroType, beTerminated, hasReward);
	}
	
	public  void Display()
	{
		gameObject.SetActive(true);
	}			
	
	public  void Disappear()
	{	
		// Destroys the GameObject instead of deactivating it as Close does, so Open or Display
		// can't bring it back afterwards.
		Destroy(gameObject);
	}
	
	public void Open()
	{
		gameObject.SetActive(true);
	}
	
	public void Close()
	{
		gameObject.SetActive(false);
	}

}//end of class UI_Quest_Complete_Data
