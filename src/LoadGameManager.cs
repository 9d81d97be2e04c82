/*
 * Spawns the starting units for a match, reading the current game mode and user info from
 * GameManager and static controllers. In defence mode it looks up a level for the player's land
 * and spawns one defence unit. In PvP attack it clears the board, places level-1 units at each
 * DefenceFlagList position, and spawns a land-dependent defence unit at the looked-up level.
 * AutoCreateArmy spawns attacker-side units from rows of a table.
 */
#region using
using UnityEngine;
using inch.dramevo;
#endregion usings

/// <summary>
/// 管理遊戲開啟時所讀取的單位
/// </summary>
public class LoadGameManager : MonoBehaviour
{
    #region Param
    /// <summary>
    /// 對外類別實體
    /// </summary>
    static LoadGameManager LoadGameMgr;

    public bool isReadConfig;


    /// <summary>
    /// Because the field is public, Unity serialises it, so values saved in the Inspector replace
    /// these four default positions; the PvP branch of LoadGame spawns one unit per entry.
    /// </summary>
    public Vector3[] DefenceFlagList = new Vector3[] 
	{
		new Vector3(36f,0,7f),
		new Vector3(36f,0,6f),
		new Vector3(36f,0,5f),
		new Vector3(36f,0,4f),
	};
	public int m_AutoCreateAtkArmyNum = 5;
    private Regulator m_AutoCreateArmyRegluator = null;
    private Regulator m_StartAutoCreateArmyRegluator = null;
    private int m_AutoCreateArmyIndex = 0;
    #endregion Param


	#region Function

    /// <summary>
    /// 註冊singleton物件
    /// </summary>
    /// <param name="gameCtl">遊戲物件</param>
    public static LoadGameManager Init(GameObject gameCtl)
    {
        GameObject objLGM = GameObject.Find("LoadGameManager");
        //尚未存在物件
        if (objLGM == null)
        {
            objLGM = new GameObject();
            objLGM.name = "LoadGameManager";
            objLGM.transform.parent = gameCtl.transform;
        }
        //取得物件元件
        LoadGameMgr = objLGM.GetComponent<LoadGameManager>();
        //尚未持有元件
        if (LoadGameMgr == null)
        {
            LoadGameMgr = objLGM.AddComponent<LoadGameManager>();
        }
        return LoadGameMgr;
    }

    void Start()
    {
    }

    #region 讀取單位相關

    /// <summary>
    /// 讀取測試用水晶
    /// </summary>
    public void LoadFakeCrystal()
    {
        // The instantiated object is not kept, so nothing here can reach or remove it later.
        Vector3 pos = new Vector3(5.5f + 32f, 0f, 5.5f);
        Object FakeResource = ResourceLoader.getInstance().Load("Unit/Actors/Crystal_01", ResourceLoader.ResType.prefab);
        GameObject FackCrystalGO = (GameObject)Instantiate(FakeResource, pos, Quaternion.identity);
    }

    /// <summary>
    /// 讀取遊戲
    /// </summary>
    public void LoadGame()
    {
        if ((GameDefence.gCtl != null) && GameManager.GameState == GameStateEnum.GameState_GameDefence)
        {
            if (GameDefence.DefenceType == UI_Defense_Data.DEFENSE_TYPE.DT_DEF)
            {
                // Stays 1 when no level info exists for the land or no entry matches the defence
                // level.
                byte level = 1;

                // The table key is the land ID plus one. If several entries match the level, the
                // last one in lvInfo wins.
                DefUnitBuildInfoC defunitinfo = DataReaderClassEx<inch.dramevo.DefUnitBuildInfoC, DefUnitBuildInfoC_Reader>.getInstance().getInfo(GameManager.UserInfoMgr.MyLandID + 1);
                if (defunitinfo != null)
                {
                    for(int i = 0; i < defunitinfo.lvInfo.Count; i++)
                    {
                        DefUnitBuildLvInfoC lvinfo = defunitinfo.lvInfo[i];
                        if (lvinfo.id.GetValue() == GameManager.UserInfoMgr.DefenceLevel)
                        {
                            level = lvinfo.flagLv.GetValue();
                        }
                    }
                }

                ushort id = 3007;
                Vector3 pos = new Vector3(34.99f, 0f, 4.0f);
                // This branch spawns without calling EnterWorld on the result, unlike the PvP
                // branch below.
                GameDefence.gCtl.GetUnitMgr().SpawnUnit(GameDefence.gCtl.GetGridN(), pos,id, level , SideTypeEnum.SideType_Defence, false);
            }
        }
        else if ((GameAttack.gCtl != null) && GameManager.GameState == GameStateEnum.GameState_GameAttack && GameAttack.battleType == BattleType.PvP)
        {
            byte level = 1;


            // Same lookup as the defence branch, but keyed on the opponent's land ID and castle
            // defence level.
            DefUnitBuildInfoC defunitinfo = DataReaderClassEx<inch.dramevo.DefUnitBuildInfoC, DefUnitBuildInfoC_Reader>.getInstance().getInfo(GameManager.UserInfoMgr.DefLandID + 1);
            if (defunitinfo != null)
            {
                for (int i = 0; i < defunitinfo.lvInfo.Count; i++)
                {
                    DefUnitBuildLvInfoC lvinfo = defunitinfo.lvInfo[i];
                    if (lvinfo.id.GetValue() == GameManager.UserInfoMgr.DefCastleDefLevel)
                    {
                        level = lvinfo.flagLv.GetValue();
                    }
                }
            }
            UnitManager manager = GameAttack.gCtl.GetUnitMgr();
            // All existing units are removed and the grid reset before spawning, so calling
            // LoadGame again in PvP rebuilds the layout instead of stacking duplicates.
            manager.UnspawnAll();

            GameGridN gridn = GameAttack.gCtl.GetAIManager().GetGameGridN();
            gridn.resetAll();
            for (int i = 0; i < DefenceFlagList.Length; i++)
            {
                Vector3 pos1 = DefenceFlagList[i];
                CanPlacedUnit unit1 = manager.SpawnUnit(gridn, pos1, 3001, 1, SideTypeEnum.SideType_Defence, false);
                unit1.EnterWorld();
            }

            ushort id;
            Vector3 pos;

            // Land 0 gets unit 3007 at the same position as in defence mode; any other land gets
            // 3006 at the opposite x.
            if (GameManager.UserInfoMgr.DefLandID == 0)
            {
                id = 3007;
                pos = new Vector3(34.99f, 0f, 4.0f);
            }
            else
            {
                id = 3006;
                pos = new Vector3(-49.01f, 0f, 4.0f);
            }
            CanPlacedUnit unit = manager.SpawnUnit(gridn, pos, id, level, SideTypeEnum.SideType_Defence, false);
            unit.EnterWorld();
        }
    }

    #endregion 讀取單位相關

    /// <summary>
    /// Each table row is read as x, z, unit ID and side, and the unit is spawned at level 1 at (x,
    /// 0, z). For example, row {10, 4, 2001, 1} spawns unit 2001 at (10,0,4) with side
    /// (SideTypeEnum)1. With isAll false, only row index is spawned, and an index outside the table
    /// does nothing; with isAll true, every row is spawned and index is ignored.
    /// </summary>
    public void AutoCreateArmy(ushort[,] GuideBattleArmy, int index, bool isAll = false)
    {
        if (isAll == false)
        {
            if (index >= 0 && index < GuideBattleArmy.GetLength(0))
            {
                GameAttack.gCtl.GetUnitMgr().SpawnUnit(new Vector3(GuideBattleArmy[index, 0], 0f, GuideBattleArmy[index, 1]),
                                                       GuideBattleArmy[index, 2], 1, (SideTypeEnum)GuideBattleArmy[index, 3], true);
            }
        }
        else
        {
            for (int i = 0; i < GuideBattleArmy.GetLength(0); i++)
            {
                GameAttack.gCtl.GetUnitMgr().SpawnUnit(new Vector3(GuideBattleArmy[i, 0], 0f, GuideBattleArmy[i, 1]),
                                                       GuideBattleArmy[i, 2], 1, (SideTypeEnum)GuideBattleArmy[i, 3], true);
            }
        }

    }
    #endregion Function
}
