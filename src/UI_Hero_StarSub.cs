/*
 * Places the value and bonus labels in one row, each starting where the widths of the labels
 * before it end.
 */
using UnityEngine;

public class UI_Hero_StarSub : MonoBehaviour {
	public UILabel LabelTitle;
	public UILabel LabelNum;
	public UILabel LabelNumP;

	public void Replace() {
		LabelNum.gameObject.transform.localPosition  = new Vector3 (LabelTitle.width, 0.0f, 0.0f);
		LabelNumP.gameObject.transform.localPosition = new Vector3 (LabelTitle.width + LabelNum.width, 0.0f, 0.0f);
	}
}
