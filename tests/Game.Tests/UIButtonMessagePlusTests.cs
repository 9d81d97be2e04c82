/*
 * Checks that a UIButtonMessage_Plus, on an OnClick message, passes its configured parameter on:
 * an int to a method named on a target object, or an action's own parameter to that action. Each
 * test builds bare GameObjects and sends OnClick directly.
 */
using UnityEngine;
using Xunit;

public class UIButtonMessagePlusTests
{
	public class Receiver : MonoBehaviour
	{
		public int Picked = -1;

		/// <summary>
		/// Reached only by name, through the button's functionName.
		/// </summary>
		void OnPicked(int index)
		{
			Picked = index;
		}
	}

	[Fact]
	public void ClickCallsTheTargetWithTheIntParameter()
	{
		GameObject target = new GameObject("target");
		Receiver receiver = target.AddComponent<Receiver>();
		GameObject buttonObject = new GameObject("button");
		UIButtonMessage_Plus button = buttonObject.AddComponent<UIButtonMessage_Plus>();
		button.target = target;
		button.functionName = "OnPicked";
		button.ParType = UI_Type_Variable.Int;
		button.Par.Int = 7;

		// Sending OnClick stands for a click, with no input run.
		buttonObject.SendMessage("OnClick");

		Assert.Equal(7, receiver.Picked);
	}

	[Fact]
	public void ClickWithAnActionCallsItWithItsParameter()
	{
		GameObject buttonObject = new GameObject("button");
		UIButtonMessage_Plus button = buttonObject.AddComponent<UIButtonMessage_Plus>();
		object got = null;
		button.ParType = UI_Type_Variable.Action;
		button.Par.Act = delegate(object par) { got = par; };
		button.Par.Act_Par = "yes";

		buttonObject.SendMessage("OnClick");

		Assert.Equal("yes", got);
	}
}
