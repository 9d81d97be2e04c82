using UnityEngine;
using inch.dramevo;

/// <summary>
/// One prize block of the casino wheel. It keeps the kind and id of its prize, whether it is the
/// top prize, shows a taken mark once won, and flashes when the spinning light passes it.
/// </summary>
public class UI_Build_Casino_Sub : MonoBehaviour
{
	public UI_ItemList_sub Prize;
	public GameObject BigestObj;
	public GameObject TakenObj;
	public UITweener Tween_Light;

	public RewardContentType Type;
	public int ID;
	public bool Bigest;

	public void Set_Prize(UI_Struct_ComplexItem ItmeStruct)
	{
		Type = ItmeStruct.m_Type;
		ID = ItmeStruct.m_ID;
		Prize.SetListItem(ItmeStruct);
	}

	public void IsBigset(bool isBigest)
	{
		Bigest = isBigest;
		BigestObj.SetActive(isBigest);
	}

	public void Get_Prize(bool isTaken)
	{
		TakenObj.SetActive(isTaken);
	}

	public void MoveToHere()
	{
		UI_Manager.PlayTween(Tween_Light, true, true);
	}
}
