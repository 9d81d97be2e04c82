/*
 * Holds one mail row's widgets plus the MailId the panel uses to find the row for deletes and
 * index lookups.
 */
using UnityEngine;

public class UI_Mail_Sub : MonoBehaviour 
{
	public GameObject MailIconOpenObj;
	public GameObject MailIconNotOpenObj;

	public UILabel MailName;

	public UISprite GiftIcon;

	public UILabel TimeLabel;

	public GameObject ReceiveObj;

	public UIButtonMessage_Plus ButtonDel;
	public UIButtonMessage_Plus ButtonMail;

	public ulong MailId;

}
