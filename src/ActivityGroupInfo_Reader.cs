/*
 * Builds, on first request, a fixed four-slot array of activity groups. Each slot copies the
 * display ids of the group record with the same id, if one exists, then gathers the ids of every
 * ActivityInfo record whose activityClassify equals the slot index. The array is built once and
 * reused, so it reflects only what both readers held at that first call.
 */
using System.Collections;
using System.Collections.Generic;
using inch.dramevo;

public class ActivityGroupInfoClient
{
    public BYTE id = new BYTE();
    public DWORD nameID = new DWORD();
    public DWORD titleID = new DWORD();
    public DWORD descID = new DWORD();
    public DWORD iconID = new DWORD();
    public List<DWORD> contentGrp = new List<DWORD>();

    /// <summary>
    /// Copies values into this client's own BYTE and DWORD objects, so it holds no reference to the
    /// reader's record.
    /// </summary>
    public void SetBaseInfo(ActivityGroupInfo groupInfo)
    {
        id.SetValue(groupInfo.id.GetValue());
        nameID.SetValue(groupInfo.nameID.GetValue());
        titleID.SetValue(groupInfo.titleID.GetValue());
        descID.SetValue(groupInfo.descID.GetValue());
        iconID.SetValue(groupInfo.iconID.GetValue());
    }

    /// <summary>
    /// Wraps the id in a new DWORD and appends it; duplicates are kept, in the enumeration order of
    /// the activity data.
    /// </summary>
    public void AppendActivity(uint id)
    {
        DWORD data = new DWORD();
        data.SetValue(id);
        contentGrp.Add(data);
    }
}

public class ActivityGroupInfo_Reader : DataReaderClassEx<ActivityGroupInfo, ActivityGroupInfo_Reader>
{
    private ActivityGroupInfoClient[] mActivityGroupInfo;
    private bool activityGroupInited = false;

	public ActivityGroupInfo_Reader() 
        : base()
    {
    }

    protected override int getKey(ActivityGroupInfo info)
    {
        return info.id.GetValue();
    }
	
	public ActivityGroupInfoClient[] GetActivityGrpInfo()
	{
		if( ! activityGroupInited)
			InitActivityGroupInfoList();
		return mActivityGroupInfo;
	}
    
    
    private void InitActivityGroupInfoList() 
	{
        // Four fixed slots, so group ids and activityClassify values are only usable from 0 to 3.
        int count = 4;
        mActivityGroupInfo = new ActivityGroupInfoClient[count];
        ActivityGroupInfo_Reader reader = ActivityGroupInfo_Reader.getInstance();
        ActivityInfo_Reader activityInfo_Reader = ActivityInfo_Reader.getInstance();
        for (int i = 0; i < count; i++)
        {
            // Every slot gets a client even without a group record; such slots keep default ids
            // but still collect activities.
            mActivityGroupInfo[i] = new ActivityGroupInfoClient();
            if( ! reader.getData().ContainsKey(i))
                continue;
            ActivityGroupInfo baseInfo = reader.getInfo( i );
            mActivityGroupInfo[i].SetBaseInfo(baseInfo);
        }
	    
	    IDictionaryEnumerator itr = activityInfo_Reader.getData().GetEnumerator();
	    while( itr.MoveNext())
	    {
	        ActivityInfo info = itr.Value as ActivityInfo;
	        byte typeid = info.activityClassify.GetValue();
	        mActivityGroupInfo[typeid].AppendActivity(info.id.GetValue());
	    }
        // Set only after both passes finish; later calls return the cached array and never rebuild
        // it.
        activityGroupInited = true;
	}

    public override string getLoadFileName()
    {
        return "/Config/ActivityGroupInfo.dat";
    }
}
