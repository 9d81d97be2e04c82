using UnityEngine;

/// <summary>
/// Announcement box. It shows either a text notice (title and body) or a picture notice, and its
/// close button only hides the object, so Announcement can show it again.
/// </summary>
public class UI_Notice_Data : MonoBehaviour
{
	public UIButtonMessage_Plus Button_Close;

	public UILabel Label_Title;
	public UILabel Label_Info;

	public GameObject TextNotice;
	public GameObject PictureNotice;
	public Renderer Picture;

	public void Display()
	{
		UI_Manager.SetButtonFunction(Button_Close, this.gameObject, "Close", 0);
		this.gameObject.SetActive(true);
	}

	public void Close()
	{
		this.gameObject.SetActive(false);
	}

	public void SetNoticeLabel_Title(string Title)
	{
		Label_Title.text = Title;
	}

	public void SetNoticeLabel_Info(string Info)
	{
		Label_Info.text = Info;
	}

	public void SetTextNoticeMode(bool isTextMode)
	{
		TextNotice.SetActive(isTextMode);
		PictureNotice.SetActive(!isTextMode);
	}

	/// <summary>
	/// A null picture clears the one shown before, while a download is still running.
	/// </summary>
	public void SetNoticePicture(Texture2D Tex)
	{
		Picture.material.mainTexture = Tex;
	}
}
