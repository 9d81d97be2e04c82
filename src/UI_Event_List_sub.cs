/*
 * Fills one row of an event list from a UI_Event_List_Sub_Data: the two labels, the main button's
 * callback, as many reward slots as both the row and the data allow, and the button's enabled and
 * visible states; move shifts the whole row vertically.
 */
using UnityEngine;

public class UI_Event_List_Sub : MonoBehaviour
{
	public GameObject Self;
    public UIButtonMessage_Plus Button;
    public UILabel Label_info;
    public UILabel Label_Complete;
    public GameObject Clear;
    public UI_ItemListN_sub[] item;
    public UIButtonMessage_Plus[] Button_Item;
    public int index = -1;

    public void SetState(UI_Event_List_Sub_Data data)
    {
        this.index = data.index;
        this.Label_info.text = data.Info;
        this.Label_Complete.text = data.Complete;
        UI_Manager.SetButtonFunction(this.Button, data.fun_target, data.fun_name, data.fun_par);

        // Every slot is hidden first so that slots filled by an earlier, longer reward list don't
        // stay visible when the row is reused.
        int num = this.item.Length;
        for(int i = 0; i < num; i++) 
		{
            this.item[i].Self.SetActive(false);
        }

		if(data.Reward != null) 
		{
            // Only min(slots, rewards) slots are shown: with 4 slots and 2 rewards, slots 0 and 1
            // are filled and slots 2 and 3 stay hidden. Button_Item and the item_ arrays are read
            // at the same index k as the slots.
            for(int k = 0, l = Mathf.Min(num, data.Reward.Length); k < l; k++) 
			{
                this.item[k].Self.SetActive(true);
                this.item[k].SetListItemL(data.Reward[k], true, true, 60);
                this.item[k].SetNum(data.Reward[k].m_Count);
                UI_Manager.SetButtonFunction(this.Button_Item[k], data.item_Target[k], data.item_Name[k], data.item_Par[k]);
            }
        }
		
		if (data.CanTakeReward) 
		{
			UI_Manager.SetButtonColorState(this.Button.GetComponent<UIButton>(), UI_Type_ButtonState.Enabled);
            this.Button.collider.enabled = true;
        }
		else
		{
			UI_Manager.SetButtonColorState(this.Button.GetComponent<UIButton>(), UI_Type_ButtonState.Disabled);
			this.Button.collider.enabled = false;
		}
		
		// Finish is checked after CanTakeReward, so a finished row hides the button and shows
		// Clear whatever enabled state was just set.
		if(data.Finish == true) 
		{
            this.Clear.SetActive(true);
            this.Button.gameObject.SetActive(false);
        }
		else
		{
            this.Clear.SetActive(false);
            this.Button.gameObject.SetActive(true);
        }
	}

    public void move(float move) 
	{
        // Adds move to the local y only and keeps x and z, so a negative value moves the row down.
        this.Self.transform.localPosition = new Vector3(this.Self.transform.localPosition.x, this.Self.transform.localPosition.y + move, this.Self.transform.localPosition.z);
    }
}
