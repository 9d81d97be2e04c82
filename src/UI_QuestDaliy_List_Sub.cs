/*
 * One row of the daily quest list: SetState fills the labels, the click handlers and the reward
 * slots and enables or disables the claim button, move shifts the row at once, and moveup tweens
 * it.
 */
using UnityEngine;


public class UI_QuestDaliy_List_Sub : MonoBehaviour
{
    public GameObject Self;
    public UIButtonMessage_Plus Button;

    public UILabel Label_name;
    public UILabel Label_info;
    public UILabel Label_Complete;

    public UI_ItemListN_sub[] item;
    public UIButtonMessage_Plus[] Button_Item;

    public TweenPosition MoveUp;

    public int index = -1;

    public void SetState(UI_QuestDaliy_List_Sub_Data data)
    {
        index = data.index;

        Label_name.text = data.Name;
        Label_info.text = data.Info;

        Label_Complete.text = data.Complete;

        UI_Manager.SetButtonFunction(Button, data.fun_target, data.fun_name, data.fun_par);

        // Every slot is hidden first, so slots beyond this quest's rewards don't keep data from an
        // earlier state.
        for (int i = 0; i < item.Length; i++)
        {
            item[i].Self.SetActive(false);
        }

        if (data.Reward != null)
        {
            // Reward must not be longer than item or Button_Item, and item_Target, item_Name and
            // item_Par are indexed in step with Reward.
            for (int i = 0; i < data.Reward.Length; i++)
            {
                item[i].Self.SetActive(true);
                item[i].SetListItemL(data.Reward[i], true, true, 60);
                item[i].SetNum(data.Reward[i].m_Count);
                UI_Manager.SetButtonFunction(Button_Item[i], data.item_Target[i], data.item_Name[i], data.item_Par[i]);
            }
        }

        // A disabled button also has its collider turned off, so it cannot be clicked, not just
        // greyed out.
        if (data.CanTakeReward)
        {
            UI_Manager.SetButtonColorState(Button.GetComponent<UIButton>(), UI_Type_ButtonState.Enabled);
            Button.collider.enabled = true;
        }
        else
        {
            UI_Manager.SetButtonColorState(Button.GetComponent<UIButton>(), UI_Type_ButtonState.Disabled);
            Button.collider.enabled = false;
        }
    }

    public void move(float move)
    {
        Self.transform.localPosition = new Vector3(Self.transform.localPosition.x, Self.transform.localPosition.y + move, Self.transform.localPosition.z);
    }

    public void moveup(float move)
    {
        // Tweens from the current position to y + move, e.g. y = 100 and move = -80 ends at 20.
        MoveUp.from = Self.transform.localPosition;
        MoveUp.to = new Vector3(Self.transform.localPosition.x, Self.transform.localPosition.y + move, Self.transform.localPosition.z);
        UI_Manager.PlayTween(MoveUp, true, true);
    }
}
