/*
 * Holds inspector-set references to one diamond offer row's widgets, which the shop list fills by
 * index.
 */
using UnityEngine;

public class UI_Mall_Update_List_Diamond : MonoBehaviour {

    public GameObject Self;
    public UIButtonMessage_Plus Button;
    public UIDragCamera_plus DragCamera;
    public UIButtonMessage_Plus InfoButton;
    public UISprite Icon;
    public UILabel DiamondNumber;
    public GameObject Bonu;
    public UILabel BonuNumber;
    public UILabel Cost;
    public GameObject OnlyOne;
}
