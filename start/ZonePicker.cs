// The program's start: the one choice a person makes on the way in. Once the login screen lists the
// game zones (buttons that call GameLogin.SelectZone_Req), it clicks the first one, once.
using System;
using UnityEngine;

namespace Start
{
	public class ZonePicker : MonoBehaviour
	{
		private bool m_Picked;

		void Update()
		{
			if (this.m_Picked)
			{
				return;
			}
			foreach (UIButtonMessage button in UnityEngine.Object.FindObjectsOfType<UIButtonMessage>())
			{
				if (button.functionName == "SelectZone_Req" && button.gameObject.activeInHierarchy)
				{
					this.m_Picked = true;
					Console.WriteLine("Start: picks the zone of " + button.name);
					button.gameObject.SendMessage("OnClick");
					return;
				}
			}
		}
	}
}
