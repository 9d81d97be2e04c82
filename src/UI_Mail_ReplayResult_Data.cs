/*
 * Fills a battle-result screen from the stored replay data and wires its two buttons. When the
 * base UI shows it, ShowImp activates the object and ShowReplayResultUI reads the replay once,
 * sets the win and lose markers, both names and score changes, then builds the reward and plunder
 * rows. Each list is a pool of rows: InitItem hides them all, the Set…ListLength methods only grow
 * the pool and recentre the grid, and the Show…ItemList methods fill one row by index. A length
 * must therefore be set before indices below it are shown.
 */
using UnityEngine;
using System.Collections.Generic;

//=====================================================
//功能:战斗结果
//=====================================================

public class UI_Mail_ReplayResult_Data : UI_Base_Data {
    public const int ItemListLength = 100;

    //战斗结果
    public UISprite BackGround;
    public UISprite Sprite_S;
    public UISprite Sprite_F;

    public UILabel Label_Att_Victory;
    public UILabel Label_Att_Defeat;
    public UILabel Label_Def_Victory;
    public UILabel Label_Def_Defeat;

    public UILabel Label_Att_PlayerName;
    public UILabel Label_Def_PlayerName;

    public UILabel Label_Att_Point;
    public UILabel Label_Def_Point;

    public UIButtonMessage_Plus Button_PlayAgain;       //再来一次
    public UIButtonMessage_Plus Button_Return;          //返回按钮

    #region 战斗奖励显示区域
    //战斗奖励显示区域
    public GameObject Reward_Obj;
    public UIGrid Grid_Reward;

    public GameObject Plunder_Obj;
    public UIGrid Grid_Plunder;

    private List<UI_Mail_ReplayResult_Sub> RewardItemList = new List<UI_Mail_ReplayResult_Sub>();
    private List<UI_Mail_ReplayResult_Sub> PlunderItemList = new List<UI_Mail_ReplayResult_Sub>();
    /// <summary>
    /// Grid x recorded on the first length change, null before it; each recentring starts from this
    /// value, so repeated calls do not add their shifts together.
    /// </summary>
    private float? RewardGridBaseX;
    private float? PlunderGridBaseX;
    #endregion

    private void Awake() {
        Grid_Reward.repositionNow = true;
        Grid_Plunder.repositionNow = true;
    }

    #region 接口列表
    /// <summary>
    /// Exactly one of the S and F sprites shows, and the attacker and defender each get the victory
    /// or defeat label that matches isAttakerWin.
    /// </summary>
    public void SetReplayResult(bool isAttakerWin) {
        Sprite_S.gameObject.SetActive(isAttakerWin);    
        Sprite_F.gameObject.SetActive(!isAttakerWin);

        Label_Att_Victory.gameObject.SetActive(isAttakerWin);
        Label_Att_Defeat.gameObject.SetActive(!isAttakerWin);
        Label_Def_Victory.gameObject.SetActive(!isAttakerWin);
        Label_Def_Defeat.gameObject.SetActive(isAttakerWin);
    }

    /// <summary>
    /// Zero and positive changes get a leading plus, so 0 shows "+0" and 12 shows "+12", while -7
    /// shows "-7" because ToString already writes the minus.
    /// </summary>
    public void SetAttPlayInfo(string name, int point) {
        this.Label_Att_PlayerName.text = name;
        if (point >= 0) {
            this.Label_Att_Point.text = "+" + point.ToString();
        } else if (point < 0) {
            this.Label_Att_Point.text = point.ToString();
        }
    }

    public void SetDefPlayerInfo(string name, int point) {
        this.Label_Def_PlayerName.text = name;
        if (point >= 0) {
            this.Label_Def_Point.text = "+" + point.ToString();
        } else if (point < 0) {
            this.Label_Def_Point.text = point.ToString();
        }
    }

    /// <summary>
    /// Binds the button through UI_Manager to the method named funName on funTarget, with funPar as
    /// its argument.
    /// </summary>
    public void SetButtonPlayAgain(GameObject funTarget, string funName, object funPar) {
        UI_Manager.SetButtonFunction(Button_PlayAgain, funTarget, funName, funPar);
    }

    public void SetButtonReturn(GameObject funTarget, string funcName, object funPar) {
        UI_Manager.SetButtonFunction(Button_Return, funTarget, funcName, funPar);
    }

    /// <summary>
    /// Rows are hidden, not destroyed, so rows left from an earlier, longer list stay hidden unless
    /// shown again by index.
    /// </summary>
    public void InitItem() {
        if (RewardItemList.Count != 0) {
            RewardItemList.ForEach(s => s.gameObject.SetActive(false));
        }

        if (PlunderItemList.Count != 0) {
            PlunderItemList.ForEach(s => s.gameObject.SetActive(false));
        }

    }

    #region 战斗奖励列表-接口
    /// <summary>
    /// Creates only the rows missing to reach listLength, and leaves them hidden until shown. The
    /// grid is then shifted from its original x by half the span of the items. For example, 3 items
    /// with a cell width of 100 move it left by 100. With 0 items the term is negative, so it moves
    /// right by half a cell.
    /// </summary>
    public void SetRewardListLength(int listLength) {
        int nowCount = RewardItemList.Count;
        if (listLength > nowCount) {
            for (int i = 0; i < (listLength - nowCount); ++i) {
                // Row names use the loop counter as two digits: i = 3 gives "RewardItem_03" and i
                // = 12 gives "RewardItem_12". The counter restarts at 0 on each growth.
                GameObject tmpObj = UI_Manager.CreateObject(Reward_Obj, "RewardItem_" + ((i / 10) % 10) + (i % 10), Grid_Reward.transform);
                tmpObj.SetActive(false);
                RewardItemList.Add(tmpObj.GetComponent<UI_Mail_ReplayResult_Sub>());
            }
        }
        //重新摆位
        float cellWidth = Grid_Reward.cellWidth;
        Vector3 pos = Grid_Reward.transform.localPosition;
        // The base x is captured only once and pos.x is rebuilt from it each call, so two calls
        // with 2 items both leave the grid at base - cellWidth/2.
        if (RewardGridBaseX == null) RewardGridBaseX = pos.x;
        pos.x = RewardGridBaseX.Value - (listLength - 1) * cellWidth / 2;
        Grid_Reward.transform.localPosition = pos;
    }

    //在指定位置显示战斗奖励列表
    public void ShowRewardItemList(int index, int iconID, int itemCount) {
        // index must be below the count last set by SetRewardListLength, or the list indexer
        // throws.
        UI_Mail_ReplayResult_Sub item = RewardItemList[index];
        item.gameObject.SetActive(true);
        item.Count.gameObject.SetActive(true);
        item.Icon.gameObject.SetActive(true);

        item.Icon.spriteName = UI_Manager.getInstance().Get_SpriteName(UI_Type_UIReader.Icon, iconID);

        item.Count.text = itemCount.ToString();
    }
    #endregion

    #region 战斗掠夺列表-接口
    /// <summary>
    /// Same steps as SetRewardListLength, for the plunder pool and grid, using PlunderGridBaseX.
    /// </summary>
    public void SetPlunderListLength(int listLength) {
        int nowCount = PlunderItemList.Count;
        if (listLength > nowCount) {
            for (int i = 0; i < (listLength - nowCount); ++i) {
                GameObject tmpObj = UI_Manager.CreateObject(Plunder_Obj, "PlunderItem_" + ((i / 10) % 10) + (i % 10), Grid_Plunder.transform);
                tmpObj.SetActive(false);
                PlunderItemList.Add(tmpObj.GetComponent<UI_Mail_ReplayResult_Sub>());
            }
        }
        //重新摆位
        float cellWidth = Grid_Plunder.cellWidth;
        Vector3 pos = Grid_Plunder.transform.localPosition;
        if (PlunderGridBaseX == null) PlunderGridBaseX = pos.x;
        pos.x = PlunderGridBaseX.Value - (listLength - 1) * cellWidth / 2;
        Grid_Plunder.transform.localPosition = pos;
    }

    //在指定位置显示战斗掠夺列表
    public void ShowPlunderItemList(int index, int iconID, int itemCount) {
        UI_Mail_ReplayResult_Sub item = PlunderItemList[index];
        item.gameObject.SetActive(true);
        item.Count.gameObject.SetActive(true);
        item.Icon.gameObject.SetActive(true);

        item.Icon.spriteName = UI_Manager.getInstance().Get_SpriteName(UI_Type_UIReader.Icon, iconID);

        item.Count.text = itemCount.ToString();
    }
    #endregion
    #endregion

    #region 功能列表
    public void Open() {
        this.gameObject.SetActive(true);
    }

    public void Close() {
        this.gameObject.SetActive(false);
    }
    #endregion

    #region UI接口
    /// <summary>
    /// Called by the base UI on show: it activates the object, then refills every field from
    /// whatever replay is stored at that moment.
    /// </summary>
    protected override void ShowImp() {
        Open();
        ShowReplayResultUI();
    }

    protected override void HideImp() {
        Close();
    }

    #endregion

    #region 内部接口
    /// <summary>
    /// A result value of 1 counts as an attacker win; any other value shows the defender as winner.
    /// </summary>
    private void ShowReplayResultUI() {
        //获取战报信息
        inch.dramevo.ReplayData rd = GameManager.UserInfoMgr.GetReplayData();

        //UI针对显示
        bool isAttakerWin = (rd.result.GetValue() == 1);    //是否攻击方胜利

        // Nicknames arrive as byte values and are decoded as UTF-8; the same buffer is cleared and
        // reused for the defender.
        List<byte> tmp = new List<byte>();
        rd.attackerNickName.ForEach(b => tmp.Add(b.GetValue()));
        string attkerName = System.Text.Encoding.UTF8.GetString(tmp.ToArray());

        tmp.Clear();
        rd.defenderNickName.ForEach(b => tmp.Add(b.GetValue()));
        int attackerPoint = (int)rd.AttackerScoreChange.GetValue(); //积分变动
        string defenderName = System.Text.Encoding.UTF8.GetString(tmp.ToArray());
        int defenderPoint = (int)rd.defenderScoreChange.GetValue(); //积分变动

        //在UI上显示
        InitItem();
        SetReplayResult(isAttakerWin);
        SetAttPlayInfo(attkerName, attackerPoint);
        SetDefPlayerInfo(defenderName, defenderPoint);

        // Both buttons are bound by method-name strings, which match the private PlayAgainFun and
        // ReturnFun below.
        SetButtonPlayAgain(this.gameObject, "PlayAgainFun", 0);     //再来一次
        SetButtonReturn(this.gameObject, "ReturnFun", 0);           //返回主基地

        //添加奖励内容
        const int resStoneType = 6521;  //资源1的类型stone
        const int resWoodType = 6551;   //资源2的类型
        const int resOilType = 6541;    //金币的类型

        // Zero amounts are skipped, so the reward list holds 0 to 3 entries and the grid is
        // centred for that count; with only rewardRes1 and rewardStone nonzero, two rows show.
        var entries = new List<IconCountPair>(3);   //攻击者可能获得3种不同的奖励
        if (rd.rewardRes1.GetValue() != 0) {
            entries.Add(new IconCountPair(resStoneType, (int)rd.rewardRes1.GetValue()));
        }

        if (rd.rewardRes2.GetValue() != 0) {
            entries.Add(new IconCountPair(resWoodType, (int)rd.rewardRes2.GetValue()));
        }

        if (rd.rewardStone.GetValue() != 0) {
            entries.Add(new IconCountPair(resOilType, (int)rd.rewardStone.GetValue()));
        }

        ShowRewardList(entries);
        // The list is reused for plunder, which can hold at most two entries.
        entries.Clear();

        //掠夺列表赋值
        if (rd.plunderRes1.GetValue() != 0) {
            entries.Add(new IconCountPair(resStoneType, (int)rd.plunderRes1.GetValue()));
        }
        if (rd.plunderRes2.GetValue() != 0) {
            entries.Add(new IconCountPair(resWoodType, (int)rd.plunderRes2.GetValue()));
        }
        ShowPlunderList(entries);

        entries.Clear();
        entries = null;
    }

    /// <summary>
    /// The pool length is set first so that every index from 0 to number-1 exists. With no entries
    /// no row is shown, but the grid is still moved.
    /// </summary>
    private void ShowRewardList(List<IconCountPair> entries) {
        int number = entries.Count;
        SetRewardListLength(number);
        for (int i = 0; i != number; ++i) {
            ShowRewardItemList(i, entries[i].iconID, entries[i].count);
        }
    }

    private void ShowPlunderList(List<IconCountPair> entries) {
        int number = entries.Count;
        SetPlunderListLength(number);
        for (int i = 0; i != number; ++i) {
            ShowPlunderItemList(i, entries[i].iconID, entries[i].count);
        }
    }

    //再来一次功能
    private void PlayAgainFun() {
        //防止多次点击再来一次 如果点击之后，设置一个不响应标记就好了
        //一次停止所有（但是有个问题，只能停止Attackee的）
        if (GameAttack.gCtl != null) {
            GameAttack.gCtl.enabled = false;
        }

        // The same stored replay is handed to the replay setup before the "GameAttack" scene is
        // loaded.
        inch.dramevo.ReplayData rd = GameManager.UserInfoMgr.GetReplayData();
        Message.Message_Replay.SetUpGameAttackForReplay(rd);
        Application.LoadLevel("GameAttack");
    }

    //返回主基地
    private void ReturnFun() {
        CloseSelf();

        GameManager.ChangeScene(GameStateEnum.GameState_GameHomeLand, LoadingUITypeEnum.Normal, false);
    }
    #endregion

    #region 私有类
    private struct IconCountPair {
        public int iconID;
        public int count;

        public IconCountPair(int iconID, int count) {
            this.iconID = iconID;
            this.count = count;
        }
    }
    #endregion
}
