// Stands in for UIAtlas of the NGUI UI plug-in: the list of sprites an atlas holds, looked up by
// name. The texture itself is not kept.
using System.Collections.Generic;
using UnityEngine;

public class UIAtlas : MonoBehaviour
{
	public List<UISpriteData> spriteList = new List<UISpriteData>();

	/// <summary>
	/// Returns null when the atlas holds no sprite of that name.
	/// </summary>
	public UISpriteData GetSprite(string name)
	{
		if (!string.IsNullOrEmpty(name))
		{
			for (int i = 0; i < spriteList.Count; ++i)
			{
				UISpriteData s = spriteList[i];
				if (s != null && s.name == name)
				{
					return s;
				}
			}
		}
		return null;
	}
}
