using UnityEngine;

/// <summary>
/// UIButtonMessage that sends a parameter of its own (UI_Manager.SetButtonFunction sets it): with
/// ParType Int or Obj the trigger calls functionName on target with Par.Int or Par.Obj, with Action
/// it calls Par.Act(Par.Act_Par), otherwise it sends the button as UIButtonMessage does.
/// EventFunction, when set, is called with ParamList as well.
/// </summary>
public class UIButtonMessage_Plus : UIButtonMessage
{
	public delegate void OnEventHandler(params object[] param);

	public struct Parameter
	{
		public int Int;
		public object Obj;
		public System.Action<object> Act;
		public object Act_Par;
	}

	public UI_Type_Variable ParType = UI_Type_Variable.Default;
	public Parameter Par;

	public OnEventHandler EventFunction;
	public object[] ParamList;

	protected override void Send()
	{
		if (EventFunction != null)
		{
			EventFunction(ParamList);
		}
		switch (ParType)
		{
			case UI_Type_Variable.Int:
				Send(Par.Int);
				break;
			case UI_Type_Variable.Obj:
				Send(Par.Obj);
				break;
			case UI_Type_Variable.Action:
				if (Par.Act != null)
				{
					Par.Act(Par.Act_Par);
				}
				break;
			default:
				base.Send();
				break;
		}
	}

	private void Send(object par)
	{
		if (string.IsNullOrEmpty(functionName))
		{
			return;
		}
		if (target == null)
		{
			target = gameObject;
		}
		target.SendMessage(functionName, par, SendMessageOptions.DontRequireReceiver);
	}
}
