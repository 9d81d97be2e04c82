/*
 * Shows or hides a panel object, and writes a title string and a description string into its two
 * labels.
 */
using UnityEngine;

public class UI_Build_Store_EquipInfo_Sub : MonoBehaviour {
	public GameObject Self = null;
	public UILabel Title = null;
	public UILabel Infomation = null;

	public void SetSelfActive(bool isShow) {
		Self.SetActive(isShow);
	}

	public void SetEquipInfoTitle(string title) {
		Title.text = title;
	}

	public void SetEquipInfo(string info) {
		Infomation.text = info;
	}
}
