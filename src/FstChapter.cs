/*
 * Runs the first-chapter tutorial battle as a sequence of steps driven by joker events. Start
 * enables peace mode, reads the skill tip text, spawns five burst effects, prepares a hidden
 * camera mask, shows dialogue 1 and starts a once-per-second check for the battle's end. Ending
 * the dialogue freezes time and spotlights hero icon 0, with a touch tip half a real second later.
 * Picking hero 2001 removes the mask, placing it resets other units' skill cooldowns and resumes
 * combat, and each skill-ready event repeats the dialogue and mask. The second cast ends the hero
 * tutorial and kills ground defenders; once none remain, the battle stops and the scene changes to
 * the homeland.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;
using inch.dramevo;
using AI;

class FstChapter : MonoBehaviour, JokerEvent.JokerEventListener
{
    bool isHeroTutorial;
    bool isRoyCastSkill;
    bool isRoyAttack;
    CameraMove camMove;
    Dialogue3D_Mgr dialogueMgr;
    string skillTips;
    float Aspect;
    LinkedList<GameObject> bombList;
    CameraMaskQuad cameraMask;
    /// <summary>
    /// Five world positions; Start gives each one a burst effect instance with a BombControl, kept
    /// in bombList until OnDestroy destroys them.
    /// </summary>
    Vector3[] BurstPosList = 
    {
        new Vector3(25f, 0f, 15f), 
        new Vector3(35f, 0f, 13f), 
        new Vector3(6f, 0f, 12f), 
        new Vector3(21f, 0f, -2f), 
        new Vector3(12f, 0f, -3f) 
    };
    /// <summary>
    /// Counts casts by hero 2001: values 0 and 1 choose the dialogue in HeroSkillReady, and
    /// reaching 2 ends the hero tutorial.
    /// </summary>
    int HeroCastSkillCounter = 0;
    void Start()
    {
        isHeroTutorial = true;
        isRoyCastSkill = false;
        isRoyAttack = false;

        // isInPeace is set here and in HeroSkillReady and cleared in PutHero and HeroCastSkill, so
        // it stays set during each dialogue and mask step.
        GameAttack.gCtl.isInPeace = true;

        // skillTips is read once here and only used by ShowPickHeroLabel.
        skillTips = DataReaderClassEx<TextInfo, String_Interface_Reader>.getInstance().getInfo(5201).content.GetValue();
        camMove = GameAttack.gCtl.CameraMoveComponent;

        JokerEvent.JokerEventDispatcher.Subscribe(JokerEvent.Joker_Event_Type.All, this);

        dialogueMgr = Dialogue3D_Mgr.getInstance();

        //BombControl
        bombList = new LinkedList<GameObject>();
        Object burstPrefab = ResourceLoader.getInstance().Load("Efx/BattleScenes/Burst", ResourceLoader.ResType.prefab);
        foreach (Vector3 pos in BurstPosList)
        {           
            GameObject burstFromPrefab = Instantiate(burstPrefab) as GameObject;
            burstFromPrefab.transform.position = pos;
            burstFromPrefab.AddComponent<BombControl>();
            bombList.AddLast(burstFromPrefab);
        }
        

        Camera cam = TutorialUtils.GetNearestCamera();
        Aspect = cam.aspect;
        cameraMask = new CameraMaskQuad(new Vector3(0f, -2000f, 0f), cam.depth + 1f);
        cameraMask.SetRadius(5f);
        cameraMask.SetEnable(false);
        dialogueMgr.Show_Dialogue(1);
        // EndFstDialogue, and through it the first hero mask, runs only after this dialogue
        // finishes.
        dialogueMgr.EndNotify = new GuideTypes.EndCall(EndFstDialogue);

        //Check Tutorial Battle Ending
        StartCoroutine(CheckTutorialBattleEnd());

    }
    void EndFstDialogue()
    {
        Guide_Marker_Saver.Save(Guide_Marker_Enum.ReadFstDialogue);
        ShowPutHeroCamMask();
    }
    void ShowPutHeroCamMask()
    {
        // Time is frozen while the hero icon is spotlighted, which is why ShowPickRoy measures
        // real time instead of using scaled-time waits.
        Time.timeScale = 0f;
        // forceSkillGuide stays off while the mask is up; PickHero and the first cast turn it on
        // again.
        TutorialUtils.forceSkillGuide = false;
        cameraMask.SetEnable(true);
        TutorialUtils.ShowCamerMask(cameraMask, GetHeroIconProjPos(0), 0.2f, Aspect, false);
        StartCoroutine(ShowPickRoy(0.5f));
    }
    void CancelPutHeroCamMask()
    {
        Time.timeScale = 1f;
        // Grows the spotlight to radius 5 on the same icon before disabling the mask.
        TutorialUtils.ShowCamerMask(cameraMask, GetHeroIconProjPos(0), 5f, Aspect, false);
        cameraMask.SetEnable(false);
    }
    IEnumerator ShowPickRoy(float delay)
    {
        float start = Time.realtimeSinceStartup;
        // Polls at each end of frame against realtimeSinceStartup because WaitForSeconds would not
        // advance at timeScale 0; with delay 0.5 the tip appears after at least half a real
        // second.
        while (Time.realtimeSinceStartup - start <= delay)
        {
            yield return new WaitForEndOfFrame();
        }
        ShowPickHeroTouchTip(0);
    }
    void ShowPickHeroTouchTip(int index)
    {
        UITouchTipsManager tipsMgr = UITouchTipsManager.getInstance();
        Guide_Mgr guide = Guide_Mgr.getInstance();
        tipsMgr.Clear_All_Tips();
        tipsMgr.ShowTouchTips_Battle_hero(index);
    }
    void ShowPickHeroLabel(int index)
    {
        UITouchTipsManager tipsMgr = UITouchTipsManager.getInstance();
        Guide_Mgr guide = Guide_Mgr.getInstance();
        guide.UnBlock_Battle_Click();
        guide.Block_Battle_Click_WithOutHero(index);
        tipsMgr.Clear_All_Tips();
        tipsMgr.ShowTouchTips_Battle_heroWithLabel(index, skillTips);
    }
    public void ProcessJokerEvent(JokerEvent.JEvent evt)
    {
        switch (evt.TYPE)
        {
            case JokerEvent.Joker_Event_Type.HeroGetIn:
                JokerEvent.HeroGetInArgs heroGetInArgs= evt.arg as JokerEvent.HeroGetInArgs;
                // The unit index is cast to ushort for PutHero, which acts only on 2001.
                PutHero((ushort)heroGetInArgs.UnitIndex);
                break;
            case JokerEvent.Joker_Event_Type.HeroPick:
                JokerEvent.HeroPickArgs heroPickArgs = evt.arg as JokerEvent.HeroPickArgs;
                PickHero(heroPickArgs.UnitIndex);
                break;
            case JokerEvent.Joker_Event_Type.HeroSkillReady:
                JokerEvent.HeroSkillReadyArgs heroSkillReadyArgs = evt.arg as JokerEvent.HeroSkillReadyArgs;
                HeroSkillReady(heroSkillReadyArgs.UnitIndex, heroSkillReadyArgs.skillID);
                break;
            case JokerEvent.Joker_Event_Type.HeroCastSkill:
                JokerEvent.HeroCastSkillArgs heroCastSkillArgs = evt.arg as JokerEvent.HeroCastSkillArgs;
                HeroCastSkill(heroCastSkillArgs.UnitIndex);
                break;
            default:
                break;
        }
    }
    void HeroSkillReady(int unitIndex, int skillID)
    {
        if (!isHeroTutorial)
            return;
        // Only hero 2001 with skill 601 starts this step; after the second cast isHeroTutorial is
        // false, so only counters 0 and 1 reach here.
        if(unitIndex == 2001 && skillID == 601 )//Ready for heroSkill
        {
            GameAttack.gCtl.isInPeace = true;
            if (HeroCastSkillCounter == 0)
                Dialogue3D_Mgr.getInstance().Show_Dialogue(2);
            else if (HeroCastSkillCounter == 1)
                Dialogue3D_Mgr.getInstance().Show_Dialogue(3);
            // When the dialogue ends, time freezes again and the hero icon is spotlighted,
            // repeating the pick step before the next cast.
            Dialogue3D_Mgr.getInstance().EndNotify = new GuideTypes.EndCall(ShowPutHeroCamMask);
        }
    }
    void HeroCastSkill(int UnitIndex)
    {
        if (!isHeroTutorial)
            return;
        // Any hero's cast clears peace mode, but the mask, counter and ending logic below apply
        // only to 2001.
        GameAttack.gCtl.isInPeace = false;
        UITouchTipsManager tipsMgr = UITouchTipsManager.getInstance();
        Guide_Mgr guide = Guide_Mgr.getInstance();
        switch (UnitIndex)
        {
            case 2001:
                tipsMgr.Clear_All_Tips();
                CancelPutHeroCamMask();
                HeroCastSkillCounter++;
                if (HeroCastSkillCounter == 1)
                    TutorialUtils.forceSkillGuide = true;
                else if (HeroCastSkillCounter == 2)
                {
                    isHeroTutorial = false;
                    // After the second cast, surviving ground defenders are killed 1.5 seconds
                    // later, which lets CheckTutorialBattleEnd detect the end.
                    StartCoroutine(KillAllEnemy(1.5f));
                }
                break;
        }
    }

    

    IEnumerator KillAllEnemy(float delay)
    {
        yield return new WaitForSeconds(delay);
        if (GameAttack.gCtl != null)
        {
            HashSet<CanPlacedUnit> unitSet = AIFunctions.getAllUnits(SideTypeEnum.SideType_Defence, GLayerType_Enum.GLayerType_Ground);
            // Iterates over a list copy of the set, so the set itself is not being enumerated
            // while units call Suicide.
            List<CanPlacedUnit> units = new List<CanPlacedUnit>(unitSet);
            foreach (CanPlacedUnit unit in units)
            {
                unit.Suicide();
            }
        }
    }
    void PutHero(ushort heroID)
    {
        if (!isHeroTutorial)
            return;
        Guide_Mgr guide = Guide_Mgr.getInstance();
        switch (heroID)
        {
            case 2001:

                ClearAllUnitSkillCD(2001);
                TutorialUtils.HideHandInRect();
                GameAttack.gCtl.isInPeace = false;
                guide.Block_Battle_Click();
                break;
        }
    }
    //Ready for hero skill
    void ClearAllUnitSkillCD(ushort exclude)
    {
        UnitManager unitMgr = GameAttack.gCtl.GetUnitMgr();
        List<CanPlacedUnit> lst = unitMgr.GetAllUnitObject();
        int cnt = lst.Count;
        for (int i = 0; i < cnt; i++)
        {
            CanPlacedUnit unit = lst[i];
            // Units whose UnitID equals exclude keep their cooldown; every other unit's skill
            // cooldown is reset.
            if (unit.unitAttribute.UnitID == exclude)
                continue;
            unit.GetSkillController().ResetSkillCD();
        }
    }
    void PickHero(int index)
    {
        if (!isHeroTutorial)
            return;
        switch (index)
        {
            case 2001:
                // A pick is ignored once hero 2001 is already on the field.
                if (GameAttack.gCtl.GetHeroOnField(2001) != null) return;
                UITouchTipsManager.getInstance().Clear_All_Tips();
                CancelPutHeroCamMask();
                TutorialUtils.forceSkillGuide = true;
                TutorialUtils.ShowHandInRect(140, false);
                break;
        }
    }
    void RoySkillEvent()
    {
        Guide_Mgr.getInstance().UnBlock_Battle_Click();
        Dialogue_Mgr.getInstance().Show_Dialogue(2);
        Dialogue_Mgr.getInstance().EndNotify = new GuideTypes.EndCall(ShowPutHeroCamMask);
    }
    IEnumerator CheckRoyHP()
    {
        while (true)
        {
            // Polls every 0.5 seconds until hero 2001 is on the field with ratio at or below 0.8,
            // then runs RoySkillEvent once and ends.
            ActorHero hero = GameAttack.gCtl.GetHeroOnField(2001);

            if (hero != null)
            {
                float ratio = hero.unitAttribute.HP / hero.unitAttribute.fullHP;
                if (ratio <= 0.8f)
                {
                    RoySkillEvent();
                    break;
                }
            }
            yield return new WaitForSeconds(0.5f);
        }
    }
    IEnumerator CheckTutorialBattleEnd()
    {
        while (true)
        {
            // The first check runs one second after Start; the loop ends after it has started
            // GameEnding once.
            yield return new WaitForSeconds(1f);
            //< Monsters ended here.
            List<CanPlacedUnit> defUnitList = new List<CanPlacedUnit>();
            AIManager aiMgr = GameAttack.gCtl.GetAIManager();
            aiMgr.ScanForAllAliveBySide(SideTypeEnum.SideType_Defence, ref defUnitList);
            if (defUnitList.Count <= 0) //< No enemy is still standing.
            {
                StartCoroutine(GameEnding(2f));
                break;

            }
        }
    }

    IEnumerator GameEnding(float delay)
    {
        // Input is blocked and the skill guide turned off at once; units stop and the scene
        // changes only after the delay.
        TutorialUtils.forceSkillGuide = false;
        Guide_Mgr.getInstance().Block_Battle_Click();
        yield return new WaitForSeconds(delay);
        StopTheWorld();
        // Camera movement is locked before the scene change is requested.
        camMove.canNotMove = true;
        GoToHomeLand();
    }
    void StopTheWorld()
    {
        GameAttack.gCtl.StopAllUnit();
    }
    void GoToHomeLand()
    {
        GameManager.ChangeScene(
            GameStateEnum.GameState_GameHomeLand,
            LoadingUITypeEnum.Normal, false
            );
        GameManager.UserInfoMgr.IsEnterHomeland = true;
    }
    Vector2 GetHeroIconProjPos(int index)
    {
        if (GameAttack.gCtl != null)
        {
            UI_Attack_Manager uim = UI_Attack_Manager.getInstance();
            GameObject go = GameAttack.gCtl.GameObject_Combat;
            Vector3 pos3 = uim.GetNewUIHeroIcon(go, index);
            Camera maincam = uim.GetNewUIMainCamera(go);
            // The icon position is converted from screen to viewport space and then to -1..1, so
            // the screen centre maps to (0, 0); without a controller the result is zero.
            Vector3 viewport = maincam.ScreenToViewportPoint(pos3);
            Vector2 v2 = Vector2.one;
            v2.x = viewport.x * 2f - 1f; v2.y = viewport.y * 2f - 1f;
            return v2;
        }
        return Vector2.zero;
    }
    void OnDestroy()
    {
        // Destroys burst instances from the tail of the list until it is empty.
        while (bombList.Count > 0)
        {
            DestroyImmediate(bombList.Last.Value);
            bombList.RemoveLast();
        }
        if (cameraMask != null)
        {
            cameraMask.Destroy();
        }
        JokerEvent.JokerEventDispatcher.UnSubscribe(JokerEvent.Joker_Event_Type.All, this);
    }
}
