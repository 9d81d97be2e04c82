/*
 * Event raised at the end of a dialogue. Its args carry the dialogue id, and two args match only
 * when both are this type with equal ids.
 */
using UnityEngine;
namespace JokerEvent
{
	public class EndOfDialogueEvt : JEvent
	{
		public EndOfDialogueEvt():base(Joker_Event_Type.EndOfDialogue)
		{
			arg = new EndOfDialogueEvtArgs();
		}
	}
	public class EndOfDialogueEvtArgs : EventArgs
	{
		public int dialogueID;
		public EndOfDialogueEvtArgs()
		{
		}

		public override bool ArgEquals(EventArgs arg)
		{
			EndOfDialogueEvtArgs other = arg as EndOfDialogueEvtArgs;
			if(other == null)
				return false;

			return dialogueID == other.dialogueID;
		}
	}
}
