/*
 * A single shared registry of the activity objects built from the ActivityInfo table. LoadData
 * creates one object per entry through ActivityObjectFactory and stores it twice: in a per-type
 * linked list kept in ascending id order, and in a map keyed by id. Lookups and Refresh rely on
 * LoadData having run, and ResetData empties both containers. The first-recharge checks search the
 * recharge-total group for one fixed config id; two of them cache a true result in flags that
 * ResetData leaves alone.
 */
using System.Collections;
using System.Collections.Generic;
using inch.dramevo;

namespace JokerConfig
{
    public class ActivityControl
    {
        /// <summary>
        /// This is the number of per-type lists. The activityType byte is used directly as the
        /// index, so a type value of 12 or more makes indexing throw.
        /// </summary>
        const int ACTIVITY_TYPE_COUNT = 12;
        /// <summary>
        /// This is the id of the AT_RECHARGETOTAL entry that the first-recharge checks look for.
        /// </summary>
        const int FIRSTCHARGE_CONFIGID = 224;

        LinkedList<ActivityObject>[] activityGrp;
        Dictionary<ushort, ActivityObject> activityMap;
        bool mLoaded;

        /// <summary>
        /// These flags only ever go from false to true inside this class, and ResetData does not
        /// clear them.
        /// </summary>
        bool mHasFirstRechargeFinished;
        bool mHasFirstRechargeTaken;
        bool mHasShownFirstRechargeUI;

        private ActivityControl()
        {
            mLoaded = false;
            activityGrp = new LinkedList<ActivityObject>[ACTIVITY_TYPE_COUNT];
            for (int i = 0; i < ACTIVITY_TYPE_COUNT; ++i)
            {
                activityGrp[i] = new LinkedList<ActivityObject>();
            }
            activityMap = new Dictionary<ushort, ActivityObject>();
        }

        private static ActivityControl mInstance = null;
        /// <summary>
        /// The instance is created lazily on first call, without locking.
        /// </summary>
        public static ActivityControl GetInstance()
        {
            if (mInstance == null) {
                mInstance = new ActivityControl();
            }
            return mInstance;
        }

        public bool GetHasShownFirstRechargeUI() {
            return mHasShownFirstRechargeUI;
        }

        public void SetHasShownFirstRechargeUI(bool hasShown) {
            mHasShownFirstRechargeUI = hasShown;
        }

        /// <summary>
        /// Walks every ActivityInfo in the reader's table. Lists are appended to while map entries
        /// are replaced, so ResetData must run before a second load to avoid duplicates in the
        /// lists. The object's group is the one its activityType selects, which is also the type
        /// the factory used to build it.
        /// </summary>
        public void LoadData()
        {
            IDictionaryEnumerator iter = DataReaderClassEx<ActivityInfo, ActivityInfo_Reader>.getInstance().getData().GetEnumerator();
            while (iter.MoveNext())
            {
                ActivityInfo info = iter.Value as ActivityInfo;
                byte activityType = info.activityType.GetValue();

                ActivityObject obj = ActivityObjectFactory.CreateInstance(info);
                int objId = obj.GetActivityInfo().id.GetValue();
                InsertActivityObject(activityGrp[activityType], obj);

                //Add To AcvityMap
                activityMap[info.id.GetValue()] = obj;
            }

            mLoaded = true;
        }

        /// <summary>
        /// Keeps the list in ascending id order by inserting before the first node with a larger
        /// id. For example, ids 3,7 plus 5 give 3,5,7. An equal id goes after the existing entries.
        /// </summary>
        void InsertActivityObject(LinkedList<ActivityObject> list, ActivityObject obj)
        {
            int id = obj.GetActivityInfo().id.GetValue();
            if (list.Count == 0)
            {
                list.AddLast(obj);
                return;
            }
            LinkedListNode<ActivityObject> node = list.First;
            while (node != null)
            {
                int iId = node.Value.GetActivityInfo().id.GetValue();
                if (iId > id)
                {
                    list.AddBefore(node, obj);
                    return;
                }
                node = node.Next;
            }
            list.AddLast(obj);
        }
       
        public void ResetData()
        {
            if (activityGrp != null)
            {
                for (int i = 0; i < ACTIVITY_TYPE_COUNT; ++i)
                {
                    if (activityGrp[i] != null)
                    {
                        activityGrp[i].Clear();
                    }
                }
            }
            if (activityMap != null)
            {
                activityMap.Clear();
            }
            mLoaded = false;
        }

        public bool HasLoaded()
        {
            return mLoaded;
        }

        /// <summary>
        /// Returns the stored list itself, not a copy, so callers see later loads and resets.
        /// </summary>
        public LinkedList<ActivityObject> GetActivity(inch.dramevo.ActivityType type)
        {
            int index = (int)type;
            return activityGrp[index];
        }

        /// <summary>
        /// Returns the lowest-id active object of the type, or null when none is active.
        /// </summary>
        public ActivityObject GetActiveAcitivity(inch.dramevo.ActivityType type)
        {
            int index = (int)type;
            LinkedList<ActivityObject> list = activityGrp[index];
            foreach (ActivityObject obj in list)
            {
                if (obj.IsActive())
                {
                    return obj;
                }
            }
            return null;
        }

        /// <summary>
        /// The indexer throws KeyNotFoundException for an unknown id, whereas UpdateActivityObject
        /// silently ignores one.
        /// </summary>
        public ActivityObject GetActivityObject(ushort id)
        {
            return activityMap[id];
        }

        public void UpdateActivityObject(ActivityRecord record)
        {
            ushort id = record.id.GetValue();
            if (activityMap.ContainsKey(id))
            {
                activityMap[id].UpdateRecord(record);
            }
        }

        /// <summary>
        /// Does nothing before LoadData. Otherwise each object re-checks its time window and fires
        /// its open or close hook when its state flips.
        /// </summary>
        public void Refresh()
        {
            if (!mLoaded)
            {
                return;
            }
            for (int i = 0; i < ACTIVITY_TYPE_COUNT; ++i)
            {
                LinkedList<ActivityObject> objs = activityGrp[i];
                foreach (ActivityObject obj in objs)
                {
                    obj.Refresh();
                }
            }
        }

        /// <summary>
        /// Once a nonzero recharge record has been seen, the result is cached as true. The method
        /// returns false when the config id is absent. The cast holds for loaded data because this
        /// group only receives AT_RECHARGETOTAL objects.
        /// </summary>
        public bool CheckFirstChargeFinish() {
            if (mHasFirstRechargeFinished) {
                return true;
            }
            LinkedList<ActivityObject> list = GetActivity(inch.dramevo.ActivityType.AT_RECHARGETOTAL);
            ActivityRechargeTotalObject record = null;
            foreach (ActivityObject ao in list) {
                ActivityRechargeTotalObject activity = (ActivityRechargeTotalObject)ao;
                ActivityInfo info = activity.GetActivityInfo();
                if (info.id.GetValue() == FIRSTCHARGE_CONFIGID) {
                    record = activity;
                    mHasFirstRechargeFinished = record.GetRechargeRecord() != (uint)0 ? true : false;
                    return mHasFirstRechargeFinished;
                }
            }
            return false;
        }

        /// <summary>
        /// Treats the entry as claimed when its times count is above 0, and caches a true result
        /// the same way.
        /// </summary>
        public bool CheckHasFirstChargeTaken() {
            if (mHasFirstRechargeTaken) {
                return true;
            }
            LinkedList<ActivityObject> list = GetActivity(inch.dramevo.ActivityType.AT_RECHARGETOTAL);
            ActivityRechargeTotalObject record = null;
            foreach (ActivityObject ao in list) {
                ActivityRechargeTotalObject activity = (ActivityRechargeTotalObject)ao;
                ActivityInfo info = activity.GetActivityInfo();
                if (info.id.GetValue() == FIRSTCHARGE_CONFIGID) {
                    record = activity;
                    mHasFirstRechargeTaken = record.GetTimes() > 0 ? true : false;
                    return mHasFirstRechargeTaken;
                }
            }
            return false;
        }

        /// <summary>
        /// Not cached: this needs the first-recharge entry to be present and active at the time of
        /// the call.
        /// </summary>
        public bool CheckFirstChargeAvailable() {
            LinkedList<ActivityObject> list = GetActivity(inch.dramevo.ActivityType.AT_RECHARGETOTAL);
            foreach (ActivityObject ao in list) {
                ActivityRechargeTotalObject activity = (ActivityRechargeTotalObject)ao;
                bool isActive = activity.IsActive();
                ActivityInfo info = activity.GetActivityInfo();
                if (isActive && info.id.GetValue() == FIRSTCHARGE_CONFIGID) {
                    return true;
                }
            }
            return false;
        }
    }
}
