/*
 * Keeps a sorted list of MaterialTypeInfo keys, built on first request and reused, and answers
 * position and membership queries against it.
 */
using System.Collections.Generic;
using inch.dramevo;
using System.Collections;

public class MaterialTypeInfo_Reader : DataReaderClassEx<MaterialTypeInfo, MaterialTypeInfo_Reader>
{
	public MaterialTypeInfo_Reader() 
        : base()
    {
    }
	
	protected override int getKey(MaterialTypeInfo info)
	{
		return (int)info.id.GetValue();
	}
	
	public override string getLoadFileName()
	{
		return "/Config/MaterialTypeInfo.dat";
	}
	
	/// <summary>
	/// Returns the position of matIndex in the sorted key list, or -1: keys 2, 5, 9 give 2 for
	/// matIndex 9.
	/// </summary>
	public int GetMatTypeIndex(ushort matIndex)
	{
		int[] materialIDs = GetMaterialIDList();
		for (int i = 0; i != materialIDs.Length; ++i )
		{
			if (materialIDs[i] == matIndex)
				return i;	
		}
		return -1;
	}
	
	/// <summary>
	/// Built once from the loaded keys and never refreshed afterwards.
	/// </summary>
	private List<int> mMatIndexList = null;
	public int[] GetMaterialIDList()
	{
		if (mMatIndexList != null)
			return mMatIndexList.ToArray();
		IDictionaryEnumerator matIndexEnumerator = getData().GetEnumerator();
		mMatIndexList = new List<int>(getData().Count);
		while (matIndexEnumerator.MoveNext())
		{
			DictionaryEntry materialIDEntry = (DictionaryEntry)matIndexEnumerator.Current;
			mMatIndexList.Add((int)materialIDEntry.Key);
		}
		mMatIndexList.Sort();
		return mMatIndexList.ToArray();
	}
	
	public bool IsMatType(int itemID)
	{
		int[] mats = GetMaterialIDList();
		foreach (int m in mats)
		{
			if (m == itemID)
				return true;
		}
		return false;
	}
}
