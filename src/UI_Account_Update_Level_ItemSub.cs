/*
 * Keeps the count an item currently shows in CountB. Change_Count animates the label from that
 * value to the new total and stores it, so counts add up; a change of 0 does nothing. From 5 with
 * +3, the label counts from 5 to 8 and CountB becomes 8.
 */
using UnityEngine;
public class UI_Account_Update_Level_ItemSub : MonoBehaviour {
    public UIButtonMessage_Plus ButtonMessage;
    public UITween_Scale Tween_Scale;
    public UITween_Alpha Tween_Alpha;
    public UI_ItemList_sub Sub;
    public UITween_LabelCount LabelChange;
    public int CountB;

    public void Change_Count(int Count)
    {
        if (Count != 0)
        {
            LabelChange.From = CountB;
            LabelChange.To = CountB + Count;
            LabelChange.Play(true);

            CountB = CountB + Count;
        }
    }
}
