/*
 * Reader for ItemInfo records keyed by id. It builds UI list entries from single records and
 * caches the sorted ids of all records whose category is 0.
 */
using System;
using System.Collections.Generic;
using inch.dramevo;
public class ItemInfo_Reader : DataReaderClassEx< inch.dramevo.ItemInfo, ItemInfo_Reader > {

	public const string CONF_DAT_FILE_PATH = "/Config/ItemInfo.dat";
	
	#region implemented abstract members of FileClass
    public ItemInfo_Reader()
        : base()
	{
	}

    protected override int getKey(inch.dramevo.ItemInfo info)
    {
        return (int)info.id.GetValue();
    }
	
	public override string	getLoadFileName()
	{
        // Each call resets the cached id list, so the next GetResourctItemIdList call rebuilds it
        // from getData().
        idList = null;
		return CONF_DAT_FILE_PATH;
	}

    #endregion

    /// <summary>
    /// Copies the given id plus the record's iconID and name id, both cast to int, into a new
    /// UI_Struct_ListBaseInfo.
    /// </summary>
    public UI_Struct_ListBaseInfo GetItemBaseInfo(int id) {
        UI_Struct_ListBaseInfo structInfo = new UI_Struct_ListBaseInfo();
        inch.dramevo.ItemInfo itemInfo = getInfo(id);

        structInfo.m_ID = id;
        structInfo.m_Icon_ID = (int)itemInfo.iconID.GetValue();
        structInfo.m_Name_ID = (int)itemInfo.name.GetValue();

        return structInfo;
    }

    private List<uint> idList;
    /// <summary>
    /// Built once while idList is null, then sorted ascending. The same list instance is returned
    /// on every call, so a caller that modifies it changes the cache.
    /// </summary>
    public List<uint> GetResourctItemIdList() {
        if (idList == null) {
            idList = new List<uint>();
            System.Collections.IDictionaryEnumerator it = getData().GetEnumerator();
            while (it.MoveNext()) {
                inch.dramevo.ItemInfo itemInfo = it.Value as inch.dramevo.ItemInfo;
                if (itemInfo.category.GetValue() == 0) {
                    idList.Add(itemInfo.id.GetValue());
                }
            }
            idList.Sort();
        }
        return idList;
    }

}
