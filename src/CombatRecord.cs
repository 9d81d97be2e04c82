/*
 * Holds static storage paths and a shared frame queue for combat records and local save data.
 * Platform checks pick persistentDataPath on iPhone and Android and streamingAssetsPath in the
 * editor. The per-file status paths are built from Path_User on first read and then cached. The
 * Get methods return new empty lists, GetReplays returns null and CheckLocalCatalogArise returns
 * false.
 */
using System.Collections.Generic;
using UnityEngine;
using ICSharpCode.SharpZipLib.BZip2;

public class CombatRecord
{

    /// <summary>
    /// Filled lazily by Path_Root. It stays null on platforms the getter does not cover, so each
    /// read re-runs the checks.
    /// </summary>
    public static string path_root = null;//本地存档根目录.

    private static Queue<float> FrameRecords = new Queue<float>();//帧记录队列.

    /// <summary>
    /// Returns this same instance, so anything callers enqueue or dequeue changes the shared static
    /// queue.
    /// </summary>
    public static Queue<float> FrameSets
    {
        get
        {
            return FrameRecords;
        }
    }

    public static string path
    {
        get
        {
            string tempStg = null;
            // Gives null on any platform other than iPhone, Android and the Windows editor, so
            // callers must handle a null path. Unlike Path_Root, the macOS editor is not covered
            // here.
            if (Application.platform == RuntimePlatform.IPhonePlayer || Application.platform == RuntimePlatform.Android)
            {
                tempStg = Application.persistentDataPath + "/record.dat";
            }
            else if(Application.platform == RuntimePlatform.WindowsEditor)
            {
                tempStg = Application.streamingAssetsPath + "/record.dat";
            }
            return tempStg;
        }
    }

    public static void WriteToByte(List<byte> bytes)
    {
    }

    /// <summary>
    /// 本地目录存放路径.
    /// </summary>
    public static string Path_User = string.Empty;
    public static string Path_Root
    {
        get
        {
            // Cached after the first successful lookup, e.g. Android builds persistentDataPath +
            // "/CustomData" once and reuses it.
            if (string.IsNullOrEmpty(path_root))
            {
                if (Application.platform == RuntimePlatform.IPhonePlayer || Application.platform == RuntimePlatform.Android)
                {
                    path_root = Application.persistentDataPath + "/CustomData";
                }
                else if(Application.platform == RuntimePlatform.WindowsEditor || Application.platform == RuntimePlatform.OSXEditor)
                {
                    path_root = Application.streamingAssetsPath + "/CustomData";
                }
            }
            return path_root;
        }
    }

    public static void InitLocalCatalog()
    {
    }

    public static string Path_Tittle
    {
        get
        {
            // Computed once from Path_User and then cached. If this is read while Path_User is
            // still empty, it becomes "/Tittle.dat" and keeps that value after Path_User is set.
            // The other status paths below follow the same rule.
            if (string.IsNullOrEmpty(Tpath))
            {
                Tpath = Path_User + "/Tittle.dat";
            }
            return Tpath;
        }
    }
    private static string Tpath;
    public static void WriteTittleStatus(List<byte> tempBytes)
    {
    }
    /// <summary>
    /// Returns a new empty list, so callers get a zero-length list rather than null.
    /// </summary>
    public static List<byte> GetTittleStatus()
    {
        List<byte> temp = new List<byte>();
        return temp;
    }

    /// <summary>
    /// Returns false, so callers treat the local catalog as absent.
    /// </summary>
    public static bool CheckLocalCatalogArise()
    {
        return false;
    }

    public static string Path_Dfs
    {
        get
        {
            if (string.IsNullOrEmpty(Dpath))
            {
                Dpath = Path_User + "/DefStatus.dat";
            }
            return Dpath;
        }
    }
    private static string Dpath;
    public static void WriteDefenceStatus(List<byte> tempBytes)
    {
    }
    public static List<byte> GetDefeneStatus()
    {
        List<byte> temp = new List<byte>();
        return temp;
    }

    public static string Path_Unit
    {
        get
        {
            if (string.IsNullOrEmpty(Upath))
            {
                Upath = Path_User + "/UnitStatus.dat";
            }
            return Upath;
        }
    }
    private static string Upath;
    public static void WriteUnitStatus(List<byte> tempBytes)
    {
    }
    public static List<byte> GetUnitStatus()
    {
        List<byte> temp = new List<byte>();
        return temp;
    }

    public static string Path_Builidng
    {
        get
        {
            if (string.IsNullOrEmpty(Bpath))
            {
                Bpath = Path_User + "/BuildStatus.dat";
            }
            return Bpath;
        }
    }
    private static string Bpath;
    public static void WriteBuildStatus(List<byte> tempBytes)
    {
    }
    public static List<byte> GetBuildingStatus()
    {
        List<byte> temp = new List<byte>();
        return temp;
    }

    public static string Path_Guid
    {
        get
        {
            if (string.IsNullOrEmpty(Gpath))
            {
                Gpath = Path_User + "/GuidStatus.dat";
            }
            return Gpath;
        }
    }
    private static string Gpath;
    public static void WriteGuidStatus(List<byte> tempBytes)
    {
    }
    public static List<byte> GetGuidStatus()
    {
        List<byte> temp = new List<byte>();
        return temp;
    }

    public static string Path_Produce
    {
        get
        {
            if (string.IsNullOrEmpty(Ppath))
            {
                Ppath = Path_User + "/ProduceStatus.dat";
            }
            return Ppath;
        }
    }
    private static string Ppath;
    public static void WriteProduceBuildingStatus(List<byte> tempBytes)
    {
    }
    public static List<byte> GetProduceBuildingStatus()
    {
        List<byte> temp = new List<byte>();
        return temp;
    }
    public static void WriteToFile()
    {
    }

    /// <summary>
    /// 获取回放的数据.
    /// </summary>
    public static Queue<float> GetReplays()
    {
        // Returns null, not an empty queue, so callers must check before dequeuing.
        return null;
    }
}
