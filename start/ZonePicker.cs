// The program's start: the one choice a person makes on the way in. Once the login screen lists the
// game zones (buttons that call GameLogin.SelectZone_Req), it clicks the first one, once for each
// login screen (the game starts over at the login after a patch or a switch of account).
using System;
using UnityEngine;

namespace Start
{
	public class ZonePicker : MonoBehaviour
	{
		private GameLogin m_PickedAt;

		void Update()
		{
			if (this.m_PickedAt == GameLogin._gLogin)
			{
				return;
			}
			foreach (UIButtonMessage button in UnityEngine.Object.FindObjectsOfType<UIButtonMessage>())
			{
				if (button.functionName == "SelectZone_Req" && button.gameObject.activeInHierarchy)
				{
					this.m_PickedAt = GameLogin._gLogin;
					Console.WriteLine("Start: picks the zone of " + button.name);
					button.gameObject.SendMessage("OnClick");
					return;
				}
			}
		}
	}
}
