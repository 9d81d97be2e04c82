using UnityEngine;

public class UI_Attack_Item_Sub : MonoBehaviour {
	public GameObject Self;
	public UI_ItemList_sub Sub;
	public UILabel Count;
	public UITween_LabelCount Lc;
	public UITween_Position PT;
	public UITween_Alpha AH;

	public int ID = -1;
	public int CountB = 0;

	private bool m_Moved = false;

	public void SetInfo(UI_Struct_ComplexItem ItmeStruct)
	{
		Sub.SetListItem(ItmeStruct);

		Count.text = ItmeStruct.m_Count.ToString();
		ID = ItmeStruct.m_ID;
		CountB = ItmeStruct.m_Count;
		Lc.From = ItmeStruct.m_Count;
		m_Moved = false;
	}

	public void Change_Count(int Count)
	{
		// Equal counts replay nothing; CountB keeps the last shown value so the next tween starts
		// where this one ended.
		if(Count != CountB)
		{
			Lc.From = CountB;
			Lc.To = Count;
			Lc.Play(true);

			CountB = Count;
		}
	}

	public void Move(int MoveY)
	{
		// Starting from the current position lets a shift begun mid-slide continue from where the
		// entry is, and adding to the earlier target keeps the rest of that shift. A move made
		// while the entry is hidden does not count, since a revived entry is placed anew.
		Vector3 Base = m_Moved ? PT.To : Self.transform.localPosition;
		PT.From = Self.transform.localPosition;

		PT.To = new Vector3(Base.x, Base.y + MoveY, Base.z);
		m_Moved = Self.activeSelf;
		PT.Play(true);
	}

	public void Disappear()
	{
		AH.Play(true);

		PT.From = Self.transform.localPosition;
		PT.To = new Vector3(Self.transform.localPosition.x + 100, Self.transform.localPosition.y , Self.transform.localPosition.z);
		m_Moved = false;
		PT.Play(true);
	}

	public void Disappear2()
	{
		// This duration stays set for every later fade on AH.
		AH.Duration = 0.15f;
		AH.Play(true);
	}


	public void Close()
	{
		Self.SetActive(false);
		m_Moved = false;
	}
}
