// Stands in for UISpriteData of the NGUI UI plug-in: one sprite of an atlas, by name and size.

[System.Serializable]
public class UISpriteData
{
	public string name = "Sprite";
	public int width = 0;
	public int height = 0;
}
