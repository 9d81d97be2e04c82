/*
 * Fills one gift row from a UI_Gift_List_Sub_Date by copying its index, item, labels and both
 * button bindings, then shows either botton or Sprite_get by Is_get.
 */
using UnityEngine;

public class UI_Gift_List_Sub : MonoBehaviour
{

    public GameObject Gift;
    public UI_ItemList_sub Sub;
	public UILabel Label_name;
	public UILabel Label_info;
	public UILabel_SetContent Label_time;
	public UIButtonMessage_Plus botton;
	public UIButtonMessage_Plus info_botton;
	public UISprite Sprite_get;
	/// <summary>
	/// Stays -1 until SetButton copies Date.index.
	/// </summary>
	public int index = -1;
	public void SetButton(UI_Gift_List_Sub_Date Date)
	{
		index = Date.index;
        Sub.SetListItem(Date.Struct);
		UI_Manager.SetButtonFunction(botton,Date.Button_Obj,Date.Button_fun,Date.Button_par);
		UI_Manager.SetButtonFunction(info_botton,Date.info_Button_Obj,Date.info_Button_fun,Date.info_Button_par);
		Label_name.text = Date.Label_name;
		Label_info.text = Date.Label_info;
		Label_time.SetContentParams(Date.Label_time);
		// Exactly one of botton and Sprite_get ends up active.
		if(Date.Is_get)
		{
			botton.gameObject.SetActive(false);
			Sprite_get.gameObject.SetActive(true);
		}
		else
		{
			botton.gameObject.SetActive(true);
			Sprite_get.gameObject.SetActive(false);
		}
	}

    public void move(float move)
    {
        // Adds move to the local y and keeps x and z, so y 10 with move -5 gives 5.
        Gift.transform.localPosition = new Vector3(Gift.transform.localPosition.x, Gift.transform.localPosition.y + move, Gift.transform.localPosition.z);
    }
}
