using UnityEngine;

/// <summary>
/// One equipment effect line of the hero equipment page: name, description and the marks for a
/// doubled or tripled effect.
/// </summary>
public class UI_Tavern_EquipEffect_Sub : MonoBehaviour
{
	public UILabel LabelName;
	public UILabel LabelDesc;
	public GameObject DoubleIconObj;
	public GameObject TripleIconObj;
}
