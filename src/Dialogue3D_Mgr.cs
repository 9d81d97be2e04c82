using UnityEngine;

/// <summary>
/// Plays the tutorial dialogues of the 3D guide figure (the Talk3D UI): Show_Dialogue shows the
/// text of the dialogue (its id in the Other_Text table) until the player taps, then closes the
/// figure and calls EndNotify once. Callers set EndNotify after Show_Dialogue.
/// </summary>
public class Dialogue3D_Mgr : MonoBehaviour
{
	private static Dialogue3D_Mgr smThis;

	public GuideTypes.EndCall EndNotify;

	private UI_Talk3D_Data mTalk;

	public static Dialogue3D_Mgr getInstance()
	{
		if (smThis == null)
		{
			GameObject go = new GameObject("Dialogue3D_Mgr");
			DontDestroyOnLoad(go);
			smThis = go.AddComponent<Dialogue3D_Mgr>();
		}
		return smThis;
	}

	public void Show_Dialogue(int dialogueID)
	{
		EndNotify = null;
		if (mTalk == null)
		{
			mTalk = UI_Manager.getInstance().Create_Talk3D().GetComponent<UI_Talk3D_Data>();
		}
		mTalk.Display();
		mTalk.SetBackground_Collider_Button(gameObject, "EndDialogue", dialogueID);
		mTalk.StartPlay_WithOutAnime(dialogueID);
	}

	private void EndDialogue()
	{
		if (mTalk != null)
		{
			mTalk.Disappear();
			mTalk = null;
		}
		GuideTypes.EndCall endCall = EndNotify;
		EndNotify = null;
		if (endCall != null)
		{
			endCall();
		}
	}
}
