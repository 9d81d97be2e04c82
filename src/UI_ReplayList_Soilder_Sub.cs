/*
 * Holds one replay-list entry's object, level and number labels, and icon.
 */
using UnityEngine;
//UI_ReplayList_Soilder_Sub(戰報清單顯示單位)預製物的掛載Script
public class UI_ReplayList_Soilder_Sub : MonoBehaviour
{
	public GameObject Soilder;
	public UILabel  label_level;
	public UILabel label_number;
	public UISprite Icon;
}
