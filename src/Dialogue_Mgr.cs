using UnityEngine;

/// <summary>
/// Plays a dialogue on the 2D talk UI: Show_Dialogue shows the dialogue until the player taps the
/// background, then closes the talk and calls EndNotify once. Callers set EndNotify after
/// Show_Dialogue.
/// </summary>
public class Dialogue_Mgr : MonoBehaviour
{
	private static Dialogue_Mgr smThis;

	public GuideTypes.EndCall EndNotify;

	private UI_Talk_Data mTalk;

	public static Dialogue_Mgr getInstance()
	{
		if (smThis == null)
		{
			GameObject go = new GameObject("Dialogue_Mgr");
			DontDestroyOnLoad(go);
			smThis = go.AddComponent<Dialogue_Mgr>();
		}
		return smThis;
	}

	public void Show_Dialogue(int dialogueID)
	{
		EndNotify = null;
		if (mTalk == null)
		{
			mTalk = UI_Manager.getInstance().Create_Talk().GetComponent<UI_Talk_Data>();
		}
		mTalk.Display();
		mTalk.SetBackground_Display();
		mTalk.SetBackground_Collider_isEnabled(true);
		mTalk.SetBackground_Collider_Button(gameObject, "EndDialogue", dialogueID);
		mTalk.Set_SpeakingCharacter(UI_Type_Position.Left);
		mTalk.Change_dialogue(UI_Type_Position.Left, dialogueID);
	}

	private void EndDialogue()
	{
		if (mTalk != null)
		{
			mTalk.SetBackground_Disappear();
			mTalk.Close();
		}
		GuideTypes.EndCall endCall = EndNotify;
		EndNotify = null;
		if (endCall != null)
		{
			endCall();
		}
	}
}
