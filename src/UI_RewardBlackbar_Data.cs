/*
 * Shows stacked reward notification bars. Each SetRewardInfo clones the Table template, shifts the
 * existing bars up and schedules the new bar's removal after 2.5 seconds. mSubList holds the bars
 * still on screen and is shared by both methods.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;

public class UI_RewardBlackbar_Data : UI_Base_Data
{
    public GameObject Table;

    private List<UI_RewardBlackbar_Sub> mSubList = new List<UI_RewardBlackbar_Sub>();

	public void Open()
	{
		this.gameObject.SetActive(true);
	}
	private void Close()
	{
		this.gameObject.SetActive(false);
	}
    public void SetRewardInfo(ERewardBlackBarType type, UI_Struct_ComplexItem item)
    {
        // Existing bars move up so the new bar can take the template's position below them.
        for (int i=0;i<mSubList.Count;++i )
        {
            mSubList[i].MoveUp();
        }
        GameObject re = Instantiate(Table) as GameObject;
        re.SetActive(true);
        // The clone uses the template's parent so that its copied local position and scale match
        // the template.
        re.transform.parent = this.Table.transform.parent;
        re.transform.localPosition = Table.transform.localPosition;
        re.transform.localScale = Table.transform.localScale;
        UI_RewardBlackbar_Sub sub = re.GetComponent<UI_RewardBlackbar_Sub>();
        mSubList.Add(sub);
        sub.ShowBlackBarInfo(type, item);

        StartCoroutine(RemoveBlackBar(re));
    }
    public IEnumerator RemoveBlackBar(GameObject obj)
    {
        yield return new WaitForSeconds(2.5f);
        mSubList.Remove(obj.GetComponent<UI_RewardBlackbar_Sub>());
        Destroy(obj);

        // For example, with two bars added one second apart, the first removal leaves a count of
        // one; the second empties the list and hides the panel.
        if (mSubList.Count == 0)
        {
            Close();
        }
    }
}
