/*
 * While Active, checks the camera's vertical position each frame. Beyond one cell height up it
 * shows DownObj and lengthens DownLine; beyond List_Len cells down it shows UpObj and lengthens
 * UpLine. Anywhere in between it hides both.
 */
using UnityEngine;
using ICSharpCode.SharpZipLib.Zip;
using inch.dramevo;

public class UI_Building_Update_List_Arrow : MonoBehaviour
{
	public UICamera Cam;
	public UIGrid Grid;
	public bool Active;
	public int List_Len;
	public GameObject UpObj;
	public UISprite UpLine;
	public GameObject DownObj;
	public UISprite DownLine;
	public GameObject One;

	void Update ()
	{
		if(Active)
		{
			if(Cam.transform.localPosition.y > Grid.cellHeight)
			{
				UpObj.SetActive(false);
				DownObj.SetActive(true);
				// For example, cell height 100 and camera y 180 give a width of 80. The width is
				// capped at 227, or 232 for the other end.
				int height = (int)(Cam.transform.localPosition.y - Grid.cellHeight);
				if(height > 227)
					height = 227;
				DownLine.width = height;
			}
			else if(Cam.transform.localPosition.y < -Grid.cellHeight * List_Len)
			{
				UpObj.SetActive(true);
				DownObj.SetActive(false);
				int height = (int)(-Cam.transform.localPosition.y - Grid.cellHeight * List_Len);
				if(height > 232)
					height = 232;
				
				UpLine.width = height;
			}
			else
			{
				Restore();
			}
		}
	}

	public void Restore()
	{
		UpObj.SetActive(false);
		DownObj.SetActive(false);
	}

	public void OneOnly(bool one)
	{
		UpObj.SetActive(false);
		DownObj.SetActive(false);
		One.SetActive(one);
	}
}
