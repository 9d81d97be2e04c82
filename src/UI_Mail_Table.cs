/*
 * Pairs an item icon sprite with a count label; it has no logic of its own.
 */
using UnityEngine;
using inch.dramevo;

public class UI_Mail_Table : MonoBehaviour {
	public UISprite ItemIcon;
	public UILabel Count;

}
