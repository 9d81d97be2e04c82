/*
 * Tracks tutorial progress for a main guide line and an arena guide line as static stage counters
 * plus finish flags, and loads each stage's QScript through QScriptExecuter. A stage of -1 means
 * no progress; the Load methods turn it into 0 and clear the finish flag before choosing a script.
 * Progress leaves as a ten-byte packet from SaveGuideData and returns through ParseGuideData in
 * the same field order. Advancing the main line saves at once, while advancing the arena line does
 * not.
 */
using System;
using System.Collections.Generic;
using inch.dramevo;
using ObraDor;

public class Guide_Controller
{

    // 主线引导关总数 0：未开始引导 10：为引导完成关
    const int MaxMainGuideStage = 10;
    const int MaxPVPGuideStage = 0;

    public static bool IDONTNEEDIT = false;

    // 主线引导完成信息
    static bool IsMainGuideStageFin = true;
    // 当前主线引导关卡
    static int currMainGuideStage = -1;

    // 斗技场引导完成信息
    static bool IsPVPGuideStageFin = true;
    // 当前斗技场引导关卡
    static int currPVPGuideStage = -1;

    // 下次需呈现的主线引导关卡
    public static int _NextMainGuideStage = -1;
    // 下次需呈现的斗技场引导关卡
    public static int NextPVPGuideStage = -1;

    public static bool IsMainGuideDone { get { return IsMainGuideStageFin; } }
    public static int CurrMainGuideStage { get { return currMainGuideStage; } }

    public static bool IsPVPGuideDone { get { return IsPVPGuideStageFin; } }

    public static int CurrPVPGuideStage { get { return currPVPGuideStage; } }

    // 下次需呈现的主线引导关卡
    public static int NextMainGuideStage { 
        get {
            return _NextMainGuideStage;
        } 
        set {
            _NextMainGuideStage = value;
        }   
    }

    // 重置引导信息
    public static void ResetGuideData()
    {
        currMainGuideStage = -1;
        currPVPGuideStage = -1;
        NextMainGuideStage = -1;
        NextPVPGuideStage = -1;
        IsMainGuideStageFin = false;
        IsPVPGuideStageFin = false;
    }

    // 保存主线引导信息
    public static void SaveMainGuideStage()
    {
        SaveGuideData();
    }

    // 准备呈现下一关主线引导
    public static void GoNextMainGuideStage()
    {
        // From -1 the first call gives 0; from 9 it gives 10, which SaveGuideData then marks
        // finished and reports as tutorial complete.
        if (NextMainGuideStage <= MaxMainGuideStage)
        {
            NextMainGuideStage++;

            // 不等剧情结束保存
            SaveMainGuideStage();
        }
    }

    // 保存斗技场引导信息
    public static void SavePVPGuideStage()
    {
        SaveGuideData();
    }

    // 准备呈现下一关斗技场引导
    public static void GoNextPVPGuideStage()
    {
        // With a maximum of 0 only the steps -1 to 0 and 0 to 1 pass this check, and nothing is
        // saved here.
        if (NextPVPGuideStage <= MaxPVPGuideStage)
        {
            NextPVPGuideStage++;

            // 在家园时立刻进第一关剧情
            if (GameManager.GameState == GameStateEnum.GameState_GameHomeLand)
                LoadCurrPVPGuideScript();
        }
    }

    // 加载主线引导剧本
    public static void LoadCurrMainGuideScript()
    {
        // Unstarted progress begins at stage 0, with the finish flag cleared so the check below
        // does not skip it.
        if (NextMainGuideStage == -1)
        {
            NextMainGuideStage = 0;
            IsMainGuideStageFin = false;
        }

        if (IsMainGuideStageFin)
            return;
        
        currMainGuideStage = NextMainGuideStage;

        // Needs currMainGuideStage in 0..9, the indices of MainGuideScriptMap; once SaveGuideData
        // sets the finish flag at 10, the early return above stops before this index.
        QScript qScript = GuideScriptMap[(int)GuideStageType.MainGuide][currMainGuideStage];

        QScriptExecuter scriptExecuter = QScriptExecuter.Instance;

        // currMainGuideStage was just copied from NextMainGuideStage, so UnLoadScript runs before
        // every LoadScript here.
        if (NextMainGuideStage == currMainGuideStage)
            scriptExecuter.UnLoadScript(qScript);
        
        scriptExecuter.LoadScript(qScript);
    }

    // 加载斗技场引导剧本
    public static void LoadCurrPVPGuideScript()
    {
        if (NextPVPGuideStage == -1)
        {
            NextPVPGuideStage = 0;
            IsPVPGuideStageFin = false;
        }

        if (IsPVPGuideStageFin)
            return;
        
        if (NextPVPGuideStage != currPVPGuideStage)
        {
            // 去重
            currPVPGuideStage = NextPVPGuideStage;

            // A stage with no entry in PVPGuideScriptMap yields null and reaches the null check.
            QScript[] pvpScripts = GuideScriptMap[(int)GuideStageType.PVPGuide];
            QScript qScript = (currPVPGuideStage >= 0 && currPVPGuideStage < pvpScripts.Length) ? pvpScripts[currPVPGuideStage] : null;

            if (qScript != null)
                QScriptExecuter.Instance.LoadScript(qScript);
            else
                MyDebug.FmLogE("Required script is not existed");
        }
    }

    // 保存引导进度
    public static void SaveGuideData()
    {
        // Layout read back by ParseGuideData: main stage and arena stage as 4-byte ints, then main
        // and arena finish flags as 1-byte bools, ten bytes in BitConverter's machine byte order.
        var pack = new P_CZ_SaveGuideData_Req();

        List<byte> data = new List<byte>();
        data.AddRange(BitConverter.GetBytes(NextMainGuideStage));
        data.AddRange(BitConverter.GetBytes(NextPVPGuideStage));
        // Stage 10 sets the flag before it is written, so that same save already carries true.
        if (NextMainGuideStage >= MaxMainGuideStage )
            IsMainGuideStageFin = true;
        data.AddRange(BitConverter.GetBytes(IsMainGuideStageFin));
        if (NextPVPGuideStage >= MaxMainGuideStage )
            IsPVPGuideStageFin = true;
        data.AddRange(BitConverter.GetBytes(IsPVPGuideStageFin));

        pack.data.SetValue(data);
        GameManager.NetMgr.SendNetMessage(pack, false, false);

        // Each save at stage 1, the first advance from 0, reports tutorial start; each save at
        // stage 10 reports completion.
        if(NextMainGuideStage == 1)
        {
            FCSDK.Instance.TrackTutorialStart();
        }else if(NextMainGuideStage == 10)
        {
            FCSDK.Instance.TrackTutorialComplete();
        }
    }

    // Dev
    public static void FinishGuideData()
    {
        // Same layout with both stages 0 and both flags true; GetBytes(0) takes the int overload,
        // so the stage fields stay four bytes. Local statics are untouched.
        var pack = new P_CZ_SaveGuideData_Req();
        List<byte> data = new List<byte>();
        data.AddRange(BitConverter.GetBytes(0));
        data.AddRange(BitConverter.GetBytes(0));
        data.AddRange(BitConverter.GetBytes(true));
        data.AddRange(BitConverter.GetBytes(true));
        pack.data.SetValue(data);
        GameManager.NetMgr.SendNetMessage(pack, false, false);
    }

    // Dev
    public static void InitGuideData()
    {
        // Same as FinishGuideData but with both finish flags false.
        var pack = new P_CZ_SaveGuideData_Req();
        List<byte> data = new List<byte>();
        data.AddRange(BitConverter.GetBytes(0));
        data.AddRange(BitConverter.GetBytes(0));
        data.AddRange(BitConverter.GetBytes(false));
        data.AddRange(BitConverter.GetBytes(false));
        pack.data.SetValue(data);
        GameManager.NetMgr.SendNetMessage(pack, false, false);
    }

    // 从服务器获取引导进度
    public static void RequestGuideData()
    {
        var pack = new P_CZ_LoadGuideData_Req();
        GameManager.NetMgr.SendNetMessage(pack, false, false);
    }

    // 解析引导进度
    public static void ParseGuideData(byte[] data)
    {
        try
        {
            // Reads in SaveGuideData's order. Exceptions are swallowed, so fields set before a
            // failing read keep their new values and later ones keep their old values.
            var reader = new ByteDataReader(data);
            NextMainGuideStage = reader.ReadInt32();
            NextPVPGuideStage = reader.ReadInt32();
            IsMainGuideStageFin = reader.ReadBool();
            IsPVPGuideStageFin = reader.ReadBool();

            UnityEngine.Debug.Log(string.Format("ParseGuideData NextMainGuideStage : {0}" +
                "NextPVPGuideStage : {1}" +
                "IsMainGuideStageFin : {2}" +
                "IsPVPGuideStageFin : {3}",
                NextMainGuideStage,
                NextPVPGuideStage,
                IsMainGuideStageFin,
                IsPVPGuideStageFin));
        }
        catch (Exception)
        {
        }
    }

    /// <summary>
    /// Row indices into GuideScriptMap; Count equals its two rows.
    /// </summary>
    public struct GuideStageType
    {
        public const int MainGuide = 0;
        public const int PVPGuide = 1;
        public const int Count = 2;
    };

    /// <summary>
    /// Entry i serves main stage i, so stage 0 runs Guide_Stage1.
    /// </summary>
    public static QScript[] MainGuideScriptMap = {
        new Guide_Stage1(),
        new Guide_Stage2(),
        new Guide_Stage3(),
        new Guide_Stage4(),
        new Guide_Stage5(),
        new Guide_Stage6(),
        new Guide_Stage7(),
        new Guide_Stage8(),
        new Guide_Stage9(),
        new Guide_Stage10(),
    };

    public static QScript[] PVPGuideScriptMap = {
    };

    /// <summary>
    /// Static initializers run in textual order, so both arrays above exist when their references
    /// are taken here; declared earlier, this table would hold null rows.
    /// </summary>
    public static QScript[][] GuideScriptMap = {
        MainGuideScriptMap, PVPGuideScriptMap
    };
}
